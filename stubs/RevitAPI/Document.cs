// A plain stand-in for Revit's API, which runs only inside Revit: a document held in memory.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        public Document(string title, string pathName)
        {
            Title = title;
            PathName = pathName;
            PrintManager = new PrintManager(this);
        }

        public bool IsModified { get; set; }

        public string PathName { get; }

        public string Title { get; }

        public PrintManager PrintManager { get; }

        public List<Element> Elements { get; } = new List<Element>();

        /// <summary>
        /// The print settings saved with PrintSetup.SaveAs, by name.
        /// </summary>
        public Dictionary<string, PrintParameters> PrintSettings { get; internal set; } = new Dictionary<string, PrintParameters>();
    }

    public class Transaction : IDisposable
    {
        private readonly Document _Document;
        private Dictionary<string, PrintParameters> _printSettings;
        private bool _isModified;

        public Transaction(Document document)
        {
            _Document = document;
        }

        public void Start(string name)
        {
            _printSettings = new Dictionary<string, PrintParameters>(_Document.PrintSettings);
            _isModified = _Document.IsModified;
        }

        /// <summary>
        /// Only the saved print settings and the modified flag are restored here; Revit's RollBack
        /// undoes every change made since Start.
        /// </summary>
        public void RollBack()
        {
            _Document.PrintSettings = _printSettings;
            _Document.IsModified = _isModified;
        }

        public void Dispose()
        {
        }
    }
}
