using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// The types of an assembly that can be loaded here: where WPF is missing (Mono), the types
    /// built on it are left out instead of failing the whole lookup.
    /// </summary>
    public static class AssemblyTypes
    {
        public static IEnumerable<Type> GetLoadableTypes(Assembly assembly, Func<Type, bool> match)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(type => type != null).ToArray();
            }
            return types.Where(type =>
            {
                try
                {
                    return match(type);
                }
                catch (Exception e) when (e is TypeLoadException || e is System.IO.FileNotFoundException)
                {
                    return false;
                }
            }).ToList();
        }
    }
}
