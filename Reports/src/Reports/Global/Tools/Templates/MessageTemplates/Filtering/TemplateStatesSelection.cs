using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.Filtering
{
    /// <summary>
    /// The template states a filter asks for: enabled ones, disabled ones, and those enabled on
    /// the given faces.
    /// </summary>
    internal class TemplateStatesSelection
    {
        public TemplateStatesSelection(bool enabled, bool disabled, IReadOnlyCollection<string> faces)
        {
            Enabled = enabled;
            Disabled = disabled;
            Faces = faces;
        }

        public bool Enabled { get; }

        public bool Disabled { get; }

        public IReadOnlyCollection<string> Faces { get; }
    }
}
