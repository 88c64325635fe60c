/*
 * A disposable transaction that is started with a name and can be rolled back.
 */
using System;

namespace FenvaroExport.Revit
{
    public interface ITransaction : IDisposable
    {
        void Start(string name);

        void RollBack();
    }
}
