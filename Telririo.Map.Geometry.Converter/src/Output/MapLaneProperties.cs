/*
 * GeoJSON properties for a lane feature: its number and name, plus the IDs of turning-relation
 * lanes that start from it (connectsTo) or end in it (connectsFrom). The constructor sets type to
 * "Lane".
 */
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;
using System;
using System.Collections.Generic;

namespace Telririo.Map.Geometry.Converter.Output {
  [Serializable]
  public class MapLaneProperties : FeatureProperties {
    public const string TYPE = "Lane";

    public List<string> connectsFrom { get; set; } = new List<string>();

    public List<string> connectsTo { get; set; } = new List<string>();

    public MapLaneProperties() {
      type = TYPE;
    }

    public string type { get; set; }

    public int nr { get; set; }

    public string name { get; set; }
  }
}
