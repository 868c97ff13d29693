namespace HtmlEditor
{
    partial class PropertyWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listProperties = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listProperties
            // 
            this.listProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnValue});
            this.listProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listProperties.FullRowSelect = true;
            this.listProperties.Name = "listProperties";
            this.listProperties.View = System.Windows.Forms.View.Details;
            this.columnName.Text = "Name";
            this.columnName.Width = 90;
            this.columnValue.Text = "Value";
            this.columnValue.Width = 120;
            // 
            // PropertyWindow
            // 
            this.ClientSize = new System.Drawing.Size(220, 300);
            this.Controls.Add(this.listProperties);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.HideOnClose = true;
            this.Name = "PropertyWindow";
            this.TabText = "Properties";
            this.Text = "Properties";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listProperties;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnValue;
    }
}
