/*
 * Builds reference-line feature properties from a turning-relation lane. It copies the lane's
 * number and adds, in list order, the objID of each signal group the lane references to
 * signalization.
 */
using com.telririo.datamodel.ger;
using Telririo.Map.Geometry.Converter.Output;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;

namespace Telririo.Map.Geometry.Converter.PropertyConverter {
  public class MapReferenceLinePropertyConverter : IPropertyConverter<FahrstreifenAbb> {

    public FeatureProperties TryConvert(FahrstreifenAbb turningRelationLane) {
      MapReferenceLineProperties properties = new MapReferenceLineProperties {
        nr = turningRelationLane.Nr,
      };

      Convert(turningRelationLane, properties);

      return properties;
    }

    private void Convert(FahrstreifenAbb turningRelationLane, MapReferenceLineProperties properties) {
      // Duplicate references are kept, so the same ID can appear more than once.
      foreach(var signalgroup in turningRelationLane.SignalgruppenRefList) {
        properties.signalization.Add(signalgroup.SignalgruppeRef.objID);
      }
    }
  }
}
