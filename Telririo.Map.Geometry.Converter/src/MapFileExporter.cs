/*
 * Writes the features built by a MapGeometryConverter to an indented GeoJSON text file. The
 * constructor runs the conversion once and keeps the result, so every later Write call serializes
 * that same collection. TryWriteJson skips a null object, and it logs and then rethrows any
 * failure from creating or writing the file.
 */
using GeoJSON.Net.Feature;
using log4net;
using Newtonsoft.Json;
using System;
using System.IO;

namespace Telririo.Map.Geometry.Converter {
  public class MapFileExporter {
    private static readonly ILog LOGGER = LogManager.GetLogger(typeof(MapFileExporter).Name);
    private FeatureCollection _output;

    public const string DEFAULT_FILE_NAME = "Geometry";
    public const string DEFAULT_EXTENSION = "geojson";

    public MapFileExporter(MapGeometryConverter converter) {
      // Convert builds a new FeatureCollection even when the converter's own constructor has
      // already built one.
      _output = converter.Convert();
    }

    public void Write(string fullFilePath) {

      TryWriteJson(_output, fullFilePath);
    }

    public void TryWriteJson(object objectToWrite, string path) {
      try {
        if(objectToWrite != null) {
          WriteJson(objectToWrite, path);
        }
      } catch(Exception e) {
        LOGGER.WarnFormat("Exception occured in Exporter {0}. Details {1}", GetType().Name, e.Message);
        throw;
      }
    }

    private void WriteJson(object objectToWrite, string path) {
      using(StreamWriter file = File.CreateText(path)) {
        // Null members are left out of the JSON rather than written as null.
        string json = JsonConvert.SerializeObject(
            objectToWrite,
            formatting: Formatting.Indented,
            settings: new JsonSerializerSettings {
              NullValueHandling = NullValueHandling.Ignore
            }
          );

        file.Write(json);
      }
    }
  }
}
