using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Version of a class whose objects are saved, such as report filters; a saved copy of another version is not restored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class ClassVersionAttribute : Attribute
    {
        public ClassVersionAttribute(string version)
        {
            Version = version;
        }

        public string Version { get; }
    }
}
