/*
 * Tests the map geometry export on the intersection fixture. They cover the exporter writing a
 * GeoJSON file, the input model collecting and numbering lanes, crosswalks and turns, the
 * crosswalk and lane property converters, and the reference line converter. The reference line
 * helpers change the fixture's first reference line (spline flag and polygon points) before they
 * build the model and converter. The model and converter must be built after that change for it to
 * take effect.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using com.telririo.datamodel.ger;
using Newtonsoft.Json.Linq;
using Telririo.Map.Geometry.Converter;
using Telririo.Map.Geometry.Converter.Output;
using Telririo.Map.Geometry.Converter.PropertyConverter;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion;
using Xunit;

namespace Telririo.Tests
{
    public class MapGeometryExportTests
    {
        /// <summary>
        /// Rounds each coordinate to three decimals so values that passed through float and double
        /// conversion compare exactly with Assert.Equal.
        /// </summary>
        private static IEnumerable<double> Coordinates(JToken position) => position.Select(c => System.Math.Round((double)c, 3));

        [Fact]
        public void WritesTheIntersectionAsGeoJsonFeatureCollection()
        {
            var path = Fixtures.TempFile(".geojson");

            // The file is written and then parsed back, so these checks see only what reached the
            // disk.
            new MapGeometryExportFactory(Fixtures.Intersection()).Exporter.Write(path);

            var json = JObject.Parse(File.ReadAllText(path));
            Assert.Equal("FeatureCollection", (string)json["type"]);
            var features = json["features"].ToArray();
            // With this fixture, features come grouped by kind: the signal group, then lanes, then
            // crosswalks, then the turn's reference line.
            Assert.Equal(new[] { "SG1", "L1", "L2", "F1", "F2", "T1" }, features.Select(f => (string)f["id"]));
            Assert.All(features, f => Assert.Equal("Feature", (string)f["type"]));
            // North up, no survey point: metres east and north of the crossing centre, [east, north].
            Assert.Equal("Point", (string)features[0]["geometry"]["type"]);
            Assert.Equal(new[] { 1.0, 2.0 }, Coordinates(features[0]["geometry"]["coordinates"]));
            Assert.Equal("Signalgroup", (string)features[0]["properties"]["type"]);
            var lane = features[1];
            Assert.Equal("LineString", (string)lane["geometry"]["type"]);
            // The lane's first position lies 20 m west and 2 m south of the crossing centre.
            Assert.Equal(new[] { -20.0, -2.0 }, Coordinates(lane["geometry"]["coordinates"][0]));
            Assert.Equal(new[] { "T1" }, lane["properties"]["connectsTo"].Select(c => (string)c));
            // Crosswalk F1 keeps its groups in source order. It stays pedestrian because SG2 is
            // not a cycle group.
            Assert.Equal(new[] { "SG3", "SG2" }, features[3]["properties"]["signalization"].Select(c => (string)c));
            Assert.Equal("Pedestrian", (string)features[3]["properties"]["crosswalkType"]);
            Assert.Equal("Bicycle", (string)features[4]["properties"]["crosswalkType"]);
            Assert.Equal("ReferenceLine", (string)features[5]["properties"]["type"]);
            Assert.Equal(new[] { "SG1" }, features[5]["properties"]["signalization"].Select(c => (string)c));
            // Lanes, crosswalks and the turn share one numbering sequence. The signal group is
            // skipped because this check does not cover its nr.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, features.Skip(1).Select(f => (int)f["properties"]["nr"]));
        }

        [Fact]
        public void InputModelTakesTheSectionsAtTheIntersection_AndNumbersLanesCrosswalksAndTurnsInOneRun()
        {
            var model = new MapGeometryInputModel(Fixtures.Intersection());

            Assert.Equal(new[] { "L1", "L2" }, model.Lanes.Select(l => l.ConfigID));
            Assert.Equal(new[] { 1, 2 }, model.Lanes.Select(l => l.Nr));
            // Crosswalk numbers continue after the two lanes instead of restarting at 1.
            Assert.Equal(new[] { 3, 4 }, model.Crosswalks.Select(c => c.Nr));
            Assert.Equal(5, model.Turns.Single().Nr);
            // An approach and an exit with no sections add no lanes and do not throw.
            var withoutSections = Fixtures.Intersection();
            withoutSections.ZufahrtList.Add(new Zufahrt());
            withoutSections.AusfahrtList.Add(new Ausfahrt());
            Assert.Equal(new[] { "L1", "L2" }, new MapGeometryInputModel(withoutSections).Lanes.Select(l => l.ConfigID));
        }

        /// <summary>
        /// From these rows, SG3 is a cycle group and SG1 and SG2 are not. A single non-cycle group
        /// makes the crosswalk pedestrian.
        /// </summary>
        [Theory]
        [InlineData(new[] { "SG1" }, CrosswalkType.Pedestrian)]
        [InlineData(new[] { "SG3", "SG2" }, CrosswalkType.Pedestrian)]
        [InlineData(new[] { "SG3" }, CrosswalkType.Bicycle)]
        public void CrosswalkIsBicycleOnlyWhereAllItsGroupsAreCycleGroups(string[] signalgroups, CrosswalkType expected)
        {
            // Group types are looked up in the intersection's own signal group list.
            var converter = new MapCrosswalkPropertyConverter(Fixtures.Intersection().SignalgruppeList);

            var properties = (MapCrosswalkProperties)converter.TryConvert(new Furt { SignalgruppenRefList = Fixtures.Refs(signalgroups) });

            Assert.Equal(expected, properties.crosswalkType);
            // Signalization keeps the order the references were given in, not the order of the
            // signal group list.
            Assert.Equal(signalgroups, properties.signalization);
        }

        [Fact]
        public void CrosswalkSignalizationDropsUnknownGroups()
        {
            var converter = new MapCrosswalkPropertyConverter(Fixtures.Intersection().SignalgruppeList);

            // SG9 is not in the list, so it is dropped. The type is then judged only on the groups
            // that remain, so the unknown one does not force a pedestrian result.
            var properties = (MapCrosswalkProperties)converter.TryConvert(new Furt { SignalgruppenRefList = Fixtures.Refs("SG9", "SG3") });

            Assert.Equal(new[] { "SG3" }, properties.signalization);
            Assert.Equal(CrosswalkType.Bicycle, properties.crosswalkType);
        }

        [Fact]
        public void LaneConnectsToTurnsStartingOnIt_AndFromTurnsEndingOnIt()
        {
            // Each turn is given as id, start lane and end lane. T3 starts and ends on L1, and the
            // last turn has no id.
            var turns = new List<FahrstreifenAbb>
            {
                Fixtures.Turn("T1", "L1", "L2"), Fixtures.Turn("T2", "L2", "L1"), Fixtures.Turn("T3", "L1", "L1"), Fixtures.Turn(null, "L1", "L1")
            };

            var properties = (MapLaneProperties)new MapLanesPropertyConverter(turns).TryConvert(new Fahrstreifen { ConfigID = "L1" });

            // T3 appears in both lists because it both starts and ends on L1. The turn with no id
            // appears in neither.
            Assert.Equal(new[] { "T1", "T3" }, properties.connectsTo);
            Assert.Equal(new[] { "T2", "T3" }, properties.connectsFrom);
        }

        private static List<PointF> ReferenceLine(bool spline, params PointInt[] polygonPoints) =>
            ReferenceLine(Fixtures.Intersection(), spline, polygonPoints);

        /// <summary>
        /// Clears the polygon before adding points, so only the given points shape the line. The
        /// turn must yield exactly one feature, for T1.
        /// </summary>
        private static List<PointF> ReferenceLine(KnotenGv knoten, bool spline, params PointInt[] polygonPoints)
        {
            var referenceLine = knoten.BezugslinieList[0];
            referenceLine.Spline = spline;
            referenceLine.Polygon.PolygonPunkte.Clear();
            referenceLine.Polygon.PolygonPunkte.AddRange(polygonPoints);
            var model = new MapGeometryInputModel(knoten);
            // A rotated converter at the origin with angle 0 leaves positions in plan units, which
            // is why the expected values are in the thousands.
            var converter = new ReferenceLineGeometryConverter(model.Turns, model.ReferenceLines, model.LayoutplanObjects,
                new RotatedCoordinateConverter(PointF.Empty, 0), new MapReferenceLinePropertyConverter());
            var feature = converter.Convert().Single();
            Assert.Equal("T1", feature.Id);
            // Latitude is read into X and longitude into Y; the expected points in these tests use
            // the same mapping.
            return ((GeoJSON.Net.Geometry.LineString)feature.Geometry).Coordinates
                .Select(p => new PointF((float)p.Latitude, (float)p.Longitude)).ToList();
        }

        [Fact]
        public void ReferenceLineWithoutPolygonPointsRunsStraightOverBothLanes()
        {
            // With no polygon, the line joins the incoming lane's start and end to the outgoing
            // lane's start and end.
            Assert.Equal(new[] { new PointF(-20000, 2000), new PointF(-5000, 2000), new PointF(2000, 5000), new PointF(2000, 20000) },
                ReferenceLine(false));
        }

        [Fact]
        public void ReferenceLineFollowsItsPolygon_SkippingIncompletePoints()
        {
            // The point with only X set is skipped. Lane ends are not added when a polygon is
            // given.
            Assert.Equal(new[] { new PointF(0, 2000), new PointF(2000, 4000) },
                ReferenceLine(false, Fixtures.Pt(0, 2000), new PointInt { X = 5 }, Fixtures.Pt(2000, 4000)));
        }

        [Fact]
        public void SplineReferenceLineArcsAroundThePolygonCentreFromLaneEndToLaneStart()
        {
            var centre = new PointF(-3000, 7000);

            // The first polygon point is the arc's centre.
            var points = ReferenceLine(true, Fixtures.Pt(-3000, 7000), Fixtures.Pt(0, 4000));

            Assert.Equal(new PointF(-5000, 2000), points.First());
            Assert.Equal(new PointF(2000, 5000), points.Last());
            var radii = points.Skip(1).Take(points.Count - 2)
                .Select(p => System.Math.Sqrt((p.X - centre.X) * (p.X - centre.X) + (p.Y - centre.Y) * (p.Y - centre.Y))).ToList();
            // Requiring at least four inner points, all about 5000 from the centre, shows the ends
            // are joined by an arc rather than a straight segment.
            Assert.True(radii.Count >= 4);
            Assert.All(radii, r => Assert.InRange(r, 5000, 5010.5));
            // With the exit lane moved onto y = 2000, both lanes line up. The result is then the
            // incoming end, the midpoint (0, 2000) between −5000 and 5000, and the outgoing start.
            var straightOn = Fixtures.Intersection();
            var exitLane = straightOn.Lageplan.ObjektLageList.Single(o => o.ObjektRef.objID == "L2");
            exitLane.Anfang = Fixtures.Pt(5000, 2000);
            exitLane.Ende = Fixtures.Pt(20000, 2000);
            Assert.Equal(new[] { new PointF(-5000, 2000), new PointF(0, 2000), new PointF(5000, 2000) },
                ReferenceLine(straightOn, true, Fixtures.Pt(-3000, 7000), Fixtures.Pt(0, 4000)));
        }

        [Fact]
        public void TurnWithoutMatchingReferenceLineOrLaneObjectsGetsNoFeature()
        {
            var knoten = Fixtures.Intersection();
            // The reference line now targets Y, which the turn does not reach, and no plan object
            // exists for Y.
            knoten.BezugslinieList[0].ZielFsRef.ID = "Y";
            knoten.Lageplan.ObjektLageList.RemoveAll(o => o.ObjektRef.objID == "Y");
            var model = new MapGeometryInputModel(knoten);
            var converter = new ReferenceLineGeometryConverter(model.Turns, model.ReferenceLines, model.LayoutplanObjects,
                new RotatedCoordinateConverter(PointF.Empty, 0), new MapReferenceLinePropertyConverter());

            Assert.Empty(converter.Convert());
            // Even once the turn targets Y, there is still no plan object for Y, so the converter
            // still produces nothing.
            model.Turns[0].FahrstreifenZielRefList.Add(new com.telririo.configfwk.datamodel.GerRef { ID = "Y" });
            Assert.Empty(converter.Convert());
        }
    }
}
