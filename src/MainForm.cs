/*
 * Runs the editor's main window, which docks one shared property window on the right, opens a
 * first empty document, and builds the drop-down items of the six top menus in code. Each item's
 * click forwards to the document in the active document pane and does nothing when there is none.
 * Items whose check mark or enabled state depends on the document are registered in checkedBy or
 * enabledBy. Just before any top menu drops down, those states are refreshed from the active
 * document. Each document's DisplayChanged event is routed back here to refresh the property
 * window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using mshtml;

namespace HtmlEditor
{
    /// <summary>
    /// The main window: the dock panel with the documents and the property window, and the menus
    /// that call the active document
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// There are three delegate shapes. A command acts on a document. A switch also receives
        /// the item's new check state. A status returns the bool used for an item's Checked or
        /// Enabled.
        /// </summary>
        private delegate void DocumentCommand(HtmlDocument document);
        private delegate void DocumentSwitch(HtmlDocument document, bool on);
        private delegate bool DocumentStatus(HtmlDocument document);

        /// <summary>
        /// One property window serves every document; NewDocument gives each document this same
        /// instance.
        /// </summary>
        private PropertyWindow propertyWindow = new PropertyWindow();
        /// <summary>
        /// Maps menu items to the queries whose results become their Checked state each time a top
        /// menu opens.
        /// </summary>
        private Dictionary<ToolStripMenuItem, DocumentStatus> checkedBy = new Dictionary<ToolStripMenuItem, DocumentStatus>();
        /// <summary>
        /// Maps menu items to the queries that set their Enabled state. Each item can be added only
        /// once to either table, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        private Dictionary<ToolStripMenuItem, DocumentStatus> enabledBy = new Dictionary<ToolStripMenuItem, DocumentStatus>();
        /// <summary>
        /// Only ever increases, so tab titles stay distinct after a close. For example, with
        /// Documents 1 to 3 open, closing Document 2 and adding one gives Document 4.
        /// </summary>
        private int documentCount;

        /// <summary>
        /// BuildMenus must follow InitializeComponent, which creates menuStrip and the top menus it
        /// fills. The property window is shown before the first document is created.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            BuildMenus();
            propertyWindow.Show(dockPanel, DockState.DockRight);
            NewDocument();
        }

        /// <summary>
        /// Returns null when there is no document pane or when its active content is not an
        /// HtmlDocument. Every caller checks for null.
        /// </summary>
        private HtmlDocument ActiveDocument
        {
            // The document that the document pane shows: under Mono the dock panel tracks no focus,
            // so its ActiveDocument stays on the first one.
            get { return dockPanel.ActiveDocumentPane == null ? null : dockPanel.ActiveDocumentPane.ActiveContent as HtmlDocument; }
        }

        /// <summary>
        /// Titles the document from the counter, gives it the shared property window, and
        /// subscribes to DisplayChanged before Show, so the event is already handled once the
        /// document is displayed.
        /// </summary>
        private void NewDocument()
        {
            HtmlDocument document = new HtmlDocument();
            documentCount++;
            document.TabText = "Document " + documentCount;
            document.PropertyWindow = propertyWindow;
            document.DisplayChanged += new HtmlDocument.DisplayChangedEventHandler(Document_DisplayChanged);
            document.Show(dockPanel);
        }

        private void Document_DisplayChanged(object sender, EventArgs e)
        {
            HtmlDocument document = (HtmlDocument)sender;
            // Sends the properties of the element at the caret to the shared window. The as cast
            // yields null when that element is not an IHTMLDOMNode, and that null is passed on to
            // GetElementProps.
            document.PropertyWindow.ShowProperties(document.GetElementProps(document.GetElementUnderCaret() as IHTMLDOMNode));
        }

        /// <summary>
        /// Every top menu calls this, and it updates all registered items, not only those in the
        /// menu being opened. With no active document it returns early, so the items keep their
        /// last Checked and Enabled values.
        /// </summary>
        private void Menu_DropDownOpening(object sender, EventArgs e)
        {
            HtmlDocument document = ActiveDocument;
            if (document == null)
                return;
            foreach (KeyValuePair<ToolStripMenuItem, DocumentStatus> pair in checkedBy)
                pair.Key.Checked = pair.Value(document);
            foreach (KeyValuePair<ToolStripMenuItem, DocumentStatus> pair in enabledBy)
                pair.Key.Enabled = pair.Value(document);
        }

        /// <summary>
        /// The click looks up the active document when the item is clicked, not when the menu is
        /// built, so one item serves whichever document is current.
        /// </summary>
        private ToolStripMenuItem Item(ToolStripMenuItem menu, string text, DocumentCommand command)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += delegate { if (ActiveDocument != null) command(ActiveDocument); };
            menu.DropDownItems.Add(item);
            return item;
        }

        private ToolStripMenuItem Switch(ToolStripMenuItem menu, string text, DocumentSwitch command)
        {
            ToolStripMenuItem item = null;
            // item is set to null first so the anonymous method can capture the variable; the
            // variable is read only on click, after it has been assigned.
            item = Item(menu, text, delegate(HtmlDocument d) { command(d, item.Checked); });
            // CheckOnClick flips Checked before the Click handlers run, so the command receives
            // the new state. For example, clicking an unchecked item passes true.
            item.CheckOnClick = true;
            return item;
        }

        /// <summary>
        /// Adds a container item with no click command, used for the Form, Font Size and Paragraph
        /// submenus.
        /// </summary>
        private ToolStripMenuItem SubMenu(ToolStripMenuItem menu, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            menu.DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// Every entry in menuStrip.Items is cast to ToolStripMenuItem by the foreach, so only
        /// items of that type may sit on the strip. Calling this method a second time would add
        /// every item and handler again.
        /// </summary>
        private void BuildMenus()
        {
            foreach (ToolStripMenuItem menu in menuStrip.Items)
                menu.DropDownOpening += Menu_DropDownOpening;

            // New and Exit use the plain DropDownItems.Add overload instead of Item, so they work
            // even when no document is open.
            menuFile.DropDownItems.Add("&New", null, delegate { NewDocument(); });
            // The tab is renamed to the file name only when LoadDocument leaves FileFullPath set.
            Item(menuFile, "&Open...", delegate(HtmlDocument d) { d.LoadDocument(); if (d.FileFullPath != null) d.TabText = Path.GetFileName(d.FileFullPath); });
            // Save passes FileFullPath and Save As passes null. For a document that has no path,
            // the two items make the same call.
            Item(menuFile, "&Save", delegate(HtmlDocument d) { d.SaveDocument(d.FileFullPath); });
            Item(menuFile, "Save &As...", delegate(HtmlDocument d) { d.SaveDocument(null); });
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            Item(menuFile, "&Print", delegate(HtmlDocument d) { d.Print(); });
            Item(menuFile, "Print Pre&view", delegate(HtmlDocument d) { d.PrintPrev(); });
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            Item(menuFile, "&Close", delegate(HtmlDocument d) { d.Close(); });
            menuFile.DropDownItems.Add("E&xit", null, delegate { Close(); });

            Item(menuEdit, "&Undo", delegate(HtmlDocument d) { d.Undo(); });
            Item(menuEdit, "&Redo", delegate(HtmlDocument d) { d.Redo(); });
            Item(menuEdit, "Cu&t", delegate(HtmlDocument d) { d.Cut(); });
            Item(menuEdit, "&Copy", delegate(HtmlDocument d) { d.Copy(); });
            Item(menuEdit, "&Paste", delegate(HtmlDocument d) { d.Paste(); });
            Item(menuEdit, "Select &All", delegate(HtmlDocument d) { d.SelectAll(); });
            Item(menuEdit, "Create &Link...", delegate(HtmlDocument d) { d.CreateLink(null); });
            Item(menuEdit, "U&nlink", delegate(HtmlDocument d) { d.Unlink(); });

            Item(menuView, "&Source/Designer", delegate(HtmlDocument d) { d.TogleSourceCode(); });
            // Show Borders and Show Details are switches that are also in checkedBy. A click sets
            // the value from the new check state, and each menu opening resets the check from the
            // document's own status.
            checkedBy.Add(Switch(menuView, "Show &Borders", delegate(HtmlDocument d, bool on) { d.ShoWBorders = on; }), delegate(HtmlDocument d) { return d.QueryStatusShowBorders(); });
            checkedBy.Add(Switch(menuView, "Show &Details", delegate(HtmlDocument d, bool on) { d.ShowGlyps = on; }), delegate(HtmlDocument d) { return d.QueryStatusShowDetails(); });
            // This switch and the next three are not in checkedBy, so their check marks follow
            // only their own clicks and not the active document.
            Switch(menuView, "Snap to &Grid", delegate(HtmlDocument d, bool on) { d.SnapToGrid = on; });
            Switch(menuView, "&2D Positioning", delegate(HtmlDocument d, bool on) { d.Position2D = on; });
            Switch(menuView, "&Multiple Selection", delegate(HtmlDocument d, bool on) { d.MultipleSelection = on; });
            // Edit Mode starts checked. Setting Checked in code raises no Click, so EnableEdit
            // itself is not set here.
            Switch(menuView, "&Edit Mode", delegate(HtmlDocument d, bool on) { d.EnableEdit = on; }).Checked = true;

            Item(menuInsert, "&Image...", delegate(HtmlDocument d) { d.InsertImage(); });
            Item(menuInsert, "&Horizontal Rule", delegate(HtmlDocument d) { d.InsertHorizontalRule(); });
            Item(menuInsert, "Line &Break", delegate(HtmlDocument d) { d.InsertBreak(); });
            menuInsert.DropDownItems.Add(new ToolStripSeparator());
            // Table, row, column, split and merge items are enabled only when the document's
            // status query allows them. Insert Cell and Delete Cell are never added to enabledBy,
            // so they are never disabled.
            enabledBy.Add(Item(menuInsert, "&Table...", delegate(HtmlDocument d) { d.InsertTable(); }), delegate(HtmlDocument d) { return d.QueryStatusTable(); });
            enabledBy.Add(Item(menuInsert, "Insert &Row", delegate(HtmlDocument d) { d.InsertRows(); }), delegate(HtmlDocument d) { return d.QueryStatusInsertRows(); });
            enabledBy.Add(Item(menuInsert, "Insert &Column", delegate(HtmlDocument d) { d.InsertCol(); }), delegate(HtmlDocument d) { return d.QueryStatusInsertCols(); });
            Item(menuInsert, "Insert C&ell", delegate(HtmlDocument d) { d.InsertCell(); });
            enabledBy.Add(Item(menuInsert, "&Delete Row", delegate(HtmlDocument d) { d.DeleteRow(); }), delegate(HtmlDocument d) { return d.QueryStatusDelRows(); });
            enabledBy.Add(Item(menuInsert, "Delete Col&umn", delegate(HtmlDocument d) { d.DeleteCol(); }), delegate(HtmlDocument d) { return d.QueryStatusDelCols(); });
            Item(menuInsert, "Delete Ce&ll", delegate(HtmlDocument d) { d.DeleteCell(); });
            enabledBy.Add(Item(menuInsert, "&Split Cell", delegate(HtmlDocument d) { d.SplitCells(); }), delegate(HtmlDocument d) { return d.QueryStatusSplitCells(); });
            enabledBy.Add(Item(menuInsert, "&Merge Cells", delegate(HtmlDocument d) { d.MergeCells(); }), delegate(HtmlDocument d) { return d.QueryStatusMergeCells(); });
            ToolStripMenuItem form = SubMenu(menuInsert, "&Form");
            Item(form, "Button", delegate(HtmlDocument d) { d.InsertButton(); });
            Item(form, "Fieldset", delegate(HtmlDocument d) { d.InsertFieldset(); });
            Item(form, "IFrame", delegate(HtmlDocument d) { d.InsertIFrame(); });
            Item(form, "Input Button", delegate(HtmlDocument d) { d.InsertInputButton(); });
            Item(form, "Input Checkbox", delegate(HtmlDocument d) { d.InsertInputCheckbox(); });
            Item(form, "Input File Upload", delegate(HtmlDocument d) { d.InsertInputFileUpload(); });
            Item(form, "Input Hidden", delegate(HtmlDocument d) { d.InsertInputHidden(); });
            Item(form, "Input Image", delegate(HtmlDocument d) { d.InsertInputImage(); });
            Item(form, "Input Password", delegate(HtmlDocument d) { d.InsertInputPassword(); });
            Item(form, "Input Radio", delegate(HtmlDocument d) { d.InsertInputRadio(); });
            Item(form, "Input Reset", delegate(HtmlDocument d) { d.InsertInputReset(); });
            Item(form, "Input Submit", delegate(HtmlDocument d) { d.InsertInputSubmit(); });
            Item(form, "Input Text", delegate(HtmlDocument d) { d.InsertInputText(); });
            Item(form, "Select Dropdown", delegate(HtmlDocument d) { d.InsertSelectDropdown(); });
            Item(form, "Select Listbox", delegate(HtmlDocument d) { d.InsertSelectListbox(); });
            Item(form, "Text Area", delegate(HtmlDocument d) { d.InsertTextArea(); });

            // Each character format toggles in the document, and its check mark reflects the
            // document's status the next time the menu opens.
            checkedBy.Add(Item(menuFormat, "&Bold", delegate(HtmlDocument d) { d.TogleBold(); }), delegate(HtmlDocument d) { return d.QueryStatusBold(); });
            checkedBy.Add(Item(menuFormat, "&Italic", delegate(HtmlDocument d) { d.TogleItalic(); }), delegate(HtmlDocument d) { return d.QueryStatusItalic(); });
            checkedBy.Add(Item(menuFormat, "&Underline", delegate(HtmlDocument d) { d.TogleUnderline(); }), delegate(HtmlDocument d) { return d.QueryStatusUnderline(); });
            checkedBy.Add(Item(menuFormat, "S&trikethrough", delegate(HtmlDocument d) { d.TogleStrikeThrough(); }), delegate(HtmlDocument d) { return d.QueryStatusStrikeThrough(); });
            checkedBy.Add(Item(menuFormat, "Su&perscript", delegate(HtmlDocument d) { d.TogleSuperscript(); }), delegate(HtmlDocument d) { return d.QueryStatusSuperscript(); });
            checkedBy.Add(Item(menuFormat, "Su&bscript", delegate(HtmlDocument d) { d.TogleSubscript(); }), delegate(HtmlDocument d) { return d.QueryStatusSubscript(); });
            Item(menuFormat, "&Remove Format", delegate(HtmlDocument d) { d.RemoveFormat(); });
            menuFormat.DropDownItems.Add(new ToolStripSeparator());
            checkedBy.Add(Item(menuFormat, "Justify &Left", delegate(HtmlDocument d) { d.JustifyLeft(); }), delegate(HtmlDocument d) { return d.QueryStatusJustifyLeft(); });
            checkedBy.Add(Item(menuFormat, "Justify &Center", delegate(HtmlDocument d) { d.JustifyCenter(); }), delegate(HtmlDocument d) { return d.QueryStatusJustifyCenter(); });
            checkedBy.Add(Item(menuFormat, "Justify Ri&ght", delegate(HtmlDocument d) { d.JustifyRight(); }), delegate(HtmlDocument d) { return d.QueryStatusJustifyRight(); });
            checkedBy.Add(Item(menuFormat, "Justify &Full", delegate(HtmlDocument d) { d.JustifyFull(); }), delegate(HtmlDocument d) { return d.QueryStatusJustifyFull(); });
            // Justify None, Indent and Outdent have no status query, so they never show a check.
            Item(menuFormat, "Justify &None", delegate(HtmlDocument d) { d.JustifyNone(); });
            Item(menuFormat, "In&dent", delegate(HtmlDocument d) { d.Indent(); });
            Item(menuFormat, "&Outdent", delegate(HtmlDocument d) { d.Outdent(); });
            checkedBy.Add(Item(menuFormat, "Bull&eted List", delegate(HtmlDocument d) { d.TogleInsertUnorderedList(); }), delegate(HtmlDocument d) { return d.QueryStatusUnorderedList(); });
            checkedBy.Add(Item(menuFormat, "Nu&mbered List", delegate(HtmlDocument d) { d.TogleInsertOrderedList(); }), delegate(HtmlDocument d) { return d.QueryStatusOrderedList(); });
            menuFormat.DropDownItems.Add(new ToolStripSeparator());
            Item(menuFormat, "Fo&nt...", delegate(HtmlDocument d)
            {
                // The dialog is disposed after use. Only the chosen font's name is applied; its
                // size and style are not.
                using (FontDialog dialog = new FontDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        d.FontName = dialog.Font.Name;
            });
            ToolStripMenuItem fontSize = SubMenu(menuFormat, "Font &Size");
            // Font sizes run from 1 to 7. size is copied from i so that each anonymous method
            // captures its own value; the shared loop variable would be 8 for every item by the
            // time they are clicked.
            for (int i = 1; i <= 7; i++)
            {
                int size = i;
                Item(fontSize, size.ToString(), delegate(HtmlDocument d) { d.FontSize = size; });
            }
            ToolStripMenuItem paragraph = SubMenu(menuFormat, "P&aragraph");
            // Each name is passed to FormatBlock exactly as shown in the menu. format holds a
            // per-iteration copy for the anonymous method to capture.
            foreach (string block in new string[] { "Normal", "Heading 1", "Heading 2", "Heading 3", "Heading 4", "Heading 5", "Heading 6", "Formatted" })
            {
                string format = block;
                Item(paragraph, format, delegate(HtmlDocument d) { d.FormatBlock = format; });
            }
            Item(menuFormat, "Te&xt Colour...", delegate(HtmlDocument d)
            {
                // The selection colour changes only when the dialog returns OK; Cancel makes no
                // call into the document.
                using (ColorDialog dialog = new ColorDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        d.SelectionForeColor = dialog.Color;
            });
            Item(menuFormat, "Bac&kground Colour...", delegate(HtmlDocument d)
            {
                using (ColorDialog dialog = new ColorDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        d.SelectionBackColor = dialog.Color;
            });

            // Each of the seven arrange items is enabled only when its status query on the active
            // document returns true.
            enabledBy.Add(Item(menuArrange, "&Absolute Position", delegate(HtmlDocument d) { d.AbsolutePosition(); }), delegate(HtmlDocument d) { return d.QueryStatusPositionAbsolute(); });
            enabledBy.Add(Item(menuArrange, "Bring &Forward", delegate(HtmlDocument d) { d.BringForward(); }), delegate(HtmlDocument d) { return d.QueryStatusBringForward(); });
            enabledBy.Add(Item(menuArrange, "Send &Backward", delegate(HtmlDocument d) { d.SendBackward(); }), delegate(HtmlDocument d) { return d.QueryStatusSendBackward(); });
            enabledBy.Add(Item(menuArrange, "Bring to Fron&t", delegate(HtmlDocument d) { d.BringToFront(); }), delegate(HtmlDocument d) { return d.QueryStatusBringToFront(); });
            enabledBy.Add(Item(menuArrange, "Send to Bac&k", delegate(HtmlDocument d) { d.SendToBack(); }), delegate(HtmlDocument d) { return d.QueryStatusSendToBack(); });
            enabledBy.Add(Item(menuArrange, "Bring A&bove Text", delegate(HtmlDocument d) { d.BringAboveText(); }), delegate(HtmlDocument d) { return d.QueryStatusBringAboveText(); });
            enabledBy.Add(Item(menuArrange, "Send Below Te&xt", delegate(HtmlDocument d) { d.SendBelowText(); }), delegate(HtmlDocument d) { return d.QueryStatusSendBelowText(); });
        }
    }
}
