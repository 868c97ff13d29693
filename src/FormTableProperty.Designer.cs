namespace HtmlEditor
{
    partial class FormTableProperty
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
            this.labelRows = new System.Windows.Forms.Label();
            this.numericRows = new System.Windows.Forms.NumericUpDown();
            this.labelColumns = new System.Windows.Forms.Label();
            this.numericColumns = new System.Windows.Forms.NumericUpDown();
            this.labelCaption = new System.Windows.Forms.Label();
            this.textCaption = new System.Windows.Forms.TextBox();
            this.labelSpacing = new System.Windows.Forms.Label();
            this.numericSpacing = new System.Windows.Forms.NumericUpDown();
            this.labelPadding = new System.Windows.Forms.Label();
            this.numericPadding = new System.Windows.Forms.NumericUpDown();
            this.labelBorder = new System.Windows.Forms.Label();
            this.numericBorder = new System.Windows.Forms.NumericUpDown();
            this.labelAlignment = new System.Windows.Forms.Label();
            this.comboAlignment = new System.Windows.Forms.ComboBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.textWidth = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelRows.Location = new System.Drawing.Point(12, 15);
            this.labelRows.Size = new System.Drawing.Size(100, 20);
            this.labelRows.Text = "Rows";
            this.numericRows.Location = new System.Drawing.Point(120, 12);
            this.numericRows.Name = "numericRows";
            this.numericRows.Size = new System.Drawing.Size(150, 20);
            this.numericRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericRows.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.labelColumns.Location = new System.Drawing.Point(12, 43);
            this.labelColumns.Size = new System.Drawing.Size(100, 20);
            this.labelColumns.Text = "Columns";
            this.numericColumns.Location = new System.Drawing.Point(120, 40);
            this.numericColumns.Name = "numericColumns";
            this.numericColumns.Size = new System.Drawing.Size(150, 20);
            this.numericColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericColumns.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.labelCaption.Location = new System.Drawing.Point(12, 71);
            this.labelCaption.Size = new System.Drawing.Size(100, 20);
            this.labelCaption.Text = "Caption";
            this.textCaption.Location = new System.Drawing.Point(120, 68);
            this.textCaption.Name = "textCaption";
            this.textCaption.Size = new System.Drawing.Size(150, 20);
            this.labelSpacing.Location = new System.Drawing.Point(12, 99);
            this.labelSpacing.Size = new System.Drawing.Size(100, 20);
            this.labelSpacing.Text = "Cell spacing";
            this.numericSpacing.Location = new System.Drawing.Point(120, 96);
            this.numericSpacing.Name = "numericSpacing";
            this.numericSpacing.Size = new System.Drawing.Size(150, 20);
            this.numericSpacing.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.labelPadding.Location = new System.Drawing.Point(12, 127);
            this.labelPadding.Size = new System.Drawing.Size(100, 20);
            this.labelPadding.Text = "Cell padding";
            this.numericPadding.Location = new System.Drawing.Point(120, 124);
            this.numericPadding.Name = "numericPadding";
            this.numericPadding.Size = new System.Drawing.Size(150, 20);
            this.numericPadding.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.labelBorder.Location = new System.Drawing.Point(12, 155);
            this.labelBorder.Size = new System.Drawing.Size(100, 20);
            this.labelBorder.Text = "Border";
            this.numericBorder.Location = new System.Drawing.Point(120, 152);
            this.numericBorder.Name = "numericBorder";
            this.numericBorder.Size = new System.Drawing.Size(150, 20);
            this.numericBorder.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.labelAlignment.Location = new System.Drawing.Point(12, 183);
            this.labelAlignment.Size = new System.Drawing.Size(100, 20);
            this.labelAlignment.Text = "Alignment";
            this.comboAlignment.Location = new System.Drawing.Point(120, 180);
            this.comboAlignment.Name = "comboAlignment";
            this.comboAlignment.Size = new System.Drawing.Size(150, 20);
            this.comboAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlignment.Items.AddRange(new object[] { "left", "center", "right" });
            this.labelWidth.Location = new System.Drawing.Point(12, 211);
            this.labelWidth.Size = new System.Drawing.Size(100, 20);
            this.labelWidth.Text = "Width";
            this.textWidth.Location = new System.Drawing.Point(120, 208);
            this.textWidth.Name = "textWidth";
            this.textWidth.Size = new System.Drawing.Size(150, 20);
            this.textWidth.Text = "100%";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(114, 244);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(195, 244);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // FormTableProperty
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 280);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelRows,
            this.numericRows,
            this.labelColumns,
            this.numericColumns,
            this.labelCaption,
            this.textCaption,
            this.labelSpacing,
            this.numericSpacing,
            this.labelPadding,
            this.numericPadding,
            this.labelBorder,
            this.numericBorder,
            this.labelAlignment,
            this.comboAlignment,
            this.labelWidth,
            this.textWidth,
            this.buttonOK,
            this.buttonCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTableProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Table";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelRows;
        private System.Windows.Forms.NumericUpDown numericRows;
        private System.Windows.Forms.Label labelColumns;
        private System.Windows.Forms.NumericUpDown numericColumns;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.TextBox textCaption;
        private System.Windows.Forms.Label labelSpacing;
        private System.Windows.Forms.NumericUpDown numericSpacing;
        private System.Windows.Forms.Label labelPadding;
        private System.Windows.Forms.NumericUpDown numericPadding;
        private System.Windows.Forms.Label labelBorder;
        private System.Windows.Forms.NumericUpDown numericBorder;
        private System.Windows.Forms.Label labelAlignment;
        private System.Windows.Forms.ComboBox comboAlignment;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.TextBox textWidth;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
