/*
 * A member-less type that the converter helpers attach to each Feature as its properties object.
 */
namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Output
{
    public class FeatureProperties
    {
    }
}
