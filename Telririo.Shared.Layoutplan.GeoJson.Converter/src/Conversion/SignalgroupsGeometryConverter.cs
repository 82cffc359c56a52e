/*
 * Emits GeoJSON point features for signal groups that have a layout plan object matching their
 * ConfigID. Convert() creates a fresh list and iterates the signal groups. For each one it
 * resolves the LageplanObjekt through the inherited lookup and derives a point from it with the
 * coordinate converter. It then passes the object, the properties and the point to an inherited
 * Convert overload along with the list.
 */
using System.Collections.Generic;
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class SignalgroupsGeometryConverter : AbstractGeometryConverter
    {
        /// <summary>
        /// Source signal groups; a null list leads to an empty result.
        /// </summary>
        private readonly List<Signalgruppe> _signalgroups;
        private readonly List<LageplanObjekt> _layoutplanObjects;
        private readonly ICoordinateConverter _coordinateConverter;
        private readonly IPropertyConverter<Signalgruppe> _propertyConverter;

        public SignalgroupsGeometryConverter(List<Signalgruppe> signalgroups,
                                             List<LageplanObjekt> layoutplanObjects,
                                             ICoordinateConverter coordinateConverter,
                                             IPropertyConverter<Signalgruppe> propertyConverter)
        {
            _signalgroups = signalgroups;
            _layoutplanObjects = layoutplanObjects;
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
        }

        public override List<Feature> Convert()
        {
            var aimsunFeatures = new List<Feature>();
            // Each call returns a separate list, so earlier results are not reused.
            Convert(_signalgroups, _layoutplanObjects, _coordinateConverter, aimsunFeatures);
            return aimsunFeatures;
        }

        private void Convert(List<Signalgruppe> signalgroups,
                             List<LageplanObjekt> layoutplanObjects, 
                             ICoordinateConverter coordinateConverter,
                             List<Feature> features)
        {
            signalgroups?
                .ForEach(signalgroup => Convert(signalgroup, layoutplanObjects, coordinateConverter, features));
        }

        private void Convert(Signalgruppe signalgroup,
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {
            var signalgroupConfigId = signalgroup.ConfigID;
            // The lookup key is the signal group's ConfigID alone; a missing match arrives in the
            // next overload as null.
            var lageplanObjekt = Convert(layoutplanObjects, signalgroupConfigId);

            Convert(signalgroup, lageplanObjekt, coordinateConverter, aimsunFeatures);
        }

        private void Convert(Signalgruppe signalgroup,
                             LageplanObjekt layoutplanObject,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {

            // A signal group without a matching layout plan object is skipped without any report.
            if (signalgroup != null && layoutplanObject != null)
            {
                var featureProperties = _propertyConverter.TryConvert(signalgroup);
                var point = new LayoutplanObjectPointGeometry(layoutplanObject, coordinateConverter).Point;
                // The whole layout plan object goes to the point overload rather than an objID,
                // leaving the choice of feature identity to that overload.
                Convert(layoutplanObject, aimsunFeatures, featureProperties, point);
            }
        }
    }
}
