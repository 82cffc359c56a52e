/*
 * Declares signal groups and their optional type, crosswalks that name their signal groups by ID
 * references, and four element kinds that carry only the ConfigID they inherit.
 */
using com.telririo.configfwk.datamodel;

namespace com.telririo.datamodel.ger
{
    public class Signalgruppe : GerConfigElement
    {
        public int Nr { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a group may have no type at all.
        /// </summary>
        public SignalgruppenTyp? SgTyp { get; set; }
    }

    public enum SignalgruppenTyp
    {
        PEDFORT,
        PUFUE,
        PUFLA,
        RF
    }

    /// <summary>
    /// A crosswalk, signalled by the groups its SignalgruppenRefList names.
    /// </summary>
    public class Furt : GerConfigElement
    {
        public int Nr { get; set; }
        public string Name { get; set; }
        public GerCoreList<GerRef> SignalgruppenRefList { get; set; } = new GerCoreList<GerRef>();
    }

    public class Detektor : GerConfigElement
    {
    }

    public class Haltestelle : GerConfigElement
    {
    }

    public class Meldepunkt : GerConfigElement
    {
    }

    public class Arm : GerConfigElement
    {
    }
}
