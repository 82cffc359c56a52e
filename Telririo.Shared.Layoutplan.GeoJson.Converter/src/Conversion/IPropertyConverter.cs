/*
 * Maps one source object to the FeatureProperties attached to its GeoJSON feature.
 */
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public interface IPropertyConverter<in TSource>
    {
        FeatureProperties TryConvert(TSource source);
    }
}
