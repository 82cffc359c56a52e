/*
 * Plane geometry helpers on Vector and Line: angles, side tests, point-to-line distances, and
 * line-line and line-circle intersection. GetCirclePolyline combines them to replace the corner
 * where two lines meet with points on a circle around a given center. The * operator between two
 * Vectors is used as the dot product throughout.
 */
using System;
using System.Collections.Generic;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    internal class MathUtils
    {
        /// <summary>
        /// Returns the unsigned angle from 0 to 180 degrees, scaling radians by 180/π. For example,
        /// (1,0) and (0,1) have dot product 0, acos gives π/2, and the result is 90.
        /// </summary>
        internal static double GetAngle(Vector lhs, Vector rhs)
        {
            return Math.Acos(lhs * rhs / (lhs.Length * rhs.Length)) * 57.29577951308232;
        }

        /// <summary>
        /// (-dir.Y, dir.X) is the direction turned counterclockwise. A positive dot product puts pt
        /// on that side, and points exactly on the line are neither left nor right. For example,
        /// for line (0,0)-(1,0) and pt (0,1), the dot product is 1, so the point is left.
        /// </summary>
        internal static bool IsLeftOfLine(Line line, Vector pt)
        {
            var vpt = pt - line.Begin;
            var dir = line.End - line.Begin;
            return new Vector(-dir.Y, dir.X) * vpt > 0.0;
        }

        internal static bool IsRightOfLine(Line line, Vector pt)
        {
            var vpt = pt - line.Begin;
            var dir = line.End - line.Begin;
            return new Vector(-dir.Y, dir.X) * vpt < 0.0;
        }

        /// <summary>
        /// Removes vpt's projection onto dir, leaving the perpendicular distance to the infinite
        /// line. A degenerate line gives the distance to Begin. For example, line (0,0)-(2,0) and
        /// pt (1,3) leave (0,3), so the distance is 3.
        /// </summary>
        internal static double Distance(Line line, Vector pt)
        {
            var vpt = pt - line.Begin;
            var dir = line.End - line.Begin;
            if (line.Begin.Equals(line.End))
            {
                return vpt.Length;
            }
            else
            {
                return (vpt - dir * ((dir * vpt) / (dir * dir))).Length;
            }
        }

        /// <summary>
        /// This works like the two-argument overload. With onlyInterval set, it returns NaN when
        /// the perpendicular foot falls outside the segment.
        /// </summary>
        internal static double Distance(Line line, Vector pt, bool onlyInterval)
        {
            var vpt = pt - line.Begin;
            var dir = line.End - line.Begin;
            if (line.Begin.Equals(line.End))
            {
                return vpt.Length;
            }

            var pt0 = vpt - dir * ((dir * vpt) / (dir * dir));
            var result = pt0.Length;

            if (onlyInterval)
            {
                // Signed length of the projection onto dir: NaN marks a foot before Begin
                // (negative) or beyond End.
                var length = (dir * vpt) / dir.Length;
                if (length < 0 || dir.Length < length)
                {
                    return double.NaN;
                }
            }

            return result;
        }

        /// <summary>
        /// Intersects the infinite lines through both segments and returns null only when the
        /// determinant d is exactly zero, meaning parallel or coincident lines. For example,
        /// (0,0)-(2,2) and (0,2)-(2,0) give d=-8 and uA=0.5; stepping from line1.End (2,2) halfway
        /// back toward Begin lands on (1,1).
        /// </summary>
        internal static Vector? GetIntersection(Line line1, Line line2)
        {
            var Vx2 = line1.End.X;
            var Vy2 = line1.End.Y;
            var Vx1 = line1.Begin.X;
            var Vy1 = line1.Begin.Y;
            var Ux2 = line2.End.X;
            var Uy2 = line2.End.Y;
            var Ux1 = line2.Begin.X;
            var Uy1 = line2.Begin.Y;

            var d = (Uy1 - Uy2) * (Vx1 - Vx2) - (Ux1 - Ux2) * (Vy1 - Vy2);
            if (d != 0.0)
            {
                var uA = ((Ux1 - Ux2) * (Vy2 - Uy2) - (Uy1 - Uy2) * (Vx2 - Ux2)) / d;

                return new Vector(Vx2 + uA * (Vx1 - Vx2), Vy2 + uA * (Vy1 - Vy2));
            }
            return null;
        }

        /// <summary>
        /// Solves A·u²+B·u+C=0 for P = to + u·(from - to) on the circle around mid. sign true takes
        /// the larger root. A tangent gives its single root, and a miss gives u=0, which returns to
        /// itself. u is not limited to 0..1. For example, from (0,0), to (4,0), mid (0,0), radius 2
        /// give u=0.5 or u=1.5. sign false yields (2,0).
        /// </summary>
        private static Vector IntersectLineWithCircle(Vector from, Vector to, Vector mid, double radius, bool sign)
        {
            var mx = mid.X;
            var my = mid.Y;
            var p1x = to.X;
            var p1y = to.Y;
            var p2x = from.X;
            var p2y = from.Y;

            var A = ((p2x - p1x) * (p2x - p1x) + (p2y - p1y) * (p2y - p1y));
            var B = 2 * ((p2x - p1x) * (p1x - mx) + (p2y - p1y) * (p1y - my));
            var C = mx * mx + my * my + p1x * p1x + p1y * p1y - 2 * (mx * p1x + my * p1y) - radius * radius;
            var disc = (B * B) - (4 * A * C);

            double uline;
            if (disc == 0)
            {
                uline = -B / (2 * A);
            }
            else if (disc > 0)
            {
                if (sign)
                {
                    uline = (-B + Math.Sqrt(disc)) / (2 * A);
                } 
                else
                {
                    uline = (-B - Math.Sqrt(disc)) / (2 * A);
                }
            }
            else
            {
                uline = 0.0;
            }
            return new Vector(p1x + uline * (p2x - p1x), p1y + uline * (p2y - p1y));
        }

        /// <summary>
        /// Path from fromLine.End through an arc around center to toLine.Begin. Parallel lines
        /// have no intersection to round, and the path runs straight through their ends' midpoint.
        /// </summary>
        internal static List<Vector> GetCirclePolyline(int pointsCount, Line fromLine, Line toLine, Vector center, Vector handle)
        {
            var intersection = GetIntersection(fromLine, toLine);
            if (intersection == null)
            {
                return new List<Vector> { fromLine.End, (fromLine.End + toLine.Begin) * 0.5, toLine.Begin };
            }

            var i = intersection.Value;
            var a1 = fromLine.End;
            var a2 = toLine.Begin;

            // These are distances to the infinite lines through each leg. Adding 10 to the larger
            // one makes the circle wider than both distances, so it cuts both lines and the
            // discriminant is positive.
            var d1 = Distance(new Line(a1, i), center);
            var d2 = Distance(new Line(i, a2), center);

            var d0 = Math.Max(d1, d2) + 10;

            // The larger root is measured from i toward a1 for p1, and from a2 toward i for p2.
            var p1 = IntersectLineWithCircle(a1, i, center, d0, true);
            var p2 = IntersectLineWithCircle(i, a2, center, d0, true);

            var points = new List<Vector>();

            // Small counts give a1, p1, p2 and a2. Exactly 5 adds the chord midpoint between p1
            // and p2, which is not on the arc.
            if (pointsCount < 6)
            {
                points.Add(a1);
                points.Add(p1);
                if (pointsCount == 5)
                {
                    points.Add(new Vector((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2));
                }

                points.Add(p2);
                points.Add(a2);
                return points;
            }

            points.Clear();
            var fromLineLength = (p1 - a1).Length;
            var radialLineLength = (p2 - p1).Length;
            var toLineLength = (a2 - p2).Length;
            points.Add(a1);
            // index counts the points added so far and becomes the first slot for arc points.
            long index = 1;
            long radialLineStartIndex = 0;
            // If the leg to a2 is more than half the chord p1-p2, one slot is reserved for its
            // midpoint, so the arc stops one slot earlier.
            if (toLineLength * 2 > radialLineLength)
            {
                radialLineStartIndex = pointsCount - 3;
            }
            else
            {
                radialLineStartIndex = pointsCount - 2;
            }

            if (fromLineLength * 2 > radialLineLength)
            {
                // A circle of half the leg length around a1, with the smaller root, yields the
                // midpoint of a1-p1.
                var ap = IntersectLineWithCircle(a1, p1, a1, fromLineLength / 2, false);
                points.Add(ap);
                index++;
            }

            points.Add(p1);
            index++;
            // Each rp sits at fraction (ri-index+1)/(radialLineStartIndex-index+1) along the
            // chord, and is then pushed from center onto the circle on its own side. With 10
            // points and both midpoints, index is 3 and the end is 7, giving four arc points at
            // 1/5 to 4/5 and ten points in all.
            for (var ri = index; ri < radialLineStartIndex; ++ri)
            {
                var rp = IntersectLineWithCircle(p1, p2, p1, (radialLineLength * (ri - index + 1)) / (radialLineStartIndex - index + 1), false);
                rp = IntersectLineWithCircle(center, rp, center, d0, false);
                points.Add(rp);
            }

            // This branch matches the earlier reservation, so its extra leg midpoint fills the
            // slot kept for it.
            if (radialLineStartIndex == pointsCount - 3)
            {
                points.Add(p2);
                var ai = IntersectLineWithCircle(a2, p2, a2, toLineLength / 2, false);
                points.Add(ai);
                points.Add(a2);
            }
            else
            {
                points.Add(p2);
                points.Add(a2);
            }

            return points;
        }
    }
}
