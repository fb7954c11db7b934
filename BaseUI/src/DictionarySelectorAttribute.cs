using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Fills the selector of the field with the values of a server dictionary.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DictionarySelectorAttribute : Attribute
    {
        public DictionarySelectorAttribute(string dictionaryId, bool emptyAllowed = false, bool skipDefault = false, bool optional = false)
        {
            DictionaryId = dictionaryId;
            EmptyListAllowed = emptyAllowed;
            SkipDefault = skipDefault;
            Optional = optional;
        }

        /// <summary>
        /// The same, for the callers that name the flag as the property does.
        /// </summary>
        public DictionarySelectorAttribute(string dictionaryId, bool emptyListAllowed)
            : this(dictionaryId, emptyListAllowed, false)
        {
        }

        /// <summary>
        /// Name of the server dictionary (DYID_...) whose values fill the selector.
        /// </summary>
        public string DictionaryId { get; }

        public bool EmptyListAllowed { get; }

        public bool SkipDefault { get; }

        public bool Optional { get; }
    }
}
