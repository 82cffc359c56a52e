/*
 * Mutable 2D segment between two Vector endpoints, used by the geometry math. It provides
 * midpoint, length, reversal, extension along its direction and sideways translation. Vector is
 * used as Vector? elsewhere, so it is a value type, and Begin and End hand out copies.
 */
using System.Diagnostics;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    [DebuggerDisplay("{begin_} -> {end_}")]
    internal class Line
    {
        private Vector begin_;
        private Vector end_;

        internal Line(Vector begin, Vector end)
        {
            begin_ = begin;
            end_ = end;
        }

        internal Line(double x1, double y1, double x2, double y2)
        {
            begin_ = new Vector(x1, y1);
            end_ = new Vector(x2, y2);
        }
        
        internal Vector Begin
        {
            get
            {
                return begin_;
            }
            set
            {
                this.begin_ = value;
            }
        }

        internal Vector End
        {
            get
            {
                return end_;
            }
            set
            {
                this.end_ = value;
            }
        }

        /// <summary>
        /// Steps half the length along the unit direction, which equals the plain midpoint. For
        /// example, (0,0) to (4,0) gives direction (1,0), length 4, result (2,0).
        /// </summary>
        internal Vector Mean
        {
            get
            {
                var dir = end_ - begin_;
                var l = dir.Length;
                dir.Normalize();
                return begin_ + dir * 0.5 * l;
            }
        }

        /// <summary>
        /// Swapping the ends flips the direction, which also swaps the results of the left and
        /// right side tests.
        /// </summary>
        internal void Revert()
        {
            var tmp = begin_;
            begin_ = end_;
            end_ = tmp;
        }

        internal double Length
        {
            get
            {
                return (end_ - begin_).Length;
            }
        }
        
        /// <summary>
        /// End moves forward by back and Begin moves backward by front. The second direction is
        /// taken after End has moved, but it stays on the same line. For example, (0,0)-(2,0) with
        /// Extend(1,3) gives (-1,0)-(5,0).
        /// </summary>
        internal void Extend(double front, double back)
        {
            var dir = end_ - begin_;
            dir.Normalize();
            end_ += dir * back;

            dir = begin_ - end_;
            dir.Normalize();
            begin_ += dir * front;
        }

        /// <summary>
        /// (dir.Y, -dir.X) is the direction turned clockwise, so a positive delta shifts to the
        /// right of travel in a y-up system. For example, (0,0)-(1,0) with delta 2 gives
        /// (0,-2)-(1,-2).
        /// </summary>
        internal void Translate(double delta)
        {
            var dir = end_ - begin_;
            var normal = new Vector(dir.Y, -dir.X);
            normal.Normalize();
            begin_ = begin_ + normal * delta;
            end_ = end_ + normal * delta;
        }
    }
}
