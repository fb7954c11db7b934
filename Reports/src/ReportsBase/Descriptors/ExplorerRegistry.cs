using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    /// <summary>
    /// The explorers of the Reports assembly by Id, so that links and the console open an explorer
    /// by name.
    /// </summary>
    public class ExplorerRegistry
    {
        private static readonly Lazy<ExplorerRegistry> instance = new Lazy<ExplorerRegistry>(() => new ExplorerRegistry());

        private readonly IDictionary<string, ExplorerDescriptor> explorers;

        private ExplorerRegistry()
        {
            explorers = LoadableTypes()
                .Where(type => IsExplorer(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                .Select(type => (ExplorerDescriptor)Activator.CreateInstance(type))
                .ToDictionary(explorer => explorer.Id);
        }

        /// <summary>
        /// The types of the assembly that load here; views whose WPF assemblies are missing (under
        /// Mono) are left out.
        /// </summary>
        private static IEnumerable<Type> LoadableTypes()
        {
            try
            {
                return typeof(ExplorerRegistry).Assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException e)
            {
                return e.Types.Where(type => type != null);
            }
        }

        /// <summary>
        /// Whether the type is an explorer; a type whose base class does not load here (a WPF
        /// window under Mono) is not.
        /// </summary>
        private static bool IsExplorer(Type type)
        {
            try
            {
                return typeof(ExplorerDescriptor).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        public static ExplorerRegistry Instance => instance.Value;

        public IEnumerable<ExplorerDescriptor> Explorers => explorers.Values;

        /// <summary>
        /// Returns the explorer with this Id, or null when there is none.
        /// </summary>
        public ExplorerDescriptor GetExplorer(string id)
        {
            return id != null && explorers.TryGetValue(id, out ExplorerDescriptor explorer) ? explorer : null;
        }

        /// <summary>
        /// Raised when an explorer is asked for an object; the program's shell shows it.
        /// </summary>
        public event Action<ExplorerDescriptor, BLGUID> ExplorerOpening;

        /// <summary>
        /// Opens the explorer with this Id for the object with this id, through the shell.
        /// </summary>
        public void OpenExplorer(string id, BLGUID guid)
        {
            ExplorerDescriptor explorer = GetExplorer(id) ?? throw new TorsatraException("There is no explorer " + id + ".");
            ExplorerOpening?.Invoke(explorer, guid);
        }
    }
}
