/*
 * Serializable settings for one browser, keyed by the browser's type name and holding one
 * ColumnProperties entry per grid column. GetColumn looks up a column's entry by name and creates
 * and keeps one on the first request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Parametry przegl¹darki
    /// </summary>
    [Serializable]
    class BrowserProperties
    {
        /// <summary>
        /// The constructor leaves this null and stores only the name below.
        /// </summary>
        Type browserType;
        String browserTypeName;
                List<ColumnProperties> columns;

        /// <summary>
        /// Nazwa typu przegl¹darki
        /// </summary>
        public string BrowserTypeName
        {
            get 
            {
                // With browserType null, the stored full name is returned.
                if (browserType == null)
                    return browserTypeName;
                else
                    return browserType.FullName;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public BrowserProperties(Type browserType)
        {
            this.browserType = null;
            this.browserTypeName = browserType.FullName;
            this.columns = new List<ColumnProperties>();
        }

        public ColumnProperties GetColumn(DataGridViewColumn gridcolumn)
        {
            // The key is the bound property name. The column Name is used only when
            // DataPropertyName is null.
            string propname = gridcolumn.DataPropertyName ?? gridcolumn.Name;
            foreach (ColumnProperties colprops in columns)
            {
                if (colprops.Name == propname)
                    return colprops;
            }
            // An unknown name gets a new entry added to the list, so later calls for the same
            // column return that same object.
            ColumnProperties column = new ColumnProperties(propname);
            columns.Add(column);
            return column;
        }
    }
}
