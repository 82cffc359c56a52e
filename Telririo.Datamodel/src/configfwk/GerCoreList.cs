using System.Collections.Generic;
using System.Linq;

namespace com.telririo.configfwk.datamodel
{
    public class GerCoreList<T> : List<T>
    {
        /// <summary>
        /// True when the list holds a reference to the element with the given ID.
        /// </summary>
        public bool containsObject(string id)
        {
            return this.OfType<GerRef>().Any(reference => reference.ID == id);
        }
    }
}
