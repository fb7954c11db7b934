// Stands in for DevExpress (Utils.Localization): written from the callers in this project, not the vendor's code.
using System;
using System.Text;

namespace DevExpress.Utils.Localization
{
    /// <summary>
    /// Answers the user-visible strings of a control library by id. Active is the localizer in use;
    /// a program installs its own subclass there and overrides GetLocalizedString. The default
    /// answer is the id's name split into words ("FindControlFindButton" gives "Find control find button").
    /// </summary>
    public abstract class XtraLocalizer<T> where T : struct
    {
        private static XtraLocalizer<T> active;

        public static XtraLocalizer<T> Active
        {
            get => active ?? (active = new DefaultLocalizer());
            set => active = value;
        }

        public virtual string GetLocalizedString(T id)
        {
            var name = id.ToString();
            var text = new StringBuilder(name.Length + 8);
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1]))
                {
                    text.Append(' ');
                    text.Append(char.ToLowerInvariant(name[i]));
                }
                else
                {
                    text.Append(name[i]);
                }
            }
            return text.ToString();
        }

        private sealed class DefaultLocalizer : XtraLocalizer<T>
        {
        }
    }
}
