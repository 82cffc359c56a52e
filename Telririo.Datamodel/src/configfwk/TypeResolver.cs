using System;
using System.Linq;

namespace com.telririo.configfwk.datamodel
{
    public static class TypeResolver
    {
        /// <summary>
        /// The element class of the given name; throws when there is none.
        /// </summary>
        public static Type getTypeFromName(string name)
        {
            return typeof(TypeResolver).Assembly.GetTypes()
                .First(type => type.Name == name && typeof(GerConfigElement).IsAssignableFrom(type));
        }
    }
}
