/*
 * Computes two values once, at construction: the plan rotation angle, taken from the north arrow,
 * and the pivot point, taken from the first partial intersection. The angle is the arrow's
 * direction in degrees within [0, 360), with y negated. It falls back to 90 when an arrow end is
 * missing, when the arrow has zero length, or when an end lacks X or Y or equals the (-1,-1)
 * sentinel. Mean is the centre of a Kreuzungspunkt with a usable centre, and (0,0) otherwise.
 */
using System;
using System.Drawing;
using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    public class LayoutplanMeasures
    {
        public float Angle;
        public PointF Mean { get; }

        /// <summary>
        /// Sentinel that marks an unset point; Z plays no part in the comparison.
        /// </summary>
        private readonly PointInt _emptyPoint = new PointInt()
        {
            X = -1,
            Y = -1,
            Z = 0

        };

        public LayoutplanMeasures(Teilknoten? firstPartialIntersection, PointInt? layoutplanNortharrowStart,
            PointInt? layoutplanNortharrowEnd)
        {
            Angle = (float)CalculateLageplanRotation(layoutplanNortharrowStart, layoutplanNortharrowEnd);
            Mean = GetRotationPosition(firstPartialIntersection);
        }

        private double CalculateLageplanRotation(PointInt? northArrowStart, PointInt? northArrowEnd)
        {
            double result = 90;
            if (IsValidNorthArrow(northArrowStart, northArrowEnd))
            {
                // IsValidNorthArrow has already ensured that both ends have X and Y, so the
                // nullable differences cast below are never null.
                var y = -(northArrowEnd!.Y - northArrowStart!.Y);
                var x = northArrowEnd!.X - northArrowStart!.X;
                var angle = Math.Atan2((double)y!, (double)x!) * 180.0 / Math.PI;
                // Normalises into [0, 360). For example, start (0,0) and end (0,10) give y = -10
                // and x = 0, so atan2 returns -90, which becomes 270. Start (0,10) and end (0,0)
                // give 90.
                angle %= 360.0;
                if (angle < 0.0) angle += 360.0;
                return angle;
            }

            return result;
        }

        private bool IsValidNorthArrow(PointInt? northArrowStart, PointInt? northArrowEnd)
        {
            if (northArrowStart != null && northArrowEnd != null)
            {
                // Rejects a zero-length arrow, where atan2 would give no meaningful direction.
                if (!(northArrowEnd.X - northArrowStart.X == 0 &&
                      northArrowEnd.Y - northArrowStart.Y == 0) &&
                    IsNotEmptyPoint(northArrowStart))
                {
                    return IsNotEmptyPoint(northArrowEnd);
                }
            }

            return false;
        }

        private PointF GetRotationPosition(Teilknoten? firstPartialIntersection)
        {
            if (firstPartialIntersection is Kreuzungspunkt crossingPoint &&
                crossingPoint.Mittelpunkt?.X != null &&
                crossingPoint.Mittelpunkt.Y != null &&
                IsNotEmptyPoint(crossingPoint.Mittelpunkt))
            {
                return new PointF(
                    crossingPoint.Mittelpunkt.X.Value,
                    crossingPoint.Mittelpunkt.Y.Value);
            }

            // default PointF is (0,0); this is used when the first node is not a Kreuzungspunkt or
            // its centre is unset.
            return default!;
        }

        private bool IsEmptyPoint(PointInt? point)
        {
            return !IsNotEmptyPoint(point);
        }

        /// <summary>
        /// A point counts as set when X and Y both have values and it is not exactly (-1,-1). For
        /// example, (-1,5) and (3,-1) are accepted.
        /// </summary>
        private bool IsNotEmptyPoint(PointInt? point)
        {
            if (_emptyPoint.Y != null && point != null && _emptyPoint.X != null)
            {
                if (point.X != null && point.Y != null)
                {
                    if (point.X.Value == _emptyPoint.X.Value)
                    {
                        return point.Y.Value != _emptyPoint.Y.Value;
                    }

                    return true;
                }
            }

            return false;
        }
    }
}
