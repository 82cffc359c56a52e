/*
 * Builds the four geometry converters that produce map features for signal groups, lanes,
 * crosswalks and reference lines. All four share one preprocessed layout-plan object list and one
 * coordinate converter. The layout plan decides the coordinate converter's kind, and the converter
 * is built from the partial intersections. The order of ConverterList sets the order of features
 * in the output collection.
 */
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;
using Telririo.Shared.Layoutplan.GeoJson.Converter;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion;
using Telririo.Map.Geometry.Converter.PropertyConverter;
using System;
using System.Collections.Generic;

namespace Telririo.Map.Geometry.Converter {
  public class MapGeometryConverterFactory {
    public List<AbstractGeometryConverter> ConverterList { get; set; }

    public MapGeometryConverterFactory(Lageplan layoutplan, List<Teilknoten> partialIntersections, List<Signalgruppe> signalgroups, List<Furt> crosswalks, List<FahrstreifenAbb> turningRelationLanes, List<Bezugslinie> referenceLines, List<Fahrstreifen> lanes, List<LageplanObjekt> layoutplanObjects) {
      // The parameter is replaced by the preprocessed list, so every converter below receives that
      // list and not the caller's.
      layoutplanObjects = new LayoutplanObjectsPreprocessing(layoutplanObjects).LayoutplanObjects;
      var converterType = new ConverterTypeRetrieval(layoutplan).ConverterType;
      ICoordinateConverter coordinateConverter = new CoordinateConverterFactory(partialIntersections, layoutplan, converterType).CoordinateConverter;

      // Turning-relation lanes serve two roles: the lane property converter reads them to fill
      // lane connections, and the reference-line converter takes them as its first argument, with
      // a property converter typed on them.
      ConverterList = new List<AbstractGeometryConverter>
      {
        new SignalgroupsGeometryConverter(signalgroups, layoutplanObjects, coordinateConverter, new MapSignalgroupPropertyConverter()),

        new LanesGeometryConverter(lanes, layoutplanObjects, coordinateConverter, new MapLanesPropertyConverter(turningRelationLanes)),

        new CrosswalksGeometryConverter(crosswalks, layoutplanObjects, coordinateConverter, new MapCrosswalkPropertyConverter(signalgroups)),

        new ReferenceLineGeometryConverter(turningRelationLanes, referenceLines, layoutplanObjects, coordinateConverter, new MapReferenceLinePropertyConverter() )
      };
    }
  }
}
