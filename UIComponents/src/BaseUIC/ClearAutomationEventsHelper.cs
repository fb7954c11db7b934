using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// UI automation walks every element of a window each time an automation client asks, which
    /// slows the grids down. Windows therefore show no automation children, unless the client was
    /// started for UI tests ("UITestingEnabled").
    /// </summary>
    public static class ClearAutomationEventsHelper
    {
        public static bool UITestingEnabled { get; set; }

        /// <summary>
        /// The window's own peer under UI tests; otherwise a peer without children.
        /// </summary>
        public static AutomationPeer CreatePeer(FrameworkElement owner, Func<AutomationPeer> createDefaultPeer)
        {
            return UITestingEnabled ? createDefaultPeer() : new ChildlessAutomationPeer(owner);
        }

        private sealed class ChildlessAutomationPeer : FrameworkElementAutomationPeer
        {
            public ChildlessAutomationPeer(FrameworkElement owner) : base(owner)
            {
            }

            protected override List<AutomationPeer> GetChildrenCore()
            {
                return null;
            }

            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return AutomationControlType.Window;
            }
        }
    }
}
