/*
 * Removes unusable layout plan objects from a list in place. An object goes if it has no Anfang or
 * Ende, lacks any coordinate, or has a start equal to its end. The constructor cleans the given
 * list and exposes that same list instance as LayoutplanObjects, so the caller's list changes too.
 * Run ignores a null list.
 */
using System.Collections.Generic;
using com.telririo.datamodel.ger;

namespace Telririo.Shared.Layoutplan.GeoJson.Converter
{
    public class LayoutplanObjectsPreprocessing
    {
        public LayoutplanObjectsPreprocessing(List<LageplanObjekt> layoutplanObjects)
        {
            // Run edits the list in place before it is stored, so LayoutplanObjects and the
            // caller's list are one object.
            Run(layoutplanObjects);
            LayoutplanObjects = layoutplanObjects;
        }

        public void Run(List<LageplanObjekt> inputLayoutplanObjects)
        {
            if (inputLayoutplanObjects == null)
            {
                return;
            }
            
            CleanLayoutplanData(inputLayoutplanObjects);
        }

        private void CleanLayoutplanData(List<LageplanObjekt> inputLayoutplanObjects)
        {
            // Removals are collected first, because removing from a List while foreach enumerates
            // it throws InvalidOperationException.
            var layoutplanObjectsToClean = new List<LageplanObjekt>();
            foreach (var layoutplanObject in inputLayoutplanObjects)
            {
                if (layoutplanObject.Anfang == null || layoutplanObject.Ende == null)
                {
                    layoutplanObjectsToClean.Add(layoutplanObject);
                    continue;
                }
                
                // Only objects with all four coordinates can survive, and only when start and end
                // differ. Anfang (3,4) with Ende (3,5) is kept; Anfang (3,4) with Ende (3,4) falls
                // through and is removed.
                if (layoutplanObject.Anfang.X != null 
                    && layoutplanObject.Anfang.Y != null
                    && layoutplanObject.Ende.X != null 
                    && layoutplanObject.Ende.Y != null)
                {
                    var isSame = layoutplanObject.Anfang.X.Value == layoutplanObject.Ende.X.Value;
                    isSame = isSame && layoutplanObject.Anfang.Y.Value == layoutplanObject.Ende.Y.Value;
                    if (!isSame)
                    {
                        continue;
                    }
                }
                
                layoutplanObjectsToClean.Add(layoutplanObject);
            }
            // List.Remove deletes one matching entry per call. An object listed twice is collected
            // twice, so both entries go.
            layoutplanObjectsToClean.ForEach(layoutplanObject => inputLayoutplanObjects.Remove(layoutplanObject));
        }

        public List<LageplanObjekt> LayoutplanObjects { get; set; }
    }
}
