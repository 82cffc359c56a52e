using System.Xml.Serialization;
using com.telririo.configfwk.datamodel;

namespace com.telririo.datamodel.ger
{
    /// <summary>
    /// The layout plan: drawn objects, survey point and north arrow, in plan coordinates.
    /// </summary>
    public class Lageplan : GerConfigElement
    {
        public GerCoreList<LageplanObjekt> ObjektLageList { get; set; } = new GerCoreList<LageplanObjekt>();
        public PointInt EinmessungKoordinate { get; set; }
        public PointInt EinmessungLage { get; set; }
        public PointInt NordpfeilAnfang { get; set; }
        public PointInt NordpfeilEnde { get; set; }
    }

    /// <summary>
    /// Where an element is drawn: ObjektRef names the element, Anfang and Ende its ends.
    /// </summary>
    public class LageplanObjekt : GerConfigElement
    {
        public GerObjRef ObjektRef { get; set; }
        public PointInt Anfang { get; set; }
        public PointInt Ende { get; set; }
    }

    public class PointInt : GerConfigElement
    {
        public int? X { get; set; }
        public int? Y { get; set; }
        public int? Z { get; set; }
    }

    [XmlInclude(typeof(Kreuzungspunkt))]
    public class Teilknoten : GerConfigElement
    {
    }

    public class Kreuzungspunkt : Teilknoten
    {
        public PointInt Mittelpunkt { get; set; }
    }

    public enum KoordinatenSystemType
    {
        UTM,
        WGS84,
        GaußKrüger,
        GK,
        Nicht_bekannt
    }
}
