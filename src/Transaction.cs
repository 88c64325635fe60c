/*
 * Wraps a Revit transaction on one document, passing through start, roll back and dispose; no
 * commit is exposed.
 */
using FenvaroExport.Revit;

namespace PrideRel
{
    public class Transaction : ITransaction
    {
        private readonly Autodesk.Revit.DB.Transaction _Transaction;

        public Transaction(IDocument document)
        {
            // Needs the concrete Document class to reach the Revit document.
            _Transaction = new Autodesk.Revit.DB.Transaction(((Document)document)._Document);
        }

        public void Dispose()
        {
            _Transaction.Dispose();
        }

        public void Start(string name)
        {
            _Transaction.Start(name);
        }

        public void RollBack()
        {
            _Transaction.RollBack();
        }
    }
}
