/*
 * Merges the features of several geometry converters into one FeatureCollection, in list order.
 * The constructor converts at once only when the list has at least one converter; otherwise
 * FeatureCollection stays null until Convert is called. Each Convert call replaces the property
 * with a fresh collection rather than appending to the old one.
 */
using GeoJSON.Net.Feature;
using log4net;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telririo.Map.Geometry.Converter {
  public class MapGeometryConverter {
    private readonly List<AbstractGeometryConverter> _converterList;

    public FeatureCollection FeatureCollection { get; set; }

    public MapGeometryConverter(List<AbstractGeometryConverter> converterList) {
      _converterList = converterList;
      if(CheckPrecondition()) {
        FeatureCollection = Convert();
      }
    }

    internal bool CheckPrecondition() {
      return _converterList.Any();
    }

    internal FeatureCollection Convert() {
      FeatureCollection = new FeatureCollection();
      _converterList.ForEach(converter => {
        FeatureCollection.Features.AddRange(converter.Convert());
      }
      );
      return FeatureCollection;
    }
  }
}
