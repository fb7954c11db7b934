using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// One instance of each action type, and the savers of the objects opened for editing.
    /// </summary>
    public class ActionManager
    {
        private readonly Dictionary<Type, IAction> actions = new Dictionary<Type, IAction>();

        public static ActionManager Instance { get; } = new ActionManager();

        public SaveAction SaveAction { get; } = new SaveAction();

        public IAction GetAction(Type actionType)
        {
            lock (actions)
            {
                if (!actions.TryGetValue(actionType, out IAction action))
                    actions.Add(actionType, action = (IAction)Activator.CreateInstance(actionType, true));
                return action;
            }
        }
    }
}
