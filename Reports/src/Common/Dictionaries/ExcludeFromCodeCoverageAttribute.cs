using System;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    /// <summary>
    /// Marks code left out of coverage, with the reason; the framework's own attribute has no
    /// Justification before .NET 5.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    internal sealed class ExcludeFromCodeCoverageAttribute : Attribute
    {
        public string Justification { get; set; }
    }
}
