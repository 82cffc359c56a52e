/*
 * Builds one GeoJSON line feature per turning-relation lane that has a usable reference line. For
 * each lane it picks the first Bezugslinie whose start and target lane references both appear in
 * the lane's start and target lists. It then locates the layout plan objects for those two
 * references and keeps the polygon points that have both coordinates. From the reference line's
 * spline, those points and the two objects it computes positions. The lane's properties and
 * ConfigID go with the positions to an inherited Convert overload that receives the result list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using Point = System.Drawing.Point;
using com.telririo.configfwk.datamodel;
using com.telririo.datamodel.ger;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public class ReferenceLineGeometryConverter : AbstractGeometryConverter
    {
        private readonly ICoordinateConverter _coordinateConverter;
        private readonly IPropertyConverter<FahrstreifenAbb> _propertyConverter;
        private readonly List<FahrstreifenAbb> _turningRelationLanes;
        private readonly List<LageplanObjekt> _layoutplanObjects;
        /// <summary>
        /// Reference lines searched for every turning lane; the search is linear, so the cost grows
        /// with lanes times reference lines.
        /// </summary>
        private List<Bezugslinie> _referenceLines;

        public ReferenceLineGeometryConverter(List<FahrstreifenAbb> turningRelationLanes,
                                              List<Bezugslinie> referenceLines,
                                              List<LageplanObjekt> layoutplanObjects,
                                              ICoordinateConverter coordinateConverter,
                                              IPropertyConverter<FahrstreifenAbb> propertyConverter)
        {
            _coordinateConverter = coordinateConverter;
            _propertyConverter = propertyConverter;
            _turningRelationLanes = turningRelationLanes;
            _referenceLines = referenceLines;
            _layoutplanObjects = layoutplanObjects;
        }

        public override List<Feature> Convert()
        {
            var aimsunFeatures = new List<Feature>();
            // A new list per call keeps runs independent.
            Convert(_turningRelationLanes, _layoutplanObjects,  _coordinateConverter, aimsunFeatures);
            return aimsunFeatures;
        }

        private void Convert(List<FahrstreifenAbb> turningRelationLanes, 
                             List<LageplanObjekt> layoutplanObjects,
                             ICoordinateConverter coordinateConverter,
                             List<Feature> features)
        {
            // The turning-lane list must be non-null here because it is iterated directly.
            turningRelationLanes.ForEach((turningRelationLane) => 
                                            Convert(turningRelationLane, 
                                                     layoutplanObjects, 
                                                     coordinateConverter, 
                                                     features)
                                        );
        }

        private void Convert(FahrstreifenAbb turningRelationLane, 
                             List<LageplanObjekt> layoutplanObjects, 
                             ICoordinateConverter coordinateConverter,
                             List<Feature> aimsunFeatures)
        {
            // Only the first matching reference line is used. For example, a line with
            // StartFsRef.ID A and ZielFsRef.ID B matches a lane whose start list contains A and
            // whose target list contains B. Any later lines that also match are ignored.
            var referenceLine = _referenceLines.FirstOrDefault(rl => FindTurnLane(turningRelationLane, rl));
            // A lane without a matching reference line produces no feature.
            if (referenceLine == null)
            {
                return;
            }
            // Start and target objects are found by comparing ObjektRef.objID with the reference
            // line's lane reference IDs. Null entries and objects without ObjektRef are passed
            // over.
            var layoutplanObjektStart = layoutplanObjects.FirstOrDefault((layoutplanObject)=>layoutplanObject?.ObjektRef != null && layoutplanObject.ObjektRef.objID == referenceLine.StartFsRef?.ID);
            var layoutplanObjektZiel = layoutplanObjects.FirstOrDefault((layoutplanObject)=>layoutplanObject?.ObjektRef != null && layoutplanObject.ObjektRef.objID == referenceLine.ZielFsRef?.ID);

            // A feature needs all three pieces: polygon points and both the start and the target
            // layout plan object.
            if (referenceLine.Polygon?.PolygonPunkte!= null && layoutplanObjektStart != null && layoutplanObjektZiel != null)
            {
                // Polygon points with a missing X or Y are dropped before the geometry is built.
                var referenceLinePolygonPoints = Convert(referenceLine.Polygon?.PolygonPunkte);

                var referenceLineString = new ReferenceLineGeometry(referenceLine.Spline,
                                                                    referenceLinePolygonPoints, 
                                                                    layoutplanObjektStart, 
                                                                    layoutplanObjektZiel, 
                                                                    coordinateConverter).Positions;

                var featureProperties = _propertyConverter.TryConvert(turningRelationLane);
                
                // The feature id is the turning lane's ConfigID, not a layout plan objID as in the
                // lane and leg converters.
                Convert(turningRelationLane.ConfigID, aimsunFeatures, featureProperties, referenceLineString);
            }
        }

        /// <summary>
        /// Match test for a reference line: it requires both lane references and checks them
        /// against the lane's start and target reference lists. A plain Fahrstreifen that is not a
        /// FahrstreifenAbb never matches.
        /// </summary>
        private bool FindTurnLane(Fahrstreifen turn, Bezugslinie referenceLine)
        {
            var turningRelationLane = turn as FahrstreifenAbb;
            if (turningRelationLane == null || referenceLine.StartFsRef == null 
                                            || referenceLine.ZielFsRef == null)
            {
                return false;
            }

            return turningRelationLane.FahrstreifenStartRefList.containsObject(referenceLine.StartFsRef.ID) && turningRelationLane.FahrstreifenZielRefList.containsObject(referenceLine.ZielFsRef.ID);
        }

        /// <summary>
        /// Copies polygon points into System.Drawing points. For example, points (1,2), (3,null)
        /// and (5,6) become [(1,2), (5,6)], keeping the original order.
        /// </summary>
        private List<Point> Convert(GerCoreList<PointInt> polygonPunkte)
        {
            var points = new List<Point>();

            polygonPunkte.ForEach(point =>
                                  {
                                          if(point.X.HasValue && point.Y.HasValue)
                                          {
                                              points.Add(new Point(point.X.Value, point.Y.Value));
                                          }
                                  });

            return points;
        }
    }
}
