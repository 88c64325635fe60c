/*
 * A disposable collector that hands each matching family instance or view sheet to a callback.
 */
using System;

namespace FenvaroExport.Revit
{
    public interface IFilteredElementCollector : IDisposable
    {
        void IterateAsFamilyInstances(Action<IFamilyInstance> action);

        void IterateAsViewSheets(Action<IViewSheet> action);
    }
}
