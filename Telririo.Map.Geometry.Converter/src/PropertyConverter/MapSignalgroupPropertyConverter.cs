/*
 * Maps a signal group to feature properties that hold only its number and name; unlike the other
 * property converters, it looks up no related objects.
 */
using com.telririo.datamodel.ger;
using Telririo.Map.Geometry.Converter.Output;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;

namespace Telririo.Map.Geometry.Converter.PropertyConverter {
  public class MapSignalgroupPropertyConverter : IPropertyConverter<Signalgruppe> {
    public FeatureProperties TryConvert(Signalgruppe signalgroup) {
      return new MapSignalgroupProperties {
        nr = signalgroup.Nr,
        name = signalgroup.Name
      };
    }
  }
}
