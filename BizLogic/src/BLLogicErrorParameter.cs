namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class BLLogicErrorParameter
    {
        public BLLogicErrorParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        /// <summary>
        /// The value as the server sent it, e.g. a TGuid.
        /// </summary>
        public object Value { get; }
    }
}
