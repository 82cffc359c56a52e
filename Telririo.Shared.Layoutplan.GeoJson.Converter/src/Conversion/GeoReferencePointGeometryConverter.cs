/*
 * Builds GeoJSON features for one geo-reference point. The public Convert creates a fresh list and
 * passes it with the stored point and coordinate converter to a private pass. That pass gets
 * properties from the property converter, builds the GeoJSON point through
 * GeoReferencePointGeometry, and hands both with the point's ConfigID to the inherited Convert
 * overload, along with the list.
 */
using GeoJSON.Net.Feature;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;
using System.Collections.Generic;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class GeoReferencePointGeometryConverter : AbstractGeometryConverter
    {
        private readonly com.telririo.datamodel.ger.PointInt _geoRefGraphicPoint;
        private readonly ICoordinateConverter _coordinateConverter;
        private readonly IPropertyConverter<com.telririo.datamodel.ger.PointInt> _propertyConverter;

        public GeoReferencePointGeometryConverter(com.telririo.datamodel.ger.PointInt geoRefGraphicPoint,  ICoordinateConverter coordinateConverter, IPropertyConverter<com.telririo.datamodel.ger.PointInt> propertyConverter)
        {
            _geoRefGraphicPoint = geoRefGraphicPoint;
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
        }

        /// <summary>
        /// Each call returns a new list, which stays empty when the stored point is null.
        /// </summary>
        public override List<Feature> Convert()
        {
            var features = new List<Feature>();
            Convert(_geoRefGraphicPoint, _coordinateConverter, features);
            return features;
        }

        private void Convert(com.telririo.datamodel.ger.PointInt geoRefGraphicPoint, ICoordinateConverter coordinateConverter, List<Feature> aimsunFeatures)
        {
            if (geoRefGraphicPoint == null)
                return;

            var properties = _propertyConverter.TryConvert(geoRefGraphicPoint);
            // Point is null when X or Y has no value, and it is passed on unchanged.
            var point = new GeoReferencePointGeometry(geoRefGraphicPoint, coordinateConverter).Point;
            Convert(geoRefGraphicPoint.ConfigID, aimsunFeatures, properties, point);
        }
    }
}
