/*
 * Limits the properties the designer shows for an image field to a fixed list. PreFilterProperties
 * lets the base fill the dictionary, picks out the wanted descriptors by name, clears the
 * dictionary and puts back only those. Any property not on the list, including ones inherited from
 * UserControl, disappears from the property grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Dorvetec.Print
{
    public class ImageFieldDesigner:ControlDesigner
    {
        public ImageFieldDesigner()
        {

        }

        protected override void PreFilterProperties(IDictionary properties)
        {
            base.PreFilterProperties(properties);

            string detailDataSource="";
            string detailListener = "";

            foreach (string key in properties.Keys)
            {
                // Keeps the last key that starts with Name_, so that its descriptor can be added
                // to the list below.
                if (key.StartsWith("Name_")) detailDataSource = key;
                detailListener += key + " ";
            }

            ArrayList cols = new ArrayList();//指示允許的屬性
            cols.Add(properties["Attach"]);
            cols.Add(properties["BorderLeftStyle"]);
            cols.Add(properties["BorderRightStyle"]);
            cols.Add(properties["BorderTopStyle"]);
            cols.Add(properties["BorderBottomStyle"]);
            cols.Add(properties["BorderLeftWidth"]);
            cols.Add(properties["BorderRightWidth"]);
            cols.Add(properties["BorderTopWidth"]);
            cols.Add(properties["BorderBottomWidth"]);
            cols.Add(properties["BorderLeftColor"]);
            cols.Add(properties["BorderRightColor"]);
            cols.Add(properties["BorderTopColor"]);
            cols.Add(properties["BorderBottomColor"]);
            cols.Add(properties["Image"]);
            cols.Add(properties["Location"]);
            cols.Add(properties["Size"]);
            cols.Add(properties["Name"]);
            cols.Add(properties["Margin"]);
            cols.Add(properties[detailDataSource]);
            cols.Add(properties["BackColor"]);
            cols.Add(properties["ForeColor"]);
            cols.Add(properties["Font"]);
            cols.Add(properties["Visible"]);
            cols.Add(properties["DataBindings"]);
            cols.Add(properties["TabIndex"]);
            cols.Add(properties["Width"]);
            cols.Add(properties["Height"]);
            cols.Add(properties["ShrinkWhenHidden"]);


            // Clearing before re-adding is what removes every property that was not collected
            // above.
            properties.Clear();

            foreach (System.ComponentModel.PropertyDescriptor pd in cols)
            {
                // Each kept descriptor is stored under its own Name, so the key matches the
                // property it describes.
                properties[pd.Name] = pd;
            }

        }



    }
}
