namespace HtmlEditor
{
    partial class HtmlDocument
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlDocument));
            this.DHTMLEditControl = new AxDHTMLEDLib.AxDHTMLEdit();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemMakeAbsolute = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemBringForward = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendBackward = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemBringToFront = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendToBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDeleteColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDeleteRows = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertCol = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertRows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewSource = new System.Windows.Forms.ToolStripMenuItem();
            this.htmlhighlight = new Htmlhighlight();
            ((System.ComponentModel.ISupportInitialize)(this.DHTMLEditControl)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // DHTMLEditControl
            // 
            this.DHTMLEditControl.ContextMenuStrip = this.contextMenu;
            this.DHTMLEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DHTMLEditControl.Enabled = true;
            this.DHTMLEditControl.Location = new System.Drawing.Point(0, 0);
            this.DHTMLEditControl.Name = "DHTMLEditControl";
            this.DHTMLEditControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("DHTMLEditControl.OcxState")));
            this.DHTMLEditControl.Size = new System.Drawing.Size(404, 307);
            this.DHTMLEditControl.TabIndex = 0;
            this.DHTMLEditControl.ShowContextMenu += new AxDHTMLEDLib._DHTMLEditEvents_ShowContextMenuEventHandler(this.DHTMLEditControl_ShowContextMenu);
            this.DHTMLEditControl.DisplayChanged += new System.EventHandler(this.DHTMLEditControl_DisplayChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemUndo,
            this.MenuItemRedo,
            this.toolStripSeparator1,
            this.MenuItemCut,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.toolStripSeparator2,
            this.MenuItemMakeAbsolute,
            this.toolStripSeparator4,
            this.MenuItemBringForward,
            this.MenuItemSendBackward,
            this.MenuItemBringToFront,
            this.MenuItemSendToBack,
            this.toolStripSeparator5,
            this.MenuItemDeleteColumns,
            this.MenuItemDeleteRows,
            this.MenuItemInsertCol,
            this.MenuItemInsertRows,
            this.toolStripSeparator3,
            this.MenuItemSelectAll,
            this.MenuItemViewSource});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenu.Size = new System.Drawing.Size(192, 450);
            // 
            // MenuItemUndo
            // 
            this.MenuItemUndo.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemUndo.Image")));
            this.MenuItemUndo.Name = "MenuItemUndo";
            this.MenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.MenuItemUndo.Size = new System.Drawing.Size(191, 26);
            this.MenuItemUndo.Text = "&Undo";
            this.MenuItemUndo.Click += new System.EventHandler(this.MenuItemUndo_Click);
            // 
            // MenuItemRedo
            // 
            this.MenuItemRedo.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemRedo.Image")));
            this.MenuItemRedo.Name = "MenuItemRedo";
            this.MenuItemRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.MenuItemRedo.Size = new System.Drawing.Size(191, 26);
            this.MenuItemRedo.Text = "&Redo";
            this.MenuItemRedo.Click += new System.EventHandler(this.MenuItemRedo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
            // 
            // MenuItemCut
            // 
            this.MenuItemCut.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemCut.Image")));
            this.MenuItemCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemCut.Name = "MenuItemCut";
            this.MenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.MenuItemCut.Size = new System.Drawing.Size(191, 26);
            this.MenuItemCut.Text = "Cu&t";
            this.MenuItemCut.Click += new System.EventHandler(this.MenuItemCut_Click);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemCopy.Image")));
            this.MenuItemCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenuItemCopy.Size = new System.Drawing.Size(191, 26);
            this.MenuItemCopy.Text = "&Copy";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemPaste.Image")));
            this.MenuItemPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MenuItemPaste.Size = new System.Drawing.Size(191, 26);
            this.MenuItemPaste.Text = "&Paste";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(188, 6);
            // 
            // MenuItemMakeAbsolute
            // 
            this.MenuItemMakeAbsolute.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemMakeAbsolute.Image")));
            this.MenuItemMakeAbsolute.Name = "MenuItemMakeAbsolute";
            this.MenuItemMakeAbsolute.Size = new System.Drawing.Size(191, 26);
            this.MenuItemMakeAbsolute.Text = "Absolute position";
            this.MenuItemMakeAbsolute.Click += new System.EventHandler(this.MenuItemMakeAbsolute_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(188, 6);
            // 
            // MenuItemBringForward
            // 
            this.MenuItemBringForward.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemBringForward.Image")));
            this.MenuItemBringForward.Name = "MenuItemBringForward";
            this.MenuItemBringForward.Size = new System.Drawing.Size(191, 26);
            this.MenuItemBringForward.Text = "Bring Forward";
            this.MenuItemBringForward.Click += new System.EventHandler(this.MenuItemBringForward_Click);
            // 
            // MenuItemSendBackward
            // 
            this.MenuItemSendBackward.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSendBackward.Image")));
            this.MenuItemSendBackward.Name = "MenuItemSendBackward";
            this.MenuItemSendBackward.Size = new System.Drawing.Size(191, 26);
            this.MenuItemSendBackward.Text = "Send Backward";
            this.MenuItemSendBackward.Click += new System.EventHandler(this.MenuItemSendBackward_Click);
            // 
            // MenuItemBringToFront
            // 
            this.MenuItemBringToFront.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemBringToFront.Image")));
            this.MenuItemBringToFront.Name = "MenuItemBringToFront";
            this.MenuItemBringToFront.Size = new System.Drawing.Size(191, 26);
            this.MenuItemBringToFront.Text = "Bring To Front";
            this.MenuItemBringToFront.Click += new System.EventHandler(this.MenuItemBringToFront_Click);
            // 
            // MenuItemSendToBack
            // 
            this.MenuItemSendToBack.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSendToBack.Image")));
            this.MenuItemSendToBack.Name = "MenuItemSendToBack";
            this.MenuItemSendToBack.Size = new System.Drawing.Size(191, 26);
            this.MenuItemSendToBack.Text = "Sent To Back";
            this.MenuItemSendToBack.Click += new System.EventHandler(this.MenuItemSendToBack_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(188, 6);
            // 
            // MenuItemDeleteColumns
            // 
            this.MenuItemDeleteColumns.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDeleteColumns.Image")));
            this.MenuItemDeleteColumns.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemDeleteColumns.Name = "MenuItemDeleteColumns";
            this.MenuItemDeleteColumns.Size = new System.Drawing.Size(191, 26);
            this.MenuItemDeleteColumns.Text = "Delete columns";
            this.MenuItemDeleteColumns.Click += new System.EventHandler(this.MenuItemDeleteColumns_Click);
            // 
            // MenuItemDeleteRows
            // 
            this.MenuItemDeleteRows.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDeleteRows.Image")));
            this.MenuItemDeleteRows.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemDeleteRows.Name = "MenuItemDeleteRows";
            this.MenuItemDeleteRows.Size = new System.Drawing.Size(191, 26);
            this.MenuItemDeleteRows.Text = "Delete rows";
            this.MenuItemDeleteRows.Click += new System.EventHandler(this.MenuItemDeleteRows_Click);
            // 
            // MenuItemInsertCol
            // 
            this.MenuItemInsertCol.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemInsertCol.Image")));
            this.MenuItemInsertCol.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemInsertCol.Name = "MenuItemInsertCol";
            this.MenuItemInsertCol.Size = new System.Drawing.Size(191, 26);
            this.MenuItemInsertCol.Text = "Insert columns";
            this.MenuItemInsertCol.Click += new System.EventHandler(this.MenuItemInsertCol_Click);
            // 
            // MenuItemInsertRows
            // 
            this.MenuItemInsertRows.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemInsertRows.Image")));
            this.MenuItemInsertRows.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuItemInsertRows.Name = "MenuItemInsertRows";
            this.MenuItemInsertRows.Size = new System.Drawing.Size(191, 26);
            this.MenuItemInsertRows.Text = "Insert rows";
            this.MenuItemInsertRows.Click += new System.EventHandler(this.MenuItemInsertRows_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(188, 6);
            // 
            // MenuItemSelectAll
            // 
            this.MenuItemSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSelectAll.Image")));
            this.MenuItemSelectAll.Name = "MenuItemSelectAll";
            this.MenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.MenuItemSelectAll.Size = new System.Drawing.Size(191, 26);
            this.MenuItemSelectAll.Text = "Select All";
            this.MenuItemSelectAll.Click += new System.EventHandler(this.MenuItemSelectAll_Click);
            // 
            // MenuItemViewSource
            // 
            this.MenuItemViewSource.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemViewSource.Image")));
            this.MenuItemViewSource.Name = "MenuItemViewSource";
            this.MenuItemViewSource.Size = new System.Drawing.Size(191, 26);
            this.MenuItemViewSource.Text = "View source";
            this.MenuItemViewSource.Click += new System.EventHandler(this.MenuItemViewSource_Click);
            // 
            // htmlhighlight
            // 
            this.htmlhighlight.AcceptsTab = true;
            this.htmlhighlight.AutoWordSelection = true;
            this.htmlhighlight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.htmlhighlight.ContextMenuStrip = this.contextMenu;
            this.htmlhighlight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlhighlight.Font = new System.Drawing.Font("Courier New", 10.18868F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.htmlhighlight.HideSelection = false;
            this.htmlhighlight.Location = new System.Drawing.Point(0, 0);
            this.htmlhighlight.Name = "htmlhighlight";
            this.htmlhighlight.Size = new System.Drawing.Size(404, 307);
            this.htmlhighlight.TabIndex = 1;
            this.htmlhighlight.Text = "";
            this.htmlhighlight.WordWrap = false;
            // 
            // HtmlDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 307);
            this.Controls.Add(this.DHTMLEditControl);
            this.Controls.Add(this.htmlhighlight);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HtmlDocument";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.TabText = "Document1";
            this.Text = "Document";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HtmlDocument_FormClosing);
            this.Load += new System.EventHandler(this.htmlDocument_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DHTMLEditControl)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AxDHTMLEDLib.AxDHTMLEdit DHTMLEditControl;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem MenuItemUndo;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMakeAbsolute;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBringForward;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSendBackward;
        private System.Windows.Forms.ToolStripMenuItem MenuItemBringToFront;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSendToBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertRows;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertCol;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteRows;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteColumns;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private Htmlhighlight htmlhighlight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewSource;
    }
}
