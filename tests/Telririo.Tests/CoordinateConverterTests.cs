/*
 * Checks the plan-to-coordinate conversion and the conversions between coordinate systems against
 * fixed, worked values. Plan builds a small Lageplan with a north arrow and one crossing.
 * ConverterTypeRetrieval picks a converter type from that plan, and CoordinateConverterFactory
 * builds the converter for the type. LayoutplanMeasures is tested on its own, for the angle it
 * reads from the north arrow and the centre point it takes from a crossing. The UTM, WGS84 and
 * Gauss-Krüger tests convert points forth and back and compare them with known grid values.
 */
using System.Collections.Generic;
using System.Drawing;
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateSystems;
using Xunit;

namespace Telririo.Tests
{
    public class CoordinateConverterTests
    {
        /// <summary>
        /// The tests read this as a UTM point at 50°N 9°E: X holds the northing, Y the easting and
        /// Z the zone. 500000 is UTM's false easting, which lies on the zone's central meridian, 32
        /// × 6 − 183 = 9°, so the longitude comes out exactly 9.
        /// </summary>
        private static readonly PointInt SurveyedUtm = new PointInt { X = 5538631, Y = 500000, Z = 32 };

        /// <summary>
        /// The north arrow runs from (10,20) to (10,5), straight up the screen, which gives the 90°
        /// angle checked below. The survey position sits at the origin and the one crossing is
        /// centred at (1000,0). With no surveyed point, EinmessungKoordinate stays null.
        /// </summary>
        private static (Lageplan, List<Teilknoten>) Plan(PointInt surveyed = null) =>
            (new Lageplan { NordpfeilAnfang = Fixtures.Pt(10, 20), NordpfeilEnde = Fixtures.Pt(10, 5), EinmessungKoordinate = surveyed, EinmessungLage = Fixtures.Pt(0, 0) },
             new List<Teilknoten> { new Kreuzungspunkt { Mittelpunkt = Fixtures.Pt(1000, 0) } });

        /// <summary>
        /// Compares each axis separately within the tolerance, since the converters return float
        /// values and the expected values are rounded.
        /// </summary>
        private static void AssertNear(PointF expected, PointF actual, double tolerance)
        {
            Assert.InRange(actual.X, expected.X - tolerance, expected.X + tolerance);
            Assert.InRange(actual.Y, expected.Y - tolerance, expected.Y + tolerance);
        }

        [Fact]
        public void ConverterTypeIsWgs84OnlyWithASurveyedPoint()
        {
            // A surveyed point of all zeros counts as none. The retrieval picks GraphicToReal and,
            // as the last assert shows, also sets this plan's EinmessungKoordinate to null.
            var zero = new Lageplan { EinmessungKoordinate = Fixtures.Pt(0, 0) };

            Assert.Equal(ConverterType.Wgs84, new ConverterTypeRetrieval(Plan(SurveyedUtm).Item1).ConverterType);
            Assert.Equal(ConverterType.GraphicToReal, new ConverterTypeRetrieval(Plan().Item1).ConverterType);
            // A surveyed point with only X set, and no Y or zone, also falls back to
            // GraphicToReal.
            Assert.Equal(ConverterType.GraphicToReal, new ConverterTypeRetrieval(new Lageplan { EinmessungKoordinate = new PointInt { X = 1 } }).ConverterType);
            Assert.Equal(ConverterType.GraphicToReal, new ConverterTypeRetrieval(zero).ConverterType);
            Assert.Null(zero.EinmessungKoordinate);
        }

        [Fact]
        public void FactoryTurnsAroundTheFirstCrossingCentreByTheNorthArrow()
        {
            var (layoutplan, partialIntersections) = Plan();

            var graphic = new CoordinateConverterFactory(partialIntersections, layoutplan, ConverterType.GraphicToReal).CoordinateConverter;
            // RotateOnly is given no crossings at all, only the plan.
            var rotated = new CoordinateConverterFactory(null, layoutplan, ConverterType.RotateOnly).CoordinateConverter;

            Assert.IsType<GraphicToRealCoordinateConverter>(graphic);
            AssertNear(new PointF(1, 1), graphic.ToCoordinate(new PointF(2000, 0)), 1e-4);
            // With the 90° arrow, RotateOnly turns (2000,0) a quarter turn to (0,2000). The check
            // here is only to within 0.01.
            AssertNear(new PointF(0, 2000), rotated.ToCoordinate(new PointF(2000, 0)), 1e-2);
        }

        [Fact]
        public void Wgs84ConverterPlacesPlanPointsAroundTheSurveyedPoint()
        {
            var (layoutplan, partialIntersections) = Plan(SurveyedUtm);

            var converter = new CoordinateConverterFactory(partialIntersections, layoutplan, ConverterType.Wgs84).CoordinateConverter;

            Assert.IsType<Wgs84CoordinateConverter>(converter);
            // X is latitude, Y longitude; 10 m north on the plan (y up) moves the latitude only.
            AssertNear(new PointF(50f, 9f), converter.ToCoordinate(new PointF(0, 0)), 1e-5);
            // The expected value matches 10 m ÷ about 111320 m per degree of latitude ≈
            // 0.0000898°.
            AssertNear(new PointF(50.0000898f, 9f), converter.ToCoordinate(new PointF(0, -10000)), 5e-6);
            // At 50°N a degree of longitude is about 111320 × cos 50° ≈ 71556 m, so 10 m east adds
            // 10 / 71556 ≈ 0.0001397°.
            AssertNear(new PointF(50f, 9.0001397f), converter.ToCoordinate(new PointF(10000, 0)), 5e-6);
        }

        [Theory]
        [InlineData(10, 20, 10, 5, 90)]
        [InlineData(0, 0, 10, 0, 0)]
        [InlineData(0, 0, 10, 10, 315)]
        [InlineData(5, 5, 5, 5, 90)]
        [InlineData(-1, -1, 10, 5, 90)]
        public void NorthArrowGivesTheAngle_NinetyWhereItIsMissingOrEmpty(int x1, int y1, int x2, int y2, float angle)
        {
            // The angle is the arrow's direction, counted counter-clockwise from the x axis with
            // the plan's y axis pointing down, in the range 0–360. (0,0)→(10,0) gives 0,
            // (0,0)→(10,10) goes down and right and gives 315, and (10,20)→(10,5) goes up and
            // gives 90. A zero-length arrow such as (5,5)→(5,5) falls back to 90, as does a start
            // at (-1,-1) or a null start.
            Assert.Equal(angle, new LayoutplanMeasures(null, Fixtures.Pt(x1, y1), Fixtures.Pt(x2, y2)).Angle, 3);
            Assert.Equal(90f, new LayoutplanMeasures(null, null, Fixtures.Pt(x2, y2)).Angle);
        }

        [Fact]
        public void PivotIsTheCrossingCentre_OriginWithoutOne()
        {
            // Mean is the Mittelpunkt of a Kreuzungspunkt. A Mittelpunkt of (-1,-1), like a plain
            // Teilknoten, gives PointF.Empty.
            Assert.Equal(new PointF(1000, 0), new LayoutplanMeasures(Plan().Item2[0], null, null).Mean);
            Assert.Equal(PointF.Empty, new LayoutplanMeasures(new Kreuzungspunkt { Mittelpunkt = Fixtures.Pt(-1, -1) }, null, null).Mean);
            Assert.Equal(PointF.Empty, new LayoutplanMeasures(new Teilknoten(), null, null).Mean);
        }

        [Fact]
        public void UtmAndWgs84ConvertIntoEachOther()
        {
            var utmSystem = CoordinateSystemFactory.GetCoordinateSystem(KoordinatenSystemType.UTM);
            // The factory builds both the UTM system and the UTM coordinate from SurveyedUtm, and
            // converting them gives 50°N 9°E.
            var wgs = utmSystem.ConvertToWGS84(CoordinateSystemFactory.GetCoordinate(KoordinatenSystemType.UTM, SurveyedUtm));

            Assert.Equal(50.0, wgs.Latitude, 5);
            Assert.Equal(9.0, wgs.Longitude, 6);
            // GetCoordinateSystem also accepts a coordinate and returns the system for its type,
            // here WGS84. 48.5°N 11.7°E lies in zone floor((11.7 + 180) / 6) + 1 = 32, and the UTM
            // system brings it back to the start to 5 places.
            var utm = CoordinateSystemFactory.GetCoordinateSystem(wgs).ConvertToUTM(new WGS84Coordinate(48.5, 11.7));
            Assert.Equal(32, utm.Zone);
            Assert.Equal(699445.07, utm.Easting, 2);
            Assert.Equal(5375396.38, utm.Northing, 2);
            var back = utmSystem.ConvertToWGS84(utm);
            Assert.Equal(48.5, back.Latitude, 5);
            Assert.Equal(11.7, back.Longitude, 5);
            // 18.4°E gives zone floor(198.4 / 6) + 1 = 34, which is reported as −34 for the
            // southern hemisphere. The way back must still land south of the equator.
            var south = CoordinateSystemFactory.GetCoordinateSystem(wgs).ConvertToUTM(new WGS84Coordinate(-33.9, 18.4));
            Assert.Equal(-34, south.Zone);
            var southBack = utmSystem.ConvertToWGS84(south);
            Assert.Equal(-33.9, southBack.Latitude, 5);
            Assert.Equal(18.4, southBack.Longitude, 5);
        }

        [Theory]
        [InlineData(50, 9, 32)]
        [InlineData(60, 5, 32)]
        [InlineData(75, 10, 33)]
        public void UtmZoneFollowsTheLongitude_WithTheNorwayAndSvalbardExceptions(double latitude, double longitude, int zone)
        {
            // Cases, traced: (50,9) gives floor(189 / 6) + 1 = 32. At (60,5) the plain rule gives
            // 31, but between 56°N and 64°N the Norway exception widens zone 32 to cover 3°E–12°E.
            // At (75,10) the plain rule gives 32, but in the Svalbard band from 72°N to 84°N zone
            // 32 is not used and 9°E–21°E belongs to zone 33.
            Assert.Equal(zone, new WGS84CoordinateSystem().ConvertToUTM(new WGS84Coordinate(latitude, longitude)).Zone);
        }

        [Fact]
        public void GaussKruegerConvertsFromAndToWgs84AndUtm()
        {
            var gkSystem = CoordinateSystemFactory.GetCoordinateSystem(KoordinatenSystemType.GaußKrüger);
            // Gauss-Krüger eastings carry the 3° strip number in front of a 500000 m false
            // easting. 10.2° is nearest the 9° meridian, which is strip 3, and lies about 85.8 km
            // east of it, giving 3585845.
            var gk = new WGS84CoordinateSystem().ConvertToGaußKrueger(new WGS84Coordinate(50.1, 10.2));

            Assert.Equal(3585845, gk.Easting);
            Assert.Equal(5552091, gk.Northing);
            var wgs = gkSystem.ConvertToWGS84(gk);
            Assert.Equal(50.1, wgs.Latitude, 5);
            Assert.Equal(10.2, wgs.Longitude, 4);
            var utm = gkSystem.ConvertToUTM(gk);
            Assert.Equal(32, utm.Zone);
            // The system returned for the UTM coordinate converts it back to Gauss-Krüger, and the
            // result must match the first one to the metre.
            var gkAgain = CoordinateSystemFactory.GetCoordinateSystem(utm).ConvertToGaußKrueger(utm);
            Assert.Equal(gk.Easting, gkAgain.Easting, 0);
            Assert.Equal(gk.Northing, gkAgain.Northing, 0);
            // 11.5° is nearer 12° than 9°, so strip 4 is used. The point lies about 35.8 km west
            // of that meridian: 4000000 + 500000 − 35769 = 4464231.
            var nearestStrip = new WGS84CoordinateSystem().ConvertToGaußKrueger(new WGS84Coordinate(50.1, 11.5));
            Assert.Equal(4464231, nearestStrip.Easting);
            Assert.Equal(11.5, gkSystem.ConvertToWGS84(nearestStrip).Longitude, 4);
            var southUtm = new WGS84CoordinateSystem().ConvertToUTM(new WGS84Coordinate(-33.9, 18.4));
            var southGk = CoordinateSystemFactory.GetCoordinateSystem(southUtm).ConvertToGaußKrueger(southUtm);
            // On this southern-hemisphere round trip the longitude is checked only to 2 places,
            // and the zone keeps its negative sign.
            Assert.Equal(18.4, gkSystem.ConvertToWGS84(southGk).Longitude, 2);
            Assert.Equal(-34, gkSystem.ConvertToUTM(southGk).Zone);
            // KoordinatenSystemType.GK, unlike GaußKrüger, gets null from both factory methods.
            Assert.Null(CoordinateSystemFactory.GetCoordinateSystem(KoordinatenSystemType.GK));
            Assert.Null(CoordinateSystemFactory.GetCoordinate(KoordinatenSystemType.GK, SurveyedUtm));
        }

        [Fact]
        public void Wgs84OffsetIsAddedInMetres()
        {
            var moved = new WGS84CoordinateSystem().AddOffset(new WGS84Coordinate(50, 9), 1000, 1000);

            // The expected values match 1000 m ÷ about 111320 m per degree of latitude =
            // 0.0089832°, and 1000 m ÷ about 71556 m per degree of longitude at 50°N = 0.0139753°.
            // Both offsets are equal, so the order of the two arguments is not tested.
            Assert.Equal(50.0089832, moved.Latitude, 6);
            Assert.Equal(9.0139753, moved.Longitude, 6);
        }

        [Fact]
        public void GraphicOffsetIsTakenFromTheSurveyPosition_YUp_TurnedByTheAngle()
        {
            // The point's offset from the survey position (1000,1000) is (1000,−2000). Flipping y
            // to point up gives (1000,2000), which a 90° arrow leaves unturned.
            AssertNear(new PointF(1000, 2000), GraphicRealCoordinateConverter.GraphicToRealOffset(Fixtures.Pt(2000, -1000), Fixtures.Pt(1000, 1000), 90), 1e-3);
            // A 0° arrow turns the same offset a quarter counter-clockwise, from (1000,2000) to
            // (−2000,1000).
            AssertNear(new PointF(-2000, 1000), GraphicRealCoordinateConverter.GraphicToRealOffset(Fixtures.Pt(2000, -1000), Fixtures.Pt(1000, 1000), 0), 1e-3);
        }
    }
}
