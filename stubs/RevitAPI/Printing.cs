// A plain stand-in for Revit's API, which runs only inside Revit: printing, with no printer device.
using System.Collections.Generic;
using System.IO;

namespace Autodesk.Revit.DB
{
    public enum ZoomType { FitToPage, Zoom }

    public enum PageOrientationType { Portrait, Landscape, Auto }

    public enum PrintRange { Current, Visible, Select }

    public class PaperSize
    {
        public PaperSize(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public record PrintParameters
    {
        public ZoomType ZoomType { get; set; }

        public int Zoom { get; set; }

        public PageOrientationType PageOrientation { get; set; }

        public PaperSize PaperSize { get; set; }
    }

    public class InSessionPrintSetting
    {
        public PrintParameters PrintParameters { get; } = new PrintParameters();
    }

    public class PrintSetup
    {
        private readonly Document _Document;

        public PrintSetup(Document document)
        {
            _Document = document;
            CurrentPrintSetting = InSession;
        }

        public InSessionPrintSetting InSession { get; } = new InSessionPrintSetting();

        public InSessionPrintSetting CurrentPrintSetting { get; set; }

        public bool SaveAs(string newName)
        {
            _Document.PrintSettings[newName] = CurrentPrintSetting.PrintParameters with { };
            _Document.IsModified = true;
            return true;
        }
    }

    public class PrintManager
    {
        public PrintManager(Document document)
        {
            PrintSetup = new PrintSetup(document);
        }

        /// <summary>
        /// The printers of this machine, each with its paper sizes.
        /// </summary>
        public Dictionary<string, List<PaperSize>> Printers { get; } = new Dictionary<string, List<PaperSize>>();

        private string _printerName;

        public void SelectNewPrintDriver(string printerName)
        {
            _printerName = printerName;
        }

        public bool CombinedFile { get; set; }

        public List<PaperSize> PaperSizes => Printers[_printerName];

        public PrintSetup PrintSetup { get; }

        public PrintRange PrintRange { get; set; }

        public bool PrintToFile { get; set; }

        public string PrintToFileName { get; set; }

        /// <summary>
        /// Does nothing here; Revit's Apply commits the current print settings.
        /// </summary>
        public void Apply()
        {
        }

        /// <summary>
        /// With PrintToFile on, writes a text file that tells what was printed; with it off, there is no
        /// device to print to.
        /// </summary>
        public bool SubmitPrint(View view)
        {
            if (!PrintToFile)
                return false;
            var p = PrintSetup.CurrentPrintSetting.PrintParameters;
            File.WriteAllText(PrintToFileName, $"Printer: {_printerName}\nSheet: {(view as ViewSheet)?.SheetNumber} - {view.Name}\n"
                + $"Paper: {p.PaperSize?.Name}\nOrientation: {p.PageOrientation}\nZoom: {p.ZoomType} {p.Zoom}\n");
            return true;
        }
    }
}
