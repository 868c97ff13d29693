/*
 * Shows one list row per dictionary pair, as name and value columns.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace HtmlEditor
{
    /// <summary>
    /// Lists the attributes of the element under the caret
    /// </summary>
    public partial class PropertyWindow : DockContent
    {
        public PropertyWindow()
        {
            InitializeComponent();
        }

        public void ShowProperties(Dictionary<string, string> properties)
        {
            // Clearing first stops rows from an earlier call mixing with the new ones. An empty
            // dictionary leaves the list empty.
            listProperties.Items.Clear();
            foreach (KeyValuePair<string, string> property in properties)
                listProperties.Items.Add(new ListViewItem(new string[] { property.Key, property.Value }));
        }
    }
}
