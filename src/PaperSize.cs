/*
 * Wraps a Revit paper size, exposing its name and keeping the raw object for
 * InSessionPrintSetting.
 */
using FenvaroExport.Revit;

namespace PrideRel
{
    public class PaperSize : IPaperSize
    {
        public readonly Autodesk.Revit.DB.PaperSize _PaperSize;

        public PaperSize(Autodesk.Revit.DB.PaperSize paperSize)
        {
            _PaperSize = paperSize;
        }

        public string Name => _PaperSize.Name;
    }
}
