/*
 * Builds GeoJSON line features for crosswalks that have a layout plan object matching their
 * ConfigID. Convert() starts a fresh list and walks the crosswalks. For each one it resolves the
 * LageplanObjekt through the inherited lookup and turns that object's geometry into positions with
 * the coordinate converter. It then passes the id, the properties and the positions, together with
 * the list, to an inherited Convert overload. The only state is the four constructor references,
 * which are never changed.
 */
using System.Collections.Generic;
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class CrosswalksGeometryConverter : AbstractGeometryConverter
    {
        /// <summary>
        /// Source crosswalks; a null list gives an empty result because it is iterated with a
        /// null-conditional call.
        /// </summary>
        private readonly List<Furt> _crosswalks;
        private readonly List<LageplanObjekt> _layoutplanObjects;
        private readonly ICoordinateConverter _coordinateConverter;
        private readonly IPropertyConverter<Furt> _propertyConverter;

        public CrosswalksGeometryConverter(List<Furt> crosswalks,
                                           List<LageplanObjekt> layoutplanObjects,
                                           ICoordinateConverter coordinateConverter,
                                           IPropertyConverter<Furt> propertyConverter)
        {
            _crosswalks = crosswalks;
            _layoutplanObjects = layoutplanObjects;
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
        }

        /// <summary>
        /// A new list is created on every call, so repeated calls never pile up features from
        /// earlier runs.
        /// </summary>
        public override List<Feature> Convert()
        {
            var aimsunFeatures = new List<Feature>();
            Convert(_crosswalks, _layoutplanObjects, _coordinateConverter, _propertyConverter, aimsunFeatures);
            return aimsunFeatures;
        }

        private void Convert(List<Furt> crosswalks,
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             IPropertyConverter<Furt> propertyConverter,
                             List<Feature> features)
        {
            crosswalks?
                .ForEach(crosswalk => Convert(crosswalk, layoutplanObjects, coordinateConverter, propertyConverter, features));
        }

        private void Convert(Furt crosswalk,
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             IPropertyConverter<Furt> propertyConverter,
                             List<Feature> aimsunFeatures)
        {
            // Matching is by ConfigID alone. The object the lookup returns, or null, decides in
            // the next overload whether anything is produced.
            var crosswalkConfigId = crosswalk.ConfigID;
            var lageplanObjekt = Convert(layoutplanObjects, crosswalkConfigId);
            Convert(crosswalk, lageplanObjekt, coordinateConverter, propertyConverter, aimsunFeatures);
        }

        private void Convert(Furt crosswalk,
                             LageplanObjekt layoutplanObject,
                             ICoordinateConverter coordinateConverter,
                             IPropertyConverter<Furt> propertyConverter,
                             List<Feature> aimsunFeatures)
        {
            // A crosswalk without a matching layout plan object is skipped silently, so the output
            // can hold fewer features than there are crosswalks.
            if (crosswalk != null && layoutplanObject != null)
            {
                var featureProperties = propertyConverter.TryConvert(crosswalk);
                // The shape comes from the layout plan object, not from the crosswalk record. The
                // coordinate converter maps it into output coordinates.
                var lineString = new LayoutplanObjectLineStringGeometry(layoutplanObject,
                                                                        coordinateConverter).Positions;
                // The feature id is the layout plan object's ObjektRef.objID, not the crosswalk's
                // ConfigID. ObjektRef is read without a check, so it has to be set on every
                // matched object.
                Convert(layoutplanObject.ObjektRef.objID, aimsunFeatures, featureProperties, lineString);
            }
        }
    }
}
