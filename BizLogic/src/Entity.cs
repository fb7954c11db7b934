namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Object of the edit screens known by its server id; a new object has none until it is
    /// saved.
    /// </summary>
    public abstract class Entity
    {
        protected Entity()
        {
        }

        protected Entity(BLBaseGUID id)
        {
            Id = id;
        }

        public BLBaseGUID Id { get; set; }
    }
}
