/*
 * Builds the rounded polyline between two layout plan objects, using each object's Anfang and Ende
 * as segment endpoints for CalculatedPositions.
 */
using System.Collections.Generic;
using System.Drawing;
using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    internal class CalculatedReferenceLinePositions
    {
        internal CalculatedReferenceLinePositions(List<Point> polygonPoints, LageplanObjekt from, LageplanObjekt to)
        {
            Positions = new CalculatedPositions(ToPoint(from.Anfang), ToPoint(from.Ende), ToPoint(to.Anfang), ToPoint(to.Ende), polygonPoints).Positions;
        }

        /// <summary>
        /// Both X and Y are read with .Value, so each must be set.
        /// </summary>
        private Point ToPoint(PointInt pointInt)
        {
            return new Point(pointInt.X.Value, pointInt.Y.Value);
        }

        public List<PointF> Positions { get; set; }
    }
}
