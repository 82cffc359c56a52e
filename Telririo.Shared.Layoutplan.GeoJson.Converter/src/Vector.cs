/*
 * A mutable 2D value type with double coordinates, used for the line, distance and arc math of the
 * converter. Every operator builds a new vector, while the X and Y setters and Normalize change
 * the instance in place, which on a struct affects only that copy.
 */
using System;
using System.Diagnostics;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    using System.Drawing;

    /// <summary>
    /// Plain 2D double vector; * between two vectors is the dot product.
    /// </summary>
    [DebuggerDisplay("({x_}, {y_})")]
    internal struct Vector
    {
        private double x_;
        private double y_;

        internal Vector(double x, double y)
        {
            this.x_ = x;
            this.y_ = y;
        }

        /// <summary>
        /// Same as default(Vector), the origin (0, 0).
        /// </summary>
        internal static Vector Empty()
        {
            return new Vector(0.0, 0.0);
        }

        internal double Y
        {
            get
            {
                return this.y_;
            }
            set
            {
                this.y_ = value;
            }
        }

        internal double X
        {
            get
            {
                return this.x_;
            }
            set
            {
                this.x_ = value;
            }
        }

        public static Vector operator +(Vector lhs, Vector rhs)
        {
            return new Vector(lhs.X + rhs.X, lhs.Y + rhs.Y);
        }

        public static Vector operator -(Vector lhs, Vector rhs)
        {
            return new Vector(lhs.X - rhs.X, lhs.Y - rhs.Y);
        }

        /// <summary>
        /// Only the vector-on-the-left form exists, so scaling is written v * s; e.g. (2, 3) * 2
        /// gives (4, 6).
        /// </summary>
        public static Vector operator *(Vector lhs, double x)
        {
            return new Vector(lhs.X * x, lhs.Y * x);
        }

        /// <summary>
        /// e.g. (1, 2) * (3, 4) = 3 + 8 = 11; a result of 0 means the vectors are perpendicular.
        /// </summary>
        public static double operator *(Vector lhs, Vector rhs)
        {
            return lhs.X * rhs.X + lhs.Y * rhs.Y;
        }

        /// <summary>
        /// Explicit only; each float coordinate widens to double.
        /// </summary>
        public static explicit operator Vector(PointF pt)
        {
            return new Vector(pt.X, pt.Y);
        }
        
        internal void Normalize()
        {
            // A zero-length vector gives infinity here, and X and Y turn NaN.
            var invLength = 1.0 / this.Length;
            x_ *= invLength;
            y_ *= invLength;
        }

        internal double Length
        {
            get
            {
                // e.g. (3, 4) gives 5.
                return Math.Sqrt(x_ * x_ + y_ * y_);
            }
        }

        public override string ToString()
        {
            return "(" + x_ + ", " + y_ + ")";
        }

        public override bool Equals(object obj)
        {
            // A null or non-Vector argument is not equal.
            if (!(obj is Vector other)) return false;
            // Exact comparison with no tolerance, so nearly equal points differ;
            // MathUtils.Distance treats a line as degenerate only when its ends match exactly.
            return x_ == other.X && y_ == other.Y;
        }

        public override int GetHashCode()
        {
            // Hash from the text form, so it agrees with Equals for equal coordinates.
            return ToString().GetHashCode();
        }
    }
}
