/*
 * Converts two line segments and a pair of polygon points into a rounded float polyline. The end
 * of the from segment and the start of the to segment are joined by MathUtils.GetCirclePolyline,
 * with the first polygon point as arc center and the second as handle. Cleanup then drops the
 * second or second-to-last point when it does not lie between its neighbours. The remaining
 * vectors are copied as PointF into Positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    internal class CalculatedPositions
    {
        internal CalculatedPositions(Point fromStart, Point fromEnd, Point toStart, Point toEnd, List<Point> polygonPoints)
        {
            // Ten is at least 6, so GetCirclePolyline takes its subdivided branch; counts below 6
            // give only four or five points.
            var subdivisionCount = 10;

            var fromLine = new Line(fromStart.X, fromStart.Y, fromEnd.X, fromEnd.Y);
            var toLine = new Line(toStart.X, toStart.Y, toEnd.X, toEnd.Y);
            // polygonPoints must hold at least two entries: index 0 is the arc center and index 1
            // the handle.
            var center = new Vector(polygonPoints[0].X, polygonPoints[0].Y);
            var handle = new Vector(polygonPoints[1].X, polygonPoints[1].Y);
            var points = MathUtils.GetCirclePolyline(subdivisionCount, fromLine, toLine, center, handle);

            // Cleanup must run before the copy below, because it edits the vector list in place.
            Cleanup(points);

            points.ForEach(position =>
            {
                Positions.Add(new PointF((float) position.X, (float) position.Y));
            });
        }

        /// <summary>
        /// A point is kept only if each neighbour is closer to it than the two outer points are to
        /// each other. For example, with p0=(0,0), p1=(5,0) and p2=(3,0), d01=5 is at least d02=3,
        /// so p1 is removed. Each of the two checks reads three points.
        /// </summary>
        private void Cleanup(List<Vector> polyPoints)
        {
            var v0 = polyPoints[0] - polyPoints[1];
            var d01 = v0.Length;
            var v1 = polyPoints[1] - polyPoints[2];
            var d12 = v1.Length;
            var v2 = polyPoints[0] - polyPoints[2];
            var d02 = v2.Length;
            if (d01 >= d02 || d12 >= d02)
            {
                // p1 entfernen
                polyPoints.RemoveAt(1);
            }

            // This mirrors the first check at the tail, on the list as already shortened by the
            // first removal.
            var v9 = polyPoints[polyPoints.Count - 1] - polyPoints[polyPoints.Count - 2];
            var d910 = v9.Length;
            var v10 = polyPoints[polyPoints.Count - 2] - polyPoints[polyPoints.Count - 3];
            var d1011 = v10.Length;
            var v11 = polyPoints[polyPoints.Count - 1] - polyPoints[polyPoints.Count - 3];
            var d1011_2 = v11.Length;
            if (d910 >= d1011_2 || d1011 >= d1011_2)
            {
                // pn-1 entfernen
                polyPoints.RemoveAt(polyPoints.Count - 2);
            }
        }
        
        public List<PointF> Positions { get; } = new List<PointF>();
    }
}
