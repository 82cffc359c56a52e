/*
 * Base for converters that turn layout plan data into GeoJSON features. Subclasses implement
 * Convert(). The protected helpers wrap a geometry, properties and an id into a Feature appended
 * to a caller-supplied list, or look up a layout plan object by its reference id.
 */
using System.Collections.Generic;
using System.Linq;
using com.telririo.datamodel.ger;
using GeoJSON.Net.Feature;
using GeoJSON.Net.Geometry;
using Telririo.Shared.Layoutplan.GeoJson.Converter.Output;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter.Conversion
{
    public abstract class AbstractGeometryConverter
    {
        protected AbstractGeometryConverter()
        {
        }

        public abstract List<Feature> Convert();
        
        /// <summary>
        /// A null geometry adds nothing. The id comes from ObjektRef.objID, so ObjektRef must be
        /// non-null when a geometry is present.
        /// </summary>
        protected void Convert(LageplanObjekt layoutplanObject, List<Feature> aimsunFeatures, FeatureProperties properties, Point geometry)
        {
            if (geometry == null)
            {
                return;
            }

            var id = layoutplanObject.ObjektRef.objID;
            var feature = new Feature(geometry, properties, id);
            aimsunFeatures.Add(feature);
        }

        protected void Convert(string id, List<Feature> aimsunFeatures, FeatureProperties properties, IGeometryObject geometry)
        {
            if (geometry == null)
            {
                return;
            }
            
            var feature = new Feature(geometry, properties, id);
            aimsunFeatures.Add(feature);
        }

        /// <summary>
        /// Returns the first object whose reference id equals id. A null id or no match yields
        /// null, because objID must be non-null to match.
        /// </summary>
        protected LageplanObjekt Convert(List<LageplanObjekt> layoutplanObjects, string id)
        {
            return layoutplanObjects.FirstOrDefault(lo => lo.ObjektRef != null && lo.ObjektRef.objID != null && lo.ObjektRef.objID == id);
        }
    }
}
