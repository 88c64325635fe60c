/*
 * A view known by its sheet number and name.
 */
namespace FenvaroExport.Revit
{
    public interface IViewSheet
    {
        string SheetNumber { get; }

        string Name { get; }
    }
}
