// Stands in for DevExpress (Mvvm.POCO): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Mvvm.POCO
{
    /// <summary>Creates view models.</summary>
    public static class ViewModelSource
    {
        public static T Create<T>() where T : new() => new T();
    }
}
