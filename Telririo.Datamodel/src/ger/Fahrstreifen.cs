using com.telririo.configfwk.datamodel;

namespace com.telririo.datamodel.ger
{
    public class Fahrstreifen : GerConfigElement
    {
        public int Nr { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A lane of a turning relation, from the lanes of the start list to those of the target list.
    /// </summary>
    public class FahrstreifenAbb : Fahrstreifen
    {
        public GerCoreList<GerRef> FahrstreifenStartRefList { get; set; } = new GerCoreList<GerRef>();
        public GerCoreList<GerRef> FahrstreifenZielRefList { get; set; } = new GerCoreList<GerRef>();
        public GerCoreList<FahrstreifenAbbSignalgruppe> SignalgruppenRefList { get; set; } = new GerCoreList<FahrstreifenAbbSignalgruppe>();
    }

    public class FahrstreifenAbbSignalgruppe
    {
        public GerObjRef SignalgruppeRef { get; set; }
    }

    /// <summary>
    /// The reference line of a turn, from the start lane to the target lane; the polygon's points
    /// are the course or, with Spline, the arc's centre and handle.
    /// </summary>
    public class Bezugslinie : GerConfigElement
    {
        public GerRef StartFsRef { get; set; }
        public GerRef ZielFsRef { get; set; }
        public Polygon Polygon { get; set; }
        public bool Spline { get; set; }
    }

    public class Polygon
    {
        public GerCoreList<PointInt> PolygonPunkte { get; set; } = new GerCoreList<PointInt>();
    }
}
