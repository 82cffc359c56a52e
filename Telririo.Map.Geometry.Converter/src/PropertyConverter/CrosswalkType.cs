/*
 * Crosswalk kinds; the attribute makes Json.NET write them as names, such as "Bicycle", rather
 * than numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Telririo.Map.Geometry.Converter.PropertyConverter
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CrosswalkType
    {
        Pedestrian,
        Bicycle
    }
}
