/*
 * Builds crosswalk feature properties from a Furt by copying its number and name. Each referenced
 * signal group is looked up by ConfigID in the list given to the constructor. A group that is
 * found adds its ID to signalization and a derived kind, and those kinds then decide
 * crosswalkType. References with no matching signal group are skipped.
 */
using com.telririo.configfwk.datamodel;
using com.telririo.datamodel.ger;
using Telririo.Map.Geometry.Converter.Output;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;
using System.Collections.Generic;
using System.Linq;

namespace Telririo.Map.Geometry.Converter.PropertyConverter {
  public class MapCrosswalkPropertyConverter : IPropertyConverter<Furt> {
    private readonly List<Signalgruppe> _signalgroups;

    public MapCrosswalkPropertyConverter(List<Signalgruppe> signalgroups) {
      _signalgroups = signalgroups;
    }

    public FeatureProperties TryConvert(Furt crosswalk) {
      MapCrosswalkProperties properties = new MapCrosswalkProperties();

      properties.nr = crosswalk.Nr;
      properties.name = crosswalk.Name;

      Convert(crosswalk, _signalgroups, properties);

      return properties;
    }

    private void Convert(Furt crosswalk, List<Signalgruppe> signalgroups, MapCrosswalkProperties properties) {
      List<CrosswalkType> crosswalkTypes = new List<CrosswalkType>();

      crosswalk.SignalgruppenRefList.ForEach(signalgroupRef => {
        Convert(signalgroupRef.ID, signalgroups, crosswalkTypes, properties);
      });

      Convert(crosswalkTypes, properties);
    }

    private void Convert(string signalgroupId, List<Signalgruppe> signalgroups, List<CrosswalkType> crosswalkTypes, MapCrosswalkProperties properties) {
      // Only the first signal group with this ConfigID is used, so duplicates in the list are
      // ignored.
      Signalgruppe signalgroup = signalgroups.FirstOrDefault(sg => sg.ConfigID == signalgroupId);

      if(signalgroup != null) {
        CrosswalkType crosswalkType = Convert(signalgroup?.SgTyp);
        crosswalkTypes.Add(crosswalkType);
        properties.signalization.Add(signalgroup.ConfigID);
      }
    }

    private void Convert(List<CrosswalkType> crosswalkTypes, MapCrosswalkProperties properties) {
      // Pedestrian wins whenever any referenced group maps to it; otherwise the first kind found
      // is taken. For example, groups of types RF and PUFUE give Pedestrian, while RF alone gives
      // Bicycle. With no matched group, crosswalkType keeps its default value.
      if(crosswalkTypes.Contains(CrosswalkType.Pedestrian)) {
        properties.crosswalkType = CrosswalkType.Pedestrian;
      } else if(crosswalkTypes.Any()) {
        properties.crosswalkType = crosswalkTypes.FirstOrDefault();
      }
    }

    /// <summary>
    /// Only RF maps to Bicycle; every other type falls to Pedestrian, including a null one.
    /// </summary>
    private CrosswalkType Convert(SignalgruppenTyp? signalgroupType) {
      switch(signalgroupType) {
        case SignalgruppenTyp.PEDFORT:
          return CrosswalkType.Pedestrian;
        case SignalgruppenTyp.PUFUE:
          return CrosswalkType.Pedestrian;
        case SignalgruppenTyp.PUFLA:
          return CrosswalkType.Pedestrian;
        case SignalgruppenTyp.RF:
          return CrosswalkType.Bicycle;
        default:
          return CrosswalkType.Pedestrian;
      }
    }
  }
}
