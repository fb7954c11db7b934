/*
 * Event arguments that carry one bool, set in the constructor and read-only afterwards.
 */
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.Common
{
    public class BoolEventArgs : EventArgs
    {
        public BoolEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }
}
