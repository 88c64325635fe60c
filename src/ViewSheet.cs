/*
 * Wraps a Revit view sheet, exposing its number and name and keeping the raw object public for
 * Sheet to unwrap.
 */
using FenvaroExport.Revit;

namespace PrideRel
{
    public class ViewSheet: IViewSheet
    {
        public readonly Autodesk.Revit.DB.ViewSheet _ViewSheet;

        public ViewSheet(Autodesk.Revit.DB.ViewSheet viewSheet)
        {
            _ViewSheet = viewSheet;
        }

        public string SheetNumber => _ViewSheet.SheetNumber;

        public string Name => _ViewSheet.Name;
    }
}
