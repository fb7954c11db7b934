using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// The savers of the objects opened for editing: saving an object hands it to its saver.
    /// </summary>
    public class SaveAction
    {
        private readonly Dictionary<BLBase, ISaver> savers = new Dictionary<BLBase, ISaver>();

        public void RegisterSaver(BLBase obj, ISaver saver)
        {
            lock (savers)
                savers[obj] = saver;
        }

        public bool HasSaver(BLBase obj)
        {
            lock (savers)
                return savers.ContainsKey(obj);
        }

        /// <summary>
        /// Saves the object with its saver and forgets the saver; an object without one is not
        /// saved.
        /// </summary>
        public bool Save(BLBase obj)
        {
            ISaver saver;
            lock (savers)
            {
                if (!savers.TryGetValue(obj, out saver))
                    return false;
                savers.Remove(obj);
            }
            saver.Save(obj);
            return true;
        }

        public void Unregister(BLBase obj)
        {
            lock (savers)
                savers.Remove(obj);
        }
    }
}
