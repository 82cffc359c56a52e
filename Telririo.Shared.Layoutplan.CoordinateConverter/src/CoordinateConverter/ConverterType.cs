/*
 * Selects which converter CoordinateConverterFactory builds from the layout plan measures.
 */
namespace Telririo.Shared.Layoutplan.CoordinateConverter.CoordinateConverter
{
    public enum ConverterType
    {
        GraphicToReal,
        Wgs84,
        RotateOnly,
    }
}
