/*
 * Builds lane feature properties: the number and name come from the lane, and the connections come
 * from scanning every turning-relation lane given to the constructor. A turning-relation lane
 * whose start references include this lane's ConfigID is added to connectsTo. One whose target
 * references include it is added to connectsFrom.
 */
using com.telririo.datamodel.ger;
using Telririo.Map.Geometry.Converter.Output;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;
using System.Collections.Generic;
using System.Linq;

namespace Telririo.Map.Geometry.Converter.PropertyConverter {
  public class MapLanesPropertyConverter : IPropertyConverter<Fahrstreifen> {
    private readonly List<FahrstreifenAbb> _turningRelations;

    public MapLanesPropertyConverter(List<FahrstreifenAbb> turningRelations) {
      _turningRelations = turningRelations;
    }

    public FeatureProperties TryConvert(Fahrstreifen lane) {
      MapLaneProperties properties = new MapLaneProperties {
        nr   = lane.Nr,
        name = lane.Name
      };

      Convert(_turningRelations, lane, properties);

      return properties;
    }

    private void Convert(List<FahrstreifenAbb> referenceLineConnections, Fahrstreifen lane, MapLaneProperties properties) {
      // Both filters scan the whole list once per lane, so the cost grows with lanes times turning
      // relations. A turning relation that lists the lane both as a start and as a target appears
      // in both lists.
      IList<FahrstreifenAbb> startReferenceLines = referenceLineConnections.Where(connection => FindStartTurnLane(connection, lane.ConfigID)).ToList();
      IList<FahrstreifenAbb> endReferenceLines = referenceLineConnections.Where(connection => FindExitTurnLane(connection, lane.ConfigID)).ToList();

      if(startReferenceLines.Any()) {
        foreach(var startReferenceLine in startReferenceLines) {
          // A turning relation without a ConfigID can still match, but it is not recorded.
          if(!string.IsNullOrEmpty(startReferenceLine.ConfigID)) {
            properties.connectsTo.Add(startReferenceLine.ConfigID);
          }
        }
      }

      if(endReferenceLines.Any()) {
        foreach(var endReferenceLine in endReferenceLines) {
          if(!string.IsNullOrEmpty(endReferenceLine.ConfigID)) {
            properties.connectsFrom.Add(endReferenceLine.ConfigID);
          }
        }
      }
    }

    private bool FindExitTurnLane(Fahrstreifen turn, string id) {
      // A null entry or a null target list counts as no match, so such a relation is never
      // connected.
      if(!(turn is FahrstreifenAbb relationConnection) || relationConnection.FahrstreifenZielRefList == null) {
        return false;
      }

      return relationConnection.FahrstreifenZielRefList.containsObject(id);
    }

    private bool FindStartTurnLane(Fahrstreifen turn, string id) {
      if(!(turn is FahrstreifenAbb relationConnection) || relationConnection.FahrstreifenStartRefList == null) {
        return false;
      }

      return relationConnection.FahrstreifenStartRefList.containsObject(id);
    }
  }
}
