/*
 * Carries a signal group feature's properties; the constructor presets type to TYPE, while nr
 * starts at 0 and name at null.
 */
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;

namespace Telririo.Map.Geometry.Converter.Output
{
    public class MapSignalgroupProperties : FeatureProperties
    {
        public const string TYPE = "Signalgroup";

        public MapSignalgroupProperties()
        {
            type = TYPE;
        }

        public string type { get; set; }

        public int nr { get; set; }

        public string name { get; set; }
    }
}
