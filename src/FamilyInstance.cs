/*
 * Reads a Revit family instance's sheet number, width and height from its built-in parameters.
 */
using FenvaroExport.Revit;

namespace PrideRel
{
    public class FamilyInstance : IFamilyInstance
    {
        public FamilyInstance(Autodesk.Revit.DB.FamilyInstance familyInstance)
        {
            _FamilyInstance = familyInstance;
        }
        private readonly Autodesk.Revit.DB.FamilyInstance _FamilyInstance;

        public string SheetNumber()
        {
            // The null-conditional yields null when the instance has no SHEET_NUMBER parameter,
            // instead of calling AsString on nothing.
            return _FamilyInstance.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.SHEET_NUMBER)?.AsString();
        }

        public double SheetWidth()
        {
            // AsDouble returns the length in Revit's internal units, which are feet, not the units
            // shown in the model.
            return _FamilyInstance.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.SHEET_WIDTH).AsDouble();
        }

        public double SheetHeight()
        {
            return _FamilyInstance.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.SHEET_HEIGHT).AsDouble();
        }
    }
}
