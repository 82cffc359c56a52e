using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    /// <summary>
    /// Retrieves the type of the <see cref="ConverterType"/>.
    /// </summary>
    public class ConverterTypeRetrieval
    {
        /// <summary>
        /// Gets the converter type.
        /// </summary>
        public ConverterType ConverterType { get; }

        /// <summary>
        /// Public constructor for <see cref="ConverterTypeRetrieval"/>.
        /// </summary>
        /// <param name="layoutplan">the layoutplan to inspect</param>
        public ConverterTypeRetrieval(Lageplan layoutplan)
        {
            ConverterType = RetrieveConverterType(layoutplan);
        }

        private ConverterType RetrieveConverterType(Lageplan layoutplan)
        {
            // Must run before the check, so an all-zero calibration point counts as missing.
            ResetIfZero(layoutplan);
            // Both X and Y must be present for the Wgs84 converter; anything else falls back to
            // GraphicToReal.
            if (layoutplan?.EinmessungKoordinate?.X != null && layoutplan.EinmessungKoordinate.Y != null)
            {
                return ConverterType.Wgs84;
            }
            return ConverterType.GraphicToReal;
        }

        private void ResetIfZero(Lageplan layoutplan)
        {
            // Changes the passed plan: a calibration point at 0,0 is removed from it.
            if(layoutplan?.EinmessungKoordinate?.X == 0 && layoutplan.EinmessungKoordinate.Y == 0)
                layoutplan.EinmessungKoordinate = null;
        }
    }
}
