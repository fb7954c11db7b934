using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors
{
    /// <summary>
    /// A row of a selector tree with its caption.
    /// </summary>
    public abstract class BaseTreeItemViewModel : BaseViewModel, IItemViewModel
    {
        protected BaseTreeItemViewModel(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override string ToString()
        {
            return Value;
        }
    }
}
