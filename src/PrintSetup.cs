/*
 * Wraps a Revit print setup, creating one InSessionPrintSetting wrapper at construction and
 * letting callers save the current setting under a new name or make a wrapped in-session setting
 * current.
 */
using FenvaroExport.Revit;

namespace PrideRel
{
    public class PrintSetup : IPrintSetup
    {
        private readonly Autodesk.Revit.DB.PrintSetup _PrintSetup;

        public PrintSetup(Autodesk.Revit.DB.PrintSetup printSetup)
        {
            _PrintSetup = printSetup;
            _inSessionPrintSetting = new InSessionPrintSetting(_PrintSetup.InSession);
        }

        public bool SaveAs(string newName)
        {
            return _PrintSetup.SaveAs(newName);
        }

        public IInSessionPrintSetting CurrentPrintSetting
        {
            // Unwraps through the concrete InSessionPrintSetting class; any other implementation
            // fails the cast.
            set => _PrintSetup.CurrentPrintSetting = ((InSessionPrintSetting)value)._InSessionPrintSetting;
        }

        public IInSessionPrintSetting InSession => _inSessionPrintSetting;

        private readonly InSessionPrintSetting _inSessionPrintSetting;
    }
}
