/*
 * Tests the shared layout plan GeoJSON converters. Each one pairs configuration elements with plan
 * objects by ConfigID, maps positions through a coordinate converter, and fills properties through
 * a caller-supplied property converter. A single plan object "A" and a graphic-to-real converter
 * at the origin with 90 degrees are shared by all cases. The preprocessing step that filters
 * malformed plan objects is also tested.
 */
using System.Collections.Generic;
using System.Drawing;
using com.telririo.configfwk.datamodel;
using com.telririo.datamodel.ger;
using GeoJSON.Net.Geometry;
using Point = GeoJSON.Net.Geometry.Point;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;
using Telririo.Shared.Layoutplan.GeoJson.Converter;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;
using Xunit;

namespace Telririo.Tests
{
    public class SharedGeoJsonConverterTests
    {
        /// <summary>
        /// Carries the element's ConfigID so each test can see which element produced a feature.
        /// </summary>
        private class NamedProperties : FeatureProperties
        {
            public string name { get; set; }
        }

        /// <summary>
        /// The caller's own property converter; contravariance lets it serve every element type.
        /// </summary>
        private class NameConverter : IPropertyConverter<GerConfigElement>
        {
            public FeatureProperties TryConvert(GerConfigElement source) => new NamedProperties { name = source.ConfigID };
        }

        /// <summary>
        /// With this converter, plan (1000, −2000) becomes longitude 1.0 and latitude 2.0: units
        /// are divided by 1000 and the plan's y is negated.
        /// </summary>
        private static readonly ICoordinateConverter North = new GraphicToRealCoordinateConverter(PointF.Empty, 90);

        /// <summary>
        /// Object A runs from (1000, −2000) to (3000, −2000).
        /// </summary>
        private static List<LageplanObjekt> Objects() => new List<LageplanObjekt> { Fixtures.Obj("A", 1000, -2000, 3000, -2000) };

        [Fact]
        public void PointConvertersMakeAFeatureForEachElementDrawnOnThePlan()
        {
            var names = new NameConverter();
            // B has no plan object, so it gets no feature. Listing B before A in the stops shows
            // that list order does not matter.
            var converters = new AbstractGeometryConverter[]
            {
                new DetectorsGeometryConverter(new List<Detektor> { new Detektor { ConfigID = "A" }, new Detektor { ConfigID = "B" } }, Objects(), North, names),
                new StopsGeometryConverter(new List<Haltestelle> { new Haltestelle { ConfigID = "B" }, new Haltestelle { ConfigID = "A" } }, Objects(), North, names),
                new CallingPointsGeometryConverter(new List<Meldepunkt> { new Meldepunkt { ConfigID = "A" } }, Objects(), North, names),
            };

            foreach (var converter in converters)
            {
                var feature = Assert.Single(converter.Convert());
                Assert.Equal("A", feature.Id);
                Assert.Equal("A", ((NamedProperties)feature.Properties).name);
                var position = ((Point)feature.Geometry).Coordinates;
                Assert.Equal(2.0, position.Latitude, 4);
                // Point features take the object's start: longitude 1, not the end's 3.
                Assert.Equal(1.0, position.Longitude, 4);
            }
            // A null element list yields no features instead of throwing.
            Assert.Empty(new DetectorsGeometryConverter(null, Objects(), North, names).Convert());
        }

        [Fact]
        public void LegsBecomeLines_AndTheGeoReferencePointAPointWhereItIsComplete()
        {
            var names = new NameConverter();

            var leg = Assert.Single(new LegsGeometryConverter(new List<Arm> { new Arm { ConfigID = "A" } }, Objects(), North, names).Convert());
            var reference = Assert.Single(new GeoReferencePointGeometryConverter(new PointInt { ConfigID = "G", X = 0, Y = -1000 }, North, names).Convert());

            Assert.Equal(2, ((LineString)leg.Geometry).Coordinates.Count);
            // The second coordinate is the object's end, at 3000 → longitude 3.0.
            Assert.Equal(3.0, ((LineString)leg.Geometry).Coordinates[1].Longitude, 4);
            Assert.Equal("G", reference.Id);
            Assert.Equal(1.0, ((Point)reference.Geometry).Coordinates.Latitude, 4);
            // Without Y the reference point is incomplete, so no feature is made.
            Assert.Empty(new GeoReferencePointGeometryConverter(new PointInt { ConfigID = "G", X = 0 }, North, names).Convert());
        }

        [Fact]
        public void PreprocessingDropsObjectsWithoutTwoDistinctEnds()
        {
            var objects = Objects();
            // Three objects are added that should be removed: one whose start equals its end, one
            // with no end, and one whose end has only X.
            objects.Add(Fixtures.Obj("same", 5, 5, 5, 5));
            objects.Add(new LageplanObjekt { Anfang = Fixtures.Pt(1, 1) });
            objects.Add(new LageplanObjekt { Anfang = Fixtures.Pt(1, 1), Ende = new PointInt { X = 2 } });

            var kept = new LayoutplanObjectsPreprocessing(objects).LayoutplanObjects;

            // Filtering happens in the list passed in; no new list is returned.
            Assert.Same(objects, kept);
            Assert.Equal("A", Assert.Single(kept).ObjektRef.objID);
        }
    }
}
