using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The operation types of the field's tree selector: the names of the server dictionary, in
    /// the groups of the player's or the agent's transaction history.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class OperationTypeSelectorAttribute : SelectorAttribute
    {
        public OperationTypeSelectorAttribute(string dictionaryId, bool isPlayer)
        {
            DictionaryId = dictionaryId;
            IsPlayer = isPlayer;
        }

        public string DictionaryId { get; }

        public bool IsPlayer { get; }
    }
}
