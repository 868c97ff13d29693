/*
 * Shows a modal dialog that collects a new table's rows, columns, caption, spacing, padding,
 * border, alignment and width. TableProperties builds a new HtmlTableProperty from the controls'
 * current values each time it is read, so it reflects whatever the user left in them.
 */
using System.Windows.Forms;

namespace HtmlEditor
{
    /// <summary>
    /// The dialog that asks for a new table's rows, columns, caption and attributes
    /// </summary>
    public partial class FormTableProperty : Form
    {
        public FormTableProperty()
        {
            InitializeComponent();
            // Starts on "left" so comboAlignment.Text is never empty. As a DropDownList, the combo
            // also limits the user to its three items.
            comboAlignment.SelectedIndex = 0;
        }

        public HtmlTableProperty TableProperties
        {
            get
            {
                HtmlTableProperty tableProperty = new HtmlTableProperty();
                tableProperty.TableRows = (int)numericRows.Value;
                tableProperty.TableColumns = (int)numericColumns.Value;
                tableProperty.CaptionText = textCaption.Text;
                tableProperty.CellSpacing = (int)numericSpacing.Value;
                tableProperty.CellPadding = (int)numericPadding.Value;
                tableProperty.BorderSize = (int)numericBorder.Value;
                tableProperty.TableAlignment = comboAlignment.Text;
                tableProperty.TableWidth = textWidth.Text;
                return tableProperty;
            }
        }
    }
}
