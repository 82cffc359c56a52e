/*
 * Builds GeoJSON line features for lanes by pairing each lane with the layout plan object found
 * for its ConfigID. Convert() iterates the lanes on a fresh list and resolves each one's
 * LageplanObjekt through the inherited lookup. It converts that object's geometry into positions
 * and hands the objID, the properties and the positions to an inherited Convert overload with the
 * list.
 */
using System.Collections.Generic;
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class LanesGeometryConverter : AbstractGeometryConverter
    {
        /// <summary>
        /// A null lane list yields an empty result because of the null-conditional iteration.
        /// </summary>
        private readonly List<Fahrstreifen> _lanes;
        private readonly List<LageplanObjekt> _layoutplanObjects;
        private readonly ICoordinateConverter _coordinateConverter;
        private readonly IPropertyConverter<Fahrstreifen> _propertyConverter;

        public LanesGeometryConverter(List<Fahrstreifen> lanes,
                                      List<LageplanObjekt> layoutplanObjects,
                                      ICoordinateConverter coordinateConverter,
                                      IPropertyConverter<Fahrstreifen> propertyConverter)
        {
            _lanes = lanes;
            _layoutplanObjects = layoutplanObjects;
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
        }

        public override List<Feature> Convert()
        {
            var aimsunFeatures = new List<Feature>();
            Convert(_lanes, _layoutplanObjects, _coordinateConverter, aimsunFeatures);
            return aimsunFeatures;
        }

        private void Convert(List<Fahrstreifen> lanes, List<LageplanObjekt> layoutplanObjects, ICoordinateConverter coordinateConverter, List<Feature> features)
        {
            lanes?
                .ForEach(lane => Convert(lane, layoutplanObjects, coordinateConverter, features));
        }

        private void Convert(Fahrstreifen lane, List<LageplanObjekt> layoutplanObjects, ICoordinateConverter coordinateConverter, List<Feature> aimsunFeatures)
        {
            // The ConfigID is the only key used to find the layout plan object.
            var lageplanObjekt = Convert(layoutplanObjects, lane.ConfigID);
            Convert(lane, lageplanObjekt, coordinateConverter, aimsunFeatures);
        }

        private void Convert(Fahrstreifen lane, LageplanObjekt layoutplanObject, ICoordinateConverter coordinateConverter, List<Feature> aimsunFeatures)
        {
            // Lanes with no matching layout plan object produce no feature.
            if (lane != null && layoutplanObject != null)
            {
                var featureProperties = _propertyConverter.TryConvert(lane);
                var lineString = new LayoutplanObjectLineStringGeometry(layoutplanObject, coordinateConverter).Positions;
                // The id comes from the matched object's ObjektRef.objID, so ObjektRef must be
                // non-null on every matched object.
                Convert(layoutplanObject.ObjektRef.objID, aimsunFeatures, featureProperties, lineString);
            }
        }
    }
}
