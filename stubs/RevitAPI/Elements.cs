// A plain stand-in for Revit's API, which runs only inside Revit: the elements of a document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory { OST_TitleBlocks, OST_GenericModel }

    public enum BuiltInParameter { SHEET_NUMBER, SHEET_WIDTH, SHEET_HEIGHT }

    public class Element
    {
        /// <summary>
        /// A nullable enum here, where Revit's Element.Category is a Category object.
        /// </summary>
        public BuiltInCategory? Category { get; protected set; }
    }

    public class View : Element
    {
        public View(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class ViewSheet : View
    {
        public ViewSheet(string sheetNumber, string name) : base(name)
        {
            SheetNumber = sheetNumber;
        }

        public string SheetNumber { get; }
    }

    public class Parameter
    {
        private readonly object _value;

        public Parameter(object value)
        {
            _value = value;
        }

        public string AsString() => _value as string;

        public double AsDouble() => _value is double d ? d : 0;
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(BuiltInCategory category)
        {
            Category = category;
        }

        public Dictionary<BuiltInParameter, Parameter> Parameters { get; } = new Dictionary<BuiltInParameter, Parameter>();

        public Parameter get_Parameter(BuiltInParameter parameter) => Parameters.GetValueOrDefault(parameter);
    }

    public class FilteredElementCollector : IEnumerable<Element>, IDisposable
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            _elements = _elements.Where(e => e.Category == category);
            return this;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        /// <summary>
        /// Enumerates even with no filter applied, while Revit's collector throws when no filter
        /// has been set.
        /// </summary>
        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }
    }
}
