/*
 * Gives the in-session setting, sets the current one and saves it by name.
 */
namespace FenvaroExport.Revit
{
    public interface IPrintSetup
    {
        bool SaveAs(string newName);

        IInSessionPrintSetting CurrentPrintSetting { set; }

        IInSessionPrintSetting InSession { get; }
    }
}
