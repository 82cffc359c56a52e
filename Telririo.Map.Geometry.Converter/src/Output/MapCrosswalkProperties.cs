/*
 * GeoJSON properties for a crosswalk feature: its number, name and kind, plus the IDs of the
 * signal groups that control it. The constructor sets type to "Crosswalk", and signalization
 * starts empty so converters can append to it.
 */
using Telririo.Map.Geometry.Converter.PropertyConverter;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;
using System.Collections.Generic;

namespace Telririo.Map.Geometry.Converter.Output {
  public class MapCrosswalkProperties : FeatureProperties {
    public const string TYPE = "Crosswalk";

    public List<string> signalization { get; set; } = new List<string>();

    public MapCrosswalkProperties() {
      type = TYPE;
    }

    public string type { get; set; }

    public int nr { get; set; }

    public string name { get; set; }

    public CrosswalkType crosswalkType { get; set; }
  }
}
