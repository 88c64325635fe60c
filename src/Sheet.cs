/*
 * Pairs a view sheet with a title-block family instance, taking number and name from the view and
 * width and height from the title block.
 */
using FenvaroExport.Revit;

namespace PrideRel
{
    public class Sheet : ISheet
    {
        public Sheet(IViewSheet viewSheet, IFamilyInstance familyInstance)
        {
            _IViewSheet = viewSheet;
            _IFamilyInstance = familyInstance;
        }

        /// <summary>
        /// Exposes the raw Revit sheet for PrintManager.SubmitPrint, so the IViewSheet given to the
        /// constructor must be the concrete ViewSheet.
        /// </summary>
        public Autodesk.Revit.DB.ViewSheet _ViewSheet => ((ViewSheet)_IViewSheet)._ViewSheet;

        public string Title()
        {
            return _IViewSheet.Name;
        }

        public string Number()
        {
            return _IViewSheet.SheetNumber;
        }

        public double Width()
        {
            return _IFamilyInstance.SheetWidth();
        }

        public double Height()
        {
            return _IFamilyInstance.SheetHeight();
        }

        /// <summary>
        /// For example, number "A101" and title "Plan" give "A101 - Plan".
        /// </summary>
        public string DisplayName => Number() + " - " + Title();

        private readonly IViewSheet _IViewSheet;
        private readonly IFamilyInstance _IFamilyInstance;
    }
}
