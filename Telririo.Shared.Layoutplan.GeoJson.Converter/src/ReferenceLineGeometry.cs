/*
 * Builds a GeoJSON LineString for a reference line by picking one source of plan points and
 * sending each point through the inherited coordinate converter. The constructor computes the list
 * at once, so Positions is set when construction ends. A null or empty polygon selects the four
 * end points of the two objects. Otherwise the spline flag chooses between the polygon points as
 * given and the points from CalculatedReferenceLinePositions. The output keeps the order of its
 * source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using com.telririo.datamodel.ger;
using GeoJSON.Net.Geometry;
using Point = System.Drawing.Point;
using Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    /// <summary>
    /// Reference line between two plan objects: from their end points, from the given polygon, or
    /// from a computed arc.
    /// </summary>
    internal class ReferenceLineGeometry : LayoutplanObjectGeometry
    {
        /// <summary>
        /// Filled by the constructor; the public setter lets callers replace it later.
        /// </summary>
        public LineString Positions { get; set; }
        internal ReferenceLineGeometry(bool spline, List<Point> polygonPoints, LageplanObjekt from, LageplanObjekt to, ICoordinateConverter coordinateConverter)
            : base(coordinateConverter)
        {
            var positions = GetPositions(spline, polygonPoints, from, to);
            // GeoJSON.Net's LineString refuses fewer than two positions, so a one-point polygon
            // without spline makes the constructor throw.
            Positions = new LineString(positions);
        }
        
        private List<Position> GetPositions(bool spline, List<Point> polygonPoints, LageplanObjekt from, LageplanObjekt to)
        {
            var positions = new List<Position>();
            // With no polygon the line runs Anfang and Ende of from, then of to. All four need X
            // and Y set.
            if (!HasPoints(polygonPoints))
            {
                GetPositionFromStartEnd(from, to, positions);
            }
            else
            {
                GetPositionsFromPolygon(spline, polygonPoints, from, to, positions);
            }
            
            return positions;
        }
        private bool HasPoints(List<Point> polygonPoints)
        {
            // An empty list counts the same as null, so it falls back to the objects' end points.
            return polygonPoints != null && polygonPoints.Any();
        }

        private void GetPositionsFromPolygon(bool spline, List<Point> polygonPoints, LageplanObjekt from, LageplanObjekt to, List<Position> positions)
        {
            // Spline mode needs at least two polygon points, the centre and a handle, and the end
            // points of both objects.
            if (spline)
            {
                // The early return keeps the polygon points themselves out of the result in spline
                // mode.
                GetCalculatedPositions(polygonPoints, from, to, positions);
                return;
            }
            if (!spline)
            {
                GetCoordinatePositions(polygonPoints, positions);
            }
        }

        private void GetPositionFromStartEnd(LageplanObjekt from, LageplanObjekt to, List<Position> positions)
        {
            // The order is from.Anfang, from.Ende, to.Anfang, to.Ende, so the line crosses from
            // first and then jumps to to.
            positions.Add(GetCoordinatePosition(new PointF(from.Anfang.X.Value, from.Anfang.Y.Value)));
            positions.Add(GetCoordinatePosition(new PointF(from.Ende.X.Value, from.Ende.Y.Value)));
            positions.Add(GetCoordinatePosition(new PointF(to.Anfang.X.Value, to.Anfang.Y.Value)));
            positions.Add(GetCoordinatePosition(new PointF(to.Ende.X.Value, to.Ende.Y.Value)));
        }

        private void GetCoordinatePositions(List<Point> polygonPoints, List<Position> positions)
        {
            if (polygonPoints == null)
            {
                return;
            }
            
            foreach (var point in polygonPoints)
            {
                // Integer plan coordinates widen to float; e.g. (120, 45) becomes (120f, 45f)
                // before conversion.
                var position = GetCoordinatePosition(new PointF(point.X, point.Y));
                if (position != null)
                {
                    positions.Add(position);
                }
            }
        }

        private void GetCalculatedPositions(List<Point> polygonPoints, LageplanObjekt from, LageplanObjekt to, List<Position> positions)
        {            
            if (polygonPoints == null)
            {
                return;
            }
            
            // Only the computed points reach the output; polygonPoints serve only as input to the
            // calculation.
            var calculatedPolygonPoints = new CalculatedReferenceLinePositions(polygonPoints, from, to).Positions;
            
            foreach (var point in calculatedPolygonPoints)
            {
                var position = GetCoordinatePosition(point);
                positions.Add(position);
            }
        }
        
    }
}
