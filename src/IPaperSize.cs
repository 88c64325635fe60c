/*
 * A paper size known only by its name.
 */
namespace FenvaroExport.Revit
{
    public interface IPaperSize
    {
        string Name { get; }
    }
}
