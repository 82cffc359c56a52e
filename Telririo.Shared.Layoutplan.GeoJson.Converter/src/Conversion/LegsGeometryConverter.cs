/*
 * Builds GeoJSON line features for intersection legs (Arm) that have a layout plan object matching
 * their ConfigID. Convert() fills a fresh list by iterating the legs and resolving each
 * LageplanObjekt through the inherited lookup. It turns that object's geometry into positions with
 * the coordinate converter and passes the objID, the properties and the positions to an inherited
 * Convert overload.
 */
using System.Collections.Generic;
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class LegsGeometryConverter : AbstractGeometryConverter
    {
        /// <summary>
        /// Source legs; when the list is null, Convert() returns an empty list.
        /// </summary>
        private readonly List<Arm> _legs;
        private readonly List<LageplanObjekt> _layoutplanObjects;
        private readonly ICoordinateConverter _coordinateConverter;
        private readonly IPropertyConverter<Arm> _propertyConverter;

        public LegsGeometryConverter(List<Arm> legs,
                                     List<LageplanObjekt> layoutplanObjects,
                                     ICoordinateConverter coordinateConverter,
                                     IPropertyConverter<Arm> propertyConverter)
        {
            _legs = legs;
            _layoutplanObjects = layoutplanObjects;
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
        }

        public override List<Feature> Convert()
        {
            var aimsunFeatures = new List<Feature>();
            // Each call returns its own list, so results of separate calls never mix.
            Convert(_legs, _layoutplanObjects, _coordinateConverter, aimsunFeatures);
            return aimsunFeatures;
        }

        private void Convert(List<Arm> legs,
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> features)
        {
            legs?
                .ForEach(leg => Convert(leg, layoutplanObjects, coordinateConverter, features));
        }

        private void Convert(Arm leg,
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {
            var legConfigId = leg.ConfigID;
            // A missing match is passed on as null and filtered in the next overload.
            var lageplanObjekt = Convert(layoutplanObjects, legConfigId);
            Convert(leg, lageplanObjekt, coordinateConverter, aimsunFeatures);
        }

        private void Convert(Arm leg,
                             LageplanObjekt layoutplanObject,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {
            // Legs without a layout plan object are skipped quietly rather than reported.
            if (leg != null && layoutplanObject != null)
            {
                var featureProperties = _propertyConverter.TryConvert(leg);
                // Geometry is taken from the layout plan object and mapped through the coordinate
                // converter, not read from the leg itself.
                var lineString = new LayoutplanObjectLineStringGeometry(layoutplanObject,
                                                                        coordinateConverter).Positions;
                // The feature id is ObjektRef.objID of the matched object, which must therefore
                // carry an ObjektRef.
                Convert(layoutplanObject.ObjektRef.objID, aimsunFeatures, featureProperties, lineString);
            }
        }
    }
}
