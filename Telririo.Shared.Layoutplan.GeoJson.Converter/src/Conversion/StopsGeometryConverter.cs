/*
 * Emits GeoJSON point features for stops (Haltestelle) that have a layout plan object matching
 * their ConfigID. Convert() iterates the stops on a fresh list and resolves each one's
 * LageplanObjekt through the inherited lookup. It converts that object into a point with the
 * coordinate converter and passes the object, the properties and the point to an inherited Convert
 * overload with the list.
 */
using System.Collections.Generic;
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class StopsGeometryConverter : AbstractGeometryConverter
    {
        /// <summary>
        /// Source stops; when null, the null-conditional iteration leaves the output empty.
        /// </summary>
        private readonly List<Haltestelle> _stops;
        private readonly List<LageplanObjekt> _layoutplanObjects;
        private readonly ICoordinateConverter _coordinateConverter;
        private readonly IPropertyConverter<Haltestelle> _propertyConverter;

        public StopsGeometryConverter(List<Haltestelle> stops,
                                      List<LageplanObjekt> layoutplanObjects,
                                      ICoordinateConverter coordinateConverter,
                                      IPropertyConverter<Haltestelle> propertyConverter)
        {
            _stops = stops;
            _layoutplanObjects = layoutplanObjects;
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
        }

        public override List<Feature> Convert()
        {
            var aimsunFeatures = new List<Feature>();
            // A new list is built per call, so separate conversions never share output.
            Convert(_stops, _layoutplanObjects, _coordinateConverter, aimsunFeatures);
            return aimsunFeatures;
        }

        private void Convert(List<Haltestelle> stops,
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> features)
        {
            stops?
                .ForEach(stop => Convert(stop, layoutplanObjects, coordinateConverter, features));
        }

        private void Convert(Haltestelle stop,
                             List<LageplanObjekt> layoutplanObjects, 
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {

            var stopConfigId = stop.ConfigID;
            // Only the ConfigID links a stop to its layout plan object.
            var lageplanObjekt = Convert(layoutplanObjects, stopConfigId);

            Convert(stop, lageplanObjekt, coordinateConverter, aimsunFeatures);
        }

        private void Convert(Haltestelle stop,
                             LageplanObjekt layoutplanObject, 
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {
            // Stops lacking a matching layout plan object produce no feature and raise no error.
            if (stop != null && layoutplanObject != null)
            {
                var featureProperties = _propertyConverter.TryConvert(stop);
                var point = new LayoutplanObjectPointGeometry(layoutplanObject, coordinateConverter).Point;
                // The position comes from the layout plan object, not the stop record. The object
                // itself is passed so the point overload decides how the feature is identified.
                Convert(layoutplanObject, aimsunFeatures, featureProperties, point);
            }
        }


        }
}
