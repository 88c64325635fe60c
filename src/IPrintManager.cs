/*
 * Print operations: pick a driver by name, read its paper sizes, set file output and range, apply,
 * then submit one sheet and learn whether it printed.
 */
using System.Collections.Generic;

namespace FenvaroExport.Revit
{
    public interface IPrintManager
    {
        void SelectNewPrintDriver(string printerName);

        bool CombinedFile { get; set; }

        IEnumerable<IPaperSize> PaperSizes { get; }

        IPrintSetup PrintSetup { get; }

        int PrintRange { set; }

        bool PrintToFile { set; }

        string PrintToFileName { set; }

        void Apply();

        bool SubmitPrint(ISheet sheet);
    }
}
