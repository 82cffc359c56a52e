/*
 * Builds the intersection data model in memory and packs it like a .sop6 file for the tests. Pt,
 * Obj, Refs, Section and Turn make the small pieces. Intersection joins them into one KnotenGv
 * whose plan objects, lanes, turns and signal groups refer to each other by id. Xml serialises any
 * such object, and WriteSop packs the bytes into two nested zips, both protected with the password
 * taken from SopReader's private PASSWORD field. TempFile only names a path and does not create
 * it.
 */
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using com.telririo.configfwk.datamodel;
using com.telririo.datamodel.ger;
using Ionic.Zip;
using Telririo.Shared.SopReader;

namespace Telririo.Tests
{
    /// <summary>
    /// Builds an intersection in memory and writes it as a .sop6 file.
    /// </summary>
    internal static class Fixtures
    {
        /// <summary>
        /// Z stays null unless it is given.
        /// </summary>
        internal static PointInt Pt(int x, int y, int? z = null) => new PointInt { X = x, Y = y, Z = z };

        /// <summary>
        /// A plan object is a line from (x1,y1) to (x2,y2), tied by objID to the element with the
        /// given id.
        /// </summary>
        internal static LageplanObjekt Obj(string id, int x1, int y1, int x2, int y2) =>
            new LageplanObjekt { ObjektRef = new GerObjRef { objID = id }, Anfang = Pt(x1, y1), Ende = Pt(x2, y2) };

        /// <summary>
        /// Makes one GerRef per id, in the order given, so Furt F1 lists SG3 before SG2. With no
        /// ids the list is empty.
        /// </summary>
        internal static GerCoreList<GerRef> Refs(params string[] ids)
        {
            var refs = new GerCoreList<GerRef>();
            foreach (var id in ids) refs.Add(new GerRef { ID = id });
            return refs;
        }

        internal static Abschnitt Section(params string[] laneIds)
        {
            var section = new Abschnitt();
            // The id serves as both ConfigID and Name, and the lanes keep the order given.
            foreach (var id in laneIds) section.FahrstreifenList.Add(new Fahrstreifen { ConfigID = id, Name = id });
            return section;
        }

        internal static FahrstreifenAbb Turn(string id, string from, string to, params string[] signalgroups)
        {
            // from and to each become a list with one ref, while signal groups are linked through
            // GerObjRef.objID instead.
            var turn = new FahrstreifenAbb { ConfigID = id, FahrstreifenStartRefList = Refs(from), FahrstreifenZielRefList = Refs(to) };
            foreach (var sg in signalgroups)
                turn.SignalgruppenRefList.Add(new FahrstreifenAbbSignalgruppe { SignalgruppeRef = new GerObjRef { objID = sg } });
            return turn;
        }

        /// <summary>
        /// A right turn from the eastbound approach lane L1 into the southbound exit lane L2 around
        /// the crossing centre (0,0), north up; plan units are millimetres.
        /// </summary>
        internal static KnotenGv Intersection()
        {
            var knoten = new KnotenGv { ConfigID = "K1" };
            // The north arrow is the same as in CoordinateConverterTests, pointing up the screen
            // for 90°.
            knoten.Lageplan = new Lageplan { NordpfeilAnfang = Pt(10, 20), NordpfeilEnde = Pt(10, 5) };
            // Seven plan objects. X and L1 follow each other east along y = 2000 and stop at x =
            // −5000. L2 and Y continue along x = 2000 from y = 5000. F1 and F2 share their ids
            // with the two Furt entries below.
            knoten.Lageplan.ObjektLageList.AddRange(new[]
            {
                Obj("SG1", 1000, -2000, 1000, -3000),
                Obj("X", -40000, 2000, -20000, 2000),
                Obj("L1", -20000, 2000, -5000, 2000),
                Obj("L2", 2000, 5000, 2000, 20000),
                Obj("Y", 2000, 20000, 2000, 40000),
                Obj("F1", -4000, -3000, -4000, 5000),
                Obj("F2", 4000, -3000, 4000, 5000),
            });
            knoten.TeilknotenList.Add(new Kreuzungspunkt { Mittelpunkt = Pt(0, 0) });
            // Only SG1 is used by a turn. SG2 and SG3 are reached only through the Furt entries.
            knoten.SignalgruppeList.AddRange(new[]
            {
                new Signalgruppe { ConfigID = "SG1", Nr = 1, Name = "K1" },
                new Signalgruppe { ConfigID = "SG2", Nr = 2, Name = "F1", SgTyp = SignalgruppenTyp.PEDFORT },
                new Signalgruppe { ConfigID = "SG3", Nr = 3, Name = "R1", SgTyp = SignalgruppenTyp.RF },
            });
            knoten.FurtList.Add(new Furt { ConfigID = "F1", Name = "north", SignalgruppenRefList = Refs("SG3", "SG2") });
            knoten.FurtList.Add(new Furt { ConfigID = "F2", Name = "east", SignalgruppenRefList = Refs("SG3") });
            var approach = new Zufahrt();
            // L1 is the approach's last section and L2 the exit's first, which are the two lanes
            // that turn T1 joins.
            approach.AbschnittList.AddRange(new[] { Section("X"), Section("L1") });
            knoten.ZufahrtList.Add(approach);
            var exit = new Ausfahrt();
            exit.AbschnittList.AddRange(new[] { Section("L2"), Section("Y") });
            knoten.AusfahrtList.Add(exit);
            var turnSection = new AbschnittAbb();
            turnSection.FahrstreifenList.Add(Turn("T1", "L1", "L2", "SG1"));
            var turning = new Abbiegebeziehung();
            turning.AbschnittList.Add(turnSection);
            knoten.AbbiegebeziehungList.Add(turning);
            var polygon = new Polygon();
            polygon.PolygonPunkte.Add(Pt(0, 2000));
            polygon.PolygonPunkte.Add(Pt(2000, 4000));
            // The Bezugslinie from L1 to L2 has a two-point polygon running from (0,2000) to
            // (2000,4000).
            knoten.BezugslinieList.Add(new Bezugslinie { StartFsRef = Refs("L1")[0], ZielFsRef = Refs("L2")[0], Polygon = polygon });
            return knoten;
        }

        /// <summary>
        /// If the field is renamed or removed, GetField returns null and this line throws a
        /// NullReferenceException.
        /// </summary>
        internal static string Password =>
            (string)typeof(SopReader).GetField("PASSWORD", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        internal static byte[] Xml(object element)
        {
            var stream = new MemoryStream();
            // The serializer is built for the runtime type, so the root element is named after the
            // concrete class. ToArray copies every written byte whatever the stream position is.
            new XmlSerializer(element.GetType()).Serialize(stream, element);
            return stream.ToArray();
        }

        /// <summary>
        /// Writes a password-protected zip whose .sop entry is a zip of the given .bin entries.
        /// </summary>
        internal static string WriteSop(string path, params (string Name, byte[] Content)[] binEntries)
        {
            var inner = new MemoryStream();
            // The inner zip is built in memory and uses the same password as the outer one.
            using (var zip = new ZipFile { Password = Password })
            {
                foreach (var entry in binEntries) zip.AddEntry(entry.Name, entry.Content);
                zip.Save(inner);
            }
            using (var zip = new ZipFile { Password = Password })
            {
                // The outer zip holds exactly one entry, whose content is the whole inner zip.
                zip.AddEntry("Versorgung_1.sop", inner.ToArray());
                zip.Save(path);
            }
            return path;
        }

        /// <summary>
        /// GetRandomFileName only makes up a name. Nothing is created, so the result serves as a
        /// path that does not exist until a caller writes it.
        /// </summary>
        internal static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
    }
}
