/*
 * Flattens a Design into named entries (root width, height, two flags and the item list) and
 * rebuilds a new Design from them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorvetec.Designer
{
    class DesignSurrogate:ISerializationSurrogate
    {

        public virtual void GetObjectData(Object obj, SerializationInfo info, StreamingContext context)
        {
            Design d = obj as Design;
            info.AddValue("Szerokość", d.root.Szerokość);
            info.AddValue("Wysokość", d.root.Wysokość);
            info.AddValue("Items", d.items);
            info.AddValue("NieSkaluj", d.root.NieSkaluj);
            info.AddValue("NieObracaj", d.root.NieObracaj);
        }

        public virtual Object SetObjectData(Object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            // The incoming obj is ignored, so callers must use the returned Design.
            Design d = new Design();
            d.items = (List<DesignerItem>)info.GetValue("Items", typeof(List<DesignerItem>));
            d.root = new DesignerRoot();                       
            // GetInt32 throws if the entry is missing, so width and height are required.
            d.root.Wysokość = info.GetInt32("Wysokość");
            d.root.Szerokość = info.GetInt32("Szerokość");
            // The flags are found by scanning the entries, so data without them still loads and
            // the root keeps whatever DesignerRoot sets by default.
            foreach (SerializationEntry e in info)
            {
                if (e.Name == "NieSkaluj") d.root.NieSkaluj = (bool)e.Value;
                if (e.Name == "NieObracaj") d.root.NieObracaj = (bool)e.Value;
            }
            return d;
        }

    }
}
