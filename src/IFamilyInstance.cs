/*
 * Declares an element that reports a sheet number, width and height.
 */
namespace FenvaroExport.Revit
{
    public interface IFamilyInstance
    {
        string SheetNumber();

        double SheetWidth();

        double SheetHeight();
    }
}
