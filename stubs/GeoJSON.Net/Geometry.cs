// Stand-in for the GeoJSON.Net package, which no registry here serves: only the geometry members
// this project calls, written by Newtonsoft.Json as RFC 7946 GeoJSON.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace GeoJSON.Net.Geometry
{
    /// <summary>
    /// A geometry a feature can carry.
    /// </summary>
    public interface IGeometryObject
    {
        string Type { get; }
    }

    /// <summary>
    /// A geographic position; GeoJSON writes it as [longitude, latitude].
    /// </summary>
    [JsonConverter(typeof(PositionConverter))]
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    internal class PositionConverter : JsonConverter<Position>
    {
        public override bool CanRead => false;

        public override void WriteJson(JsonWriter writer, Position value, JsonSerializer serializer)
        {
            writer.WriteStartArray();
            writer.WriteValue(value.Longitude);
            writer.WriteValue(value.Latitude);
            writer.WriteEndArray();
        }

        public override Position ReadJson(JsonReader reader, Type objectType, Position existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    public class Point : IGeometryObject
    {
        public Point(Position coordinates)
        {
            Coordinates = coordinates;
        }

        [JsonProperty("type")]
        public string Type => "Point";

        [JsonProperty("coordinates")]
        public Position Coordinates { get; }
    }

    public class LineString : IGeometryObject
    {
        public LineString(IEnumerable<Position> coordinates)
        {
            Coordinates = coordinates.ToList();
        }

        [JsonProperty("type")]
        public string Type => "LineString";

        [JsonProperty("coordinates")]
        public List<Position> Coordinates { get; }
    }
}
