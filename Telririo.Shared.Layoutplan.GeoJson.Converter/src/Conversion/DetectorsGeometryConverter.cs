/*
 * Emits GeoJSON point features for detectors that have a layout plan object matching their
 * ConfigID. Convert() creates a fresh list and iterates the detectors. For each one it resolves
 * the LageplanObjekt through the inherited lookup and derives a single point from it with the
 * coordinate converter. It then hands the object, the properties and the point, together with the
 * list, to an inherited Convert overload.
 */
using System.Collections.Generic;
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class DetectorsGeometryConverter : AbstractGeometryConverter
    {
        private readonly List<Detektor> _detectors;
        private readonly List<LageplanObjekt> _layoutplanObjects;
        private readonly ICoordinateConverter _coordinateConverter;
        /// <summary>
        /// Read from the field at conversion time rather than passed down through the private
        /// overloads.
        /// </summary>
        private readonly IPropertyConverter<Detektor> _propertyConverter;

        public DetectorsGeometryConverter(List<Detektor> detectors,
                                          List<LageplanObjekt> layoutplanObjects,
                                          ICoordinateConverter coordinateConverter,
                                          IPropertyConverter<Detektor> propertyConverter)
        {
            _detectors = detectors;
            _layoutplanObjects = layoutplanObjects;
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
        }

        public override List<Feature> Convert()
        {
            var aimsunFeatures = new List<Feature>();
            // A new list per call keeps separate runs independent.
            Convert(_detectors, _layoutplanObjects, _coordinateConverter, aimsunFeatures);
            return aimsunFeatures;
        }

        private void Convert(List<Detektor> detectors,
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> features)
        {
            // A null detector list leaves the result empty.
            detectors?
                .ForEach(detector => Convert(detector, layoutplanObjects, coordinateConverter, features));
        }

        private void Convert(Detektor detector,
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {
            var detectorConfigId = detector.ConfigID;
            // A null lookup result is not an error here; the next overload simply adds nothing for
            // this detector.
            var lageplanObjekt = Convert(layoutplanObjects, detectorConfigId);
            Convert(detector, lageplanObjekt, coordinateConverter, aimsunFeatures);
        }

        private void Convert(Detektor detector,
                             LageplanObjekt layoutplanObject,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {
            // Detectors without a matching layout plan object are dropped without notice.
            if (detector != null && layoutplanObject != null)
            {
                var featureProperties = _propertyConverter.TryConvert(detector);
                var point = new LayoutplanObjectPointGeometry(layoutplanObject,
                                                              coordinateConverter).Point;
                // The whole layout plan object is passed instead of its objID, so this point
                // overload decides how the feature is identified.
                Convert(layoutplanObject, aimsunFeatures, featureProperties, point);
            }
        }

    }
}
