/*
 * Turns one KnotenGv into a ready MapFileExporter. The input model extracts and numbers the
 * elements, and the converter factory wires the geometry converters. The exporter then converts
 * them into a feature collection that each Write call serializes.
 */
using com.telririo.datamodel.ger;

namespace Telririo.Map.Geometry.Converter {
  public class MapGeometryExportFactory {

    public MapFileExporter Exporter { get; }

    /// <summary>
    /// Chains input model, converter factory, converter and exporter; conversion has already run
    /// when the constructor returns.
    /// </summary>
    public MapGeometryExportFactory(KnotenGv basicSupply) {
      MapGeometryInputModel inputModel = new MapGeometryInputModel(basicSupply);
      MapGeometryConverterFactory converterFactory = CreateMapGeometryConverterFactory(inputModel);
      MapGeometryConverter converter = new MapGeometryConverter(converterFactory.ConverterList);
      Exporter = new MapFileExporter(converter);
    }

    private MapGeometryConverterFactory CreateMapGeometryConverterFactory(MapGeometryInputModel model) {
      // Turns holds the flattened section lanes of every turning relation and fills the factory's
      // turningRelationLanes parameter.
      return new MapGeometryConverterFactory(
         model.Layoutplan,
         model.PartialIntersections,
         model.Signalgroups,
         model.Crosswalks,
         model.Turns,
         model.ReferenceLines,
         model.Lanes,
         model.LayoutplanObjects);
    }
  }
}
