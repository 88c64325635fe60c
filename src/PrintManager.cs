/*
 * Forwards print settings and calls to a Revit print manager, wrapping the paper sizes and print
 * setup it hands out. The PrintSetup wrapper is built once in the constructor, which is why
 * Document.ReGetPrintManager creates a new PrintManager to pick up a changed setup.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaroExport.Revit;

namespace PrideRel
{
    public class PrintManager : IPrintManager
    {
        private readonly Autodesk.Revit.DB.PrintManager _PrintManager;

        public PrintManager(Autodesk.Revit.DB.PrintManager printManager)
        {
            _PrintManager = printManager;
            _printSetup = new PrintSetup(_PrintManager.PrintSetup);
        }

        public void SelectNewPrintDriver(string printerName)
        {
            _PrintManager.SelectNewPrintDriver(printerName);
        }

        public bool CombinedFile
        {
            get => _PrintManager.CombinedFile;
            set => _PrintManager.CombinedFile = value;
        }

        /// <summary>
        /// Deferred LINQ: each enumeration re-reads Revit's PaperSizes and creates fresh PaperSize
        /// wrappers.
        /// </summary>
        public IEnumerable<IPaperSize> PaperSizes => _PrintManager.PaperSizes.Cast<Autodesk.Revit.DB.PaperSize>().Select(x => new PaperSize(x));

        public IPrintSetup PrintSetup => _printSetup;

        public int PrintRange
        {
            // The int is cast straight to Revit's PrintRange enum without a range check.
            set => _PrintManager.PrintRange = (Autodesk.Revit.DB.PrintRange)value;
        }

        public bool PrintToFile
        {
            set => _PrintManager.PrintToFile = value;
        }

        public string PrintToFileName
        {
            set => _PrintManager.PrintToFileName = value;
        }

        public void Apply()
        {
            _PrintManager.Apply();
        }

        public bool SubmitPrint(ISheet sheet)
        {
            // Unwraps through the concrete Sheet class to its Revit ViewSheet, so other ISheet
            // implementations throw; returns Revit's result for printing that one sheet.
            return _PrintManager.SubmitPrint(((Sheet)sheet)._ViewSheet);
        }

        private readonly PrintSetup _printSetup;
    }
}
