/*
 * Wraps a Revit element collector over one document and walks it either as title-block family
 * instances or as view sheets, wrapping each match before passing it to a callback. The Revit
 * filter calls narrow the collector itself, so filters from one Iterate call stay on the instance
 * for any later call.
 */
using System;
using FenvaroExport.Revit;

namespace PrideRel
{
    public class FilteredElementCollector : IFilteredElementCollector
    {
        private readonly Autodesk.Revit.DB.FilteredElementCollector _FilteredElementCollector;

        public FilteredElementCollector(IDocument document)
        {
            // The cast to the concrete Document is how the Revit document is reached; any other
            // IDocument implementation throws InvalidCastException.
            _FilteredElementCollector = new Autodesk.Revit.DB.FilteredElementCollector(((Document)document)._Document);
        }

        public void Dispose()
        {
            _FilteredElementCollector.Dispose();
        }

        public void IterateAsFamilyInstances(Action<IFamilyInstance> action)
        {
            _FilteredElementCollector.OfCategory(Autodesk.Revit.DB.BuiltInCategory.OST_TitleBlocks);
            _FilteredElementCollector.OfClass(typeof(Autodesk.Revit.DB.FamilyInstance));

            // The explicit foreach cast holds because the class filter above limits results to
            // FamilyInstance elements.
            foreach (Autodesk.Revit.DB.FamilyInstance o in _FilteredElementCollector)
                action(new FamilyInstance(o));
        }


        public void IterateAsViewSheets(Action<IViewSheet> action)
        {
            // The type test in the loop keeps only ViewSheet elements out of what the View class
            // filter yields.
            _FilteredElementCollector.OfClass(typeof(Autodesk.Revit.DB.View));

            foreach (Autodesk.Revit.DB.Element o in _FilteredElementCollector)
                if (o is Autodesk.Revit.DB.ViewSheet sheet)
                    action(new ViewSheet(sheet));
        }
    }
}
