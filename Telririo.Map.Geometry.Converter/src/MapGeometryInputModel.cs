/*
 * Flattens a KnotenGv into the separate lists that the geometry converter factory takes.
 * Turning-relation lanes come from every section of every turning relation. Lanes come only from
 * the sections that touch the intersection. Once the lists are collected, lanes, crosswalks and
 * turns share one running number sequence.
 */
using com.telririo.datamodel.ger;

using System.Collections.Generic;
using System.Linq;

namespace Telririo.Map.Geometry.Converter {
  public class MapGeometryInputModel {


    public Lageplan Layoutplan { get; set; }

    public List<Bezugslinie> ReferenceLines { get; set; }

    public List<Fahrstreifen> Lanes { get; set; }

    public List<Signalgruppe> Signalgroups { get; set; }

    public List<Furt> Crosswalks { get; set; }

    public List<FahrstreifenAbb> Turns { get; set; }

    public List<LageplanObjekt> LayoutplanObjects { get; set; }

    public List<Teilknoten> PartialIntersections { get; set; }

    public MapGeometryInputModel(KnotenGv basicSupply) {
      LayoutplanObjects = basicSupply?.Lageplan.ObjektLageList?.ToList();
      Layoutplan = basicSupply?.Lageplan;
      PartialIntersections = basicSupply?.TeilknotenList?.ToList();
      Signalgroups = basicSupply?.SignalgruppeList?.ToList();
      Crosswalks = basicSupply?.FurtList?.ToList();
      // Each turning relation is flattened over all of its sections into those sections'
      // turning-relation lanes.
      Turns = basicSupply?.AbbiegebeziehungList?.SelectMany(turn => turn.AbschnittList.SelectMany(abs => abs.FahrstreifenList)).ToList();
      ReferenceLines = basicSupply?.BezugslinieList?.ToList();
      Lanes = new List<Fahrstreifen>();
      // Only the last section of each approach and the first section of each exit contribute
      // lanes, which are the sections touching the intersection; one without sections adds none.
      basicSupply?.ZufahrtList.ForEach(approach => {
        Lanes.AddRange(approach?.AbschnittList?.LastOrDefault()?.getFahrstreifenList().ToList() ?? new List<Fahrstreifen>());
      });
      basicSupply?.AusfahrtList.ForEach(exit => {
        Lanes.AddRange(exit?.AbschnittList?.FirstOrDefault()?.getFahrstreifenList().ToList() ?? new List<Fahrstreifen>());
      });

      SetUniqueNumbersAsDefinedInStandard();
    }

    private void SetUniqueNumbersAsDefinedInStandard() {
      // With 3 lanes, 2 crosswalks and 4 turns, lanes get 1 to 3, crosswalks 4 and 5, and turns 6
      // to 9, so no two of these objects share a number. The numbers are written onto the model
      // objects themselves and overwrite any Nr they had.
      int lastNumber = 1;
      Lanes.ForEach(lane => lane.Nr = lastNumber++);
      Crosswalks.ForEach(crosswalk => crosswalk.Nr = lastNumber++);
      Turns.ForEach(turn => turn.Nr = lastNumber++);
    }
  }
}
