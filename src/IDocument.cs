/*
 * Declares a document's title, path and modified flag, its print manager, and factories for
 * transactions and collectors.
 */
namespace FenvaroExport.Revit
{
    public interface IDocument
    {
        bool IsModified { get; }

        string PathName { get; }

        string Title { get; }

        IPrintManager PrintManager { get; }

        void ReGetPrintManager();

        ITransaction NewTransaction();

        IFilteredElementCollector NewFilteredElementCollector();
    }
}
