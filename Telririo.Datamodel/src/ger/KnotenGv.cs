/*
 * Holds an intersection as a tree of lists. The node owns the layout plan and lists of sub-nodes,
 * signal groups, crosswalks, turns, reference lines, approaches and exits. Approaches and exits
 * divide into sections that hold lanes, and turns into sections that hold turn lanes, which point
 * at other lanes by ID. Every list starts empty rather than null, so a reader can loop over any of
 * them without a null check unless a setter puts null in.
 */
using com.telririo.configfwk.datamodel;

namespace com.telririo.datamodel.ger
{
    /// <summary>
    /// The intersection's supply data: layout plan, signal groups, crosswalks, lanes and turns.
    /// </summary>
    public class KnotenGv : GerConfigElement
    {
        public Lageplan Lageplan { get; set; }
        public GerCoreList<Teilknoten> TeilknotenList { get; set; } = new GerCoreList<Teilknoten>();
        public GerCoreList<Signalgruppe> SignalgruppeList { get; set; } = new GerCoreList<Signalgruppe>();
        public GerCoreList<Furt> FurtList { get; set; } = new GerCoreList<Furt>();
        public GerCoreList<Abbiegebeziehung> AbbiegebeziehungList { get; set; } = new GerCoreList<Abbiegebeziehung>();
        public GerCoreList<Bezugslinie> BezugslinieList { get; set; } = new GerCoreList<Bezugslinie>();
        public GerCoreList<Zufahrt> ZufahrtList { get; set; } = new GerCoreList<Zufahrt>();
        public GerCoreList<Ausfahrt> AusfahrtList { get; set; } = new GerCoreList<Ausfahrt>();
    }

    public class Zufahrt : GerConfigElement
    {
        public GerCoreList<Abschnitt> AbschnittList { get; set; } = new GerCoreList<Abschnitt>();
    }

    public class Ausfahrt : GerConfigElement
    {
        public GerCoreList<Abschnitt> AbschnittList { get; set; } = new GerCoreList<Abschnitt>();
    }

    public class Abschnitt : GerConfigElement
    {
        public GerCoreList<Fahrstreifen> FahrstreifenList { get; set; } = new GerCoreList<Fahrstreifen>();

        /// <summary>
        /// Returns the same list object as FahrstreifenList, not a copy, so a change made through
        /// either is seen through both.
        /// </summary>
        public GerCoreList<Fahrstreifen> getFahrstreifenList()
        {
            return FahrstreifenList;
        }
    }

    public class Abbiegebeziehung : GerConfigElement
    {
        public GerCoreList<AbschnittAbb> AbschnittList { get; set; } = new GerCoreList<AbschnittAbb>();
    }

    public class AbschnittAbb : GerConfigElement
    {
        public GerCoreList<FahrstreifenAbb> FahrstreifenList { get; set; } = new GerCoreList<FahrstreifenAbb>();
    }
}
