/*
 * Produces GeoJSON point features for calling points. Each Meldepunkt's ConfigID is matched
 * against the layout plan objects' reference ids. The matched object's Anfang is run through the
 * coordinate converter, and the property converter supplies the properties. A calling point
 * without a matching object, or whose object lacks an Anfang coordinate, yields no feature. A null
 * calling-point list gives an empty result. Every call to Convert() starts a fresh list, so
 * results from repeated calls are independent.
 */
using System.Collections.Generic;
using com.telririo.datamodel.ger;
using GeoJSON.Net.Feature;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class CallingPointsGeometryConverter : AbstractGeometryConverter
    {
        private readonly List<Meldepunkt> _callingPoints;
        private readonly List<LageplanObjekt> _layoutplanObjects;
        private readonly ICoordinateConverter _coordinateConverter;
        private readonly IPropertyConverter<Meldepunkt> _propertyConverter;
        
        public CallingPointsGeometryConverter(List<Meldepunkt> callingPoints, List<LageplanObjekt> layoutplanObjects, ICoordinateConverter coordinateConverter, IPropertyConverter<Meldepunkt> propertyConverter)
        {
            _callingPoints = callingPoints;
            _layoutplanObjects = layoutplanObjects;
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
        }

        public override List<Feature> Convert()
        {
            var features = new List<Feature>();
            Convert(_callingPoints, _layoutplanObjects, _coordinateConverter, features);

            return features;
        }
        
        private void Convert(List<Meldepunkt> callingPoints, List<LageplanObjekt> layoutplanObjects, ICoordinateConverter coordinateConverter, List<Feature> features)
        {
            // The null-conditional call makes a null list add nothing instead of throwing.
            callingPoints?.ForEach(callingPoint =>
            {
                Convert(callingPoint, layoutplanObjects, coordinateConverter, features);
            });
        }
        
        private void Convert(Meldepunkt callingPoint, List<LageplanObjekt> layoutplanObjects, ICoordinateConverter coordinateConverter, List<Feature> aimsunFeatures)
        {
            // ConfigID is read before any null check, so entries in the calling-point list must be
            // non-null.
            var layoutplanObjectId = callingPoint.ConfigID;
            var layoutplanObject = Convert(layoutplanObjects, layoutplanObjectId);

            Convert(callingPoint, layoutplanObject, coordinateConverter, aimsunFeatures);
        }
        
        private void Convert(Meldepunkt callingPoint, LageplanObjekt layoutplanObject, ICoordinateConverter coordinateConverter, List<Feature> aimsunFeatures)
        {
            // A calling point with no matching layout plan object is skipped silently.
            if (callingPoint != null && layoutplanObject != null)
            {
                var properties = _propertyConverter.TryConvert(callingPoint);
                // Point stays null when Anfang lacks X or Y, and the base helper then adds no
                // feature.
                var point = new LayoutplanObjectPointGeometry(layoutplanObject, coordinateConverter).Point;
                Convert(layoutplanObject, aimsunFeatures, properties, point);
            }
        }
    }
}
