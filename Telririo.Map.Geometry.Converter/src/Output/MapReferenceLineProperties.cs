/*
 * Carries the properties of a reference-line feature, with type preset to the TYPE tag when the
 * object is constructed.
 */
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;
using System.Collections.Generic;

namespace Telririo.Map.Geometry.Converter.Output
{
    public class MapReferenceLineProperties : FeatureProperties
    {
        public const string TYPE = "ReferenceLine";

        /// <summary>
        /// This starts as an empty list, so callers can add entries without a null check unless it
        /// is reassigned.
        /// </summary>
        public List<string> signalization { get; set; } = new List<string>();

        public MapReferenceLineProperties()
        {
            type = TYPE;
        }

        public string type { get; set; }

        public int nr { get; set; }
    }
}
