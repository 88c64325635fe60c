/*
 * A sheet with number, title, width, height and a display name.
 */
namespace FenvaroExport.Revit
{
    public interface ISheet
    {
        string Title();

        string Number();

        double Width();

        double Height();

        string DisplayName { get; }
    }
}
