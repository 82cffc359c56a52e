// Stand-in for the GeoJSON.Net package, which no registry here serves: only the feature members
// this project calls, written by Newtonsoft.Json as RFC 7946 GeoJSON.
using System.Collections.Generic;
using GeoJSON.Net.Geometry;
using Newtonsoft.Json;

namespace GeoJSON.Net.Feature
{
    public class Feature
    {
        public Feature(IGeometryObject geometry, object properties, string id)
        {
            Geometry = geometry;
            Properties = properties;
            Id = id;
        }

        [JsonProperty("type")]
        public string Type => "Feature";

        [JsonProperty("id")]
        public string Id { get; }

        [JsonProperty("geometry", NullValueHandling = NullValueHandling.Include)]
        public IGeometryObject Geometry { get; }

        [JsonProperty("properties", NullValueHandling = NullValueHandling.Include)]
        public object Properties { get; }
    }

    public class FeatureCollection
    {
        [JsonProperty("type")]
        public string Type => "FeatureCollection";

        [JsonProperty("features")]
        public List<Feature> Features { get; } = new List<Feature>();
    }
}
