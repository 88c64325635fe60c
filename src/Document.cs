/*
 * Wraps a Revit API document behind IDocument, passing through a few properties and creating print
 * manager, transaction and element collector wrappers that reach the underlying document through
 * the public _Document field.
 */
using FenvaroExport.Revit;

namespace PrideRel
{
    public class Document : IDocument
    {
        public readonly Autodesk.Revit.DB.Document _Document;

        public Document(Autodesk.Revit.DB.Document document)
        {
            _Document = document;
            _printManager = new PrintManager(_Document.PrintManager);
        }

        public bool IsModified => _Document.IsModified;

        public string PathName => _Document.PathName;

        public string Title => _Document.Title;

        public IPrintManager PrintManager => _printManager;

        /// <summary>
        /// Builds a new wrapper from the document's current print manager, which also rebuilds its
        /// cached PrintSetup and in-session setting wrappers; callers still holding the old
        /// IPrintManager keep the old chain.
        /// </summary>
        public void ReGetPrintManager()
        {
            _printManager = new PrintManager(_Document.PrintManager);
        }

        public ITransaction NewTransaction()
        {
            return new Transaction(this);
        }

        public IFilteredElementCollector NewFilteredElementCollector()
        {
            return new FilteredElementCollector(this);
        }

        private PrintManager _printManager;
    }
}
