/*
 * Wraps a DHTML Edit ActiveX control as a dockable document and exposes its editing, formatting,
 * table, layout and file operations as plain methods and properties. Nearly every operation goes
 * through one of four private ExecCommand helpers. Named string commands go to the MSHTML DOM's
 * execCommand; DHTMLEDITCMDID commands go to the control's own ExecCommand, and only when
 * QueryStatus reports them enabled. A Htmlhighlight text box docked under the editor holds raw
 * HTML while source view is on. TogleSourceCode copies text between the two views and flips which
 * one is visible, and Cut, Copy, Paste and SelectAll pick their target from that visibility. The
 * shared context menu is reshaped by SetDesignerMenu, SetEditContextMenu and the ShowContextMenu
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using DHTMLEDLib;
using System.Drawing.Design;
using System.Drawing;
using mshtml;

namespace HtmlEditor
{
    public partial class HtmlDocument : DockContent
    {
        /// <summary>
        /// Holds whatever PropertyWindow a caller assigns through the PropertyWindow property; this
        /// class only stores and returns it.
        /// </summary>
        private PropertyWindow propWindow;
        
        public HtmlDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads, after InitializeComponent has created the ActiveX
        /// control. It switches on the control's SourceCodePreservation setting before any document
        /// is loaded or saved.
        /// </summary>
        private void htmlDocument_Load(object sender, EventArgs e)
        {
            HTMLEditor.SourceCodePreservation = true;
        }

        /// <summary>
        /// Lets owners of this document hear the editor's display changes without subscribing to
        /// the ActiveX control directly.
        /// </summary>
        public delegate void DisplayChangedEventHandler(object sender, EventArgs e);
        public event DisplayChangedEventHandler DisplayChanged; 

        /// <summary>
        /// Re-raises the control's DisplayChanged with this HtmlDocument as sender and empty args,
        /// so subscribers get the document rather than the ActiveX control. The null check skips
        /// raising when nobody has subscribed, which would otherwise throw.
        /// </summary>
        private void DHTMLEditControl_DisplayChanged(object sender, EventArgs e)
        {
            if (DisplayChanged != null)
                DisplayChanged(this, EventArgs.Empty);
        }
       
        /// <summary>
        /// Path of the document the control last loaded or saved. FormClosing passes it to
        /// SaveDocument, where an empty value makes SaveDocument ask the user for a path.
        /// </summary>
        public string FileFullPath
        {
            get{return DHTMLEditControl.CurrentDocumentPath;}
        }

        /// <summary>
        /// Live HTML of the designer view. It is read straight from the control on each call, so
        /// text typed in source view does not show up here until TogleSourceCode writes it back.
        /// </summary>
        public string DocumentHtml
        {
            get{return DHTMLEditControl.DocumentHTML;}
        }

        public string DocumentTitle
        {
            get{return DHTMLEditControl.DocumentTitle;}
        }

        /// <summary>
        /// Editable is the inverse of the control's BrowseMode: setting true turns browse mode off.
        /// The setter skips the write when the control field is null; the getter reads it directly.
        /// </summary>
        public bool EnableEdit
        {
            get { return !DHTMLEditControl.BrowseMode; }
            set
            {
                if (DHTMLEditControl != null)
                    DHTMLEditControl.BrowseMode = !value;
            }
        }

        /// <summary>
        /// Position2D, MultipleSelection, FormatBlock, FontSize and FontName are write-only. Each
        /// passes its value as the argument of the matching MSHTML command for the current
        /// selection, and has no getter to read the state back.
        /// </summary>
        public bool Position2D
        {
            set{ExecCommand("2D-Position", value);}
        }

        public bool MultipleSelection
        {
            set{ExecCommand("MultipleSelection", value);}
        }

        public string FormatBlock
        {
            set{ExecCommand("FormatBlock", value);}
        }

        public int FontSize
        {
            set{ExecCommand("FontSize", value);}
        }

        public string FontName
        {
            set{ExecCommand("FontName", value);}
        }

        /// <summary>
        /// ColorTranslator.ToHtml turns the colour into an HTML colour string before it is sent. A
        /// named colour such as Color.Red becomes "Red", while Color.FromArgb(255, 0, 128) becomes
        /// "#FF0080".
        /// </summary>
        public Color SelectionForeColor
        {
            set{ExecCommand("ForeColor", ColorTranslator.ToHtml(value));}
        }

        public Color SelectionBackColor
        {
            set{ExecCommand("BackColor", ColorTranslator.ToHtml(value));}
        }

        /// <summary>
        /// Gives direct access to the underlying ActiveX control. Internally it is the same object
        /// as DHTMLEditControl, so code using either name works on the same editor.
        /// </summary>
        public AxDHTMLEDLib.AxDHTMLEdit HTMLEditor
        {
            get{return DHTMLEditControl;}
        }
        
        /// <summary>
        /// ShoWBorders and ShowGlyps map to the control's ShowBorders and ShowDetails display
        /// settings. QueryStatusShowBorders and QueryStatusShowDetails read the same two values.
        /// </summary>
        public bool ShoWBorders
        {
            get { return DHTMLEditControl.ShowBorders; }
            set { DHTMLEditControl.ShowBorders = value; }
        }

        public bool ShowGlyps
        {
            get { return DHTMLEditControl.ShowDetails; }
            set { DHTMLEditControl.ShowDetails = value; }
        }

        public bool SnapToGrid
        {
            get { return HTMLEditor.SnapToGrid; }
            set { HTMLEditor.SnapToGrid = value; }
        }

        public PropertyWindow PropertyWindow
        {
            get { return propWindow; }
            set { propWindow = value; }
        }

        /// <summary>
        /// Shows an open dialog filtered to .html and .htm. On Cancel it returns and leaves the
        /// current document untouched.
        /// </summary>
        public void LoadDocument()
        {
            string filepath = String.Empty;
            using (OpenFileDialog openDlg = new OpenFileDialog())
            {
                openDlg.Filter = "HTML files (*.html;*.htm)|*.html;*.htm";

                if (openDlg.ShowDialog(this) == DialogResult.OK)
                    filepath = openDlg.FileName;
                else return;
            }

            // The control's LoadDocument takes its path as a by-ref object argument, so the string
            // is boxed into a local first.
            object temp = filepath;
            DHTMLEditControl.LoadDocument(ref temp); 
        }

        /// <summary>
        /// Saves to FilePath when one is given. When it is null or empty, it shows a save dialog
        /// whose file name starts as the current tab text. Cancelling that dialog returns without
        /// saving anything.
        /// </summary>
        public void SaveDocument(string FilePath)
        {
            string filepath = FilePath;
            if (filepath == null || filepath.Length == 0)
            {
                using (SaveFileDialog sd = new SaveFileDialog())
                {
                    sd.Filter = "HTML files (*.html;*.htm)|*.html;*.htm";
                    sd.FileName = base.TabText;
                    if (sd.ShowDialog(this) == DialogResult.OK)
                    {
                        filepath = sd.FileName;
                        // Only the file name part becomes the tab caption, so a chosen path ending
                        // in \site\index.html shows as "index.html". A save to an existing path
                        // leaves the tab text unchanged.
                        base.TabText = System.IO.Path.GetFileName(sd.FileName);
                    }
                    else return;
                }
            }

            object temp = filepath;
            DHTMLEditControl.SaveDocument(ref temp);
        }

        #region Edit Menu Options
        /// <summary>
        /// Cut, Paste, Copy and SelectAll act on the designer while the ActiveX editor is visible,
        /// and on the source text box otherwise. Undo, Redo and the formatting commands below
        /// always target the designer, even in source view.
        /// </summary>
        public void Cut()
        {
            if (HTMLEditor.Visible)
                ExecCommand("Cut", null);
            else htmlhighlight.Cut();
        }

        public void Paste()
        {
            if (HTMLEditor.Visible)
                ExecCommand("Paste", null);
            else htmlhighlight.Paste();
        }

        public void Copy()
        {
            if (HTMLEditor.Visible)
                ExecCommand("Copy", null);
            else htmlhighlight.Copy();
        }

        public void Undo()
        {
            ExecCommand("Undo", null);
        }

        public void Redo()
        {
            ExecCommand("Redo", null);
        }

        public void JustifyLeft()
        {
            ExecCommand("JustifyLeft", null);
        }

        public void JustifyRight()
        {
            ExecCommand("JustifyRight", null);
        }

        public void JustifyCenter()
        {
            ExecCommand("JustifyCenter", null);
        }

        public void JustifyFull()
        {
            ExecCommand("JustifyFull", null);
        }

        public void JustifyNone()
        {
            ExecCommand("JustifyNone", null);
        }

        public void TogleItalic()
        {
            ExecCommand("Italic", null);
        }

        public void TogleBold()
        {
            ExecCommand("Bold", null);
        }

        public void TogleUnderline()
        {
            ExecCommand("Underline", null);
        }

        public void TogleStrikeThrough()
        {
            ExecCommand("StrikeThrough", null); 
        }

        public void TogleSuperscript()
        {
            ExecCommand("Superscript", null);
        }

        public void TogleSubscript()
        {
            ExecCommand("Subscript", null);
        }

        public void RemoveFormat()
        {
            ExecCommand("RemoveFormat", null);
        }

        public void SelectAll()
        {
            if (HTMLEditor.Visible)
                ExecCommand("SelectAll", null);
            else htmlhighlight.SelectAll();
        }

        /// <summary>
        /// A null or empty url runs CreateLink with UI enabled, so the editor's own link dialog
        /// asks for the address. Any other value is applied straight to the selection without a
        /// dialog.
        /// </summary>
        public void CreateLink(string url)
        {
            if (url==null || url=="")
                ExecCommandWithDialog("CreateLink", null);
            else ExecCommand("CreateLink", url);
        }
        #endregion

        #region Format Menu Options
        public void Unlink()
        {
            ExecCommand("Unlink", null);
        }
        
        public void Indent()
        {
            ExecCommand("Indent", null);
        }

        public void Outdent()
        {
            ExecCommand("Outdent", null);
        }

        public void TogleInsertUnorderedList()
        {
            ExecCommand("InsertUnorderedList", null);
        }

        public void TogleInsertOrderedList()
        {
            ExecCommand("InsertOrderedList", null);
        }
        #endregion

        #region Insert Menu Options

        public void InsertImage()
        {
            ExecCommandWithDialog("InsertImage", null);
        }

        public void InsertHorizontalRule()
        {
            ExecCommand("InsertHorizontalRule", null);
        }

        /// <summary>
        /// Collects table settings from a modal FormTableProperty and, only on OK, packs them into
        /// a DEInsertTableParam for DECMD_INSERTTABLE. With CellSpacing 2 and CellPadding 3 the
        /// CellAttrs string becomes "cellspacing='2' cellpadding='3'". The form is disposed whether
        /// or not the dialog was accepted.
        /// </summary>
        public void InsertTable()
        {
            FormTableProperty f = new FormTableProperty();
            if (DialogResult.OK == f.ShowDialog())
            {
                HtmlTableProperty tblProp = f.TableProperties;
                DEInsertTableParam deInsertParam = new DEInsertTableParamClass();
                deInsertParam.NumRows = tblProp.TableRows;
                deInsertParam.NumCols = tblProp.TableColumns;
                deInsertParam.Caption = tblProp.CaptionText;
                
                deInsertParam.CellAttrs = String.Format("cellspacing='{0}' cellpadding='{1}'",
                                                    tblProp.CellSpacing, tblProp.CellPadding);
                deInsertParam.TableAttrs = String.Format(@"border = '{0}' align='{1}' width='{2}'",
                                                    tblProp.BorderSize, tblProp.TableAlignment, tblProp.TableWidth);

                // The numbered ExecCommand overload takes its argument by ref as an object, so the
                // parameter interface is boxed into a local.
                object param = deInsertParam;
                ExecCommand(DHTMLEDITCMDID.DECMD_INSERTTABLE,
                            OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref param);
            }
            f.Dispose();
        }

        /// <summary>
        /// Table edits such as this go through the QueryStatus-checked overload. When the caret is
        /// not in a place the control accepts, for example outside a table, the call quietly does
        /// nothing.
        /// </summary>
        public void InsertRows()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_INSERTROW);
        }

        public void InsertCol()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_INSERTCOL);
        }

        public void InsertCell()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_INSERTCELL);
        }

        public void DeleteRow()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_DELETEROWS);
        }

        public void DeleteCol()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_DELETECOLS);
        }

        public void DeleteCell()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_DELETECELLS);
        }

        public void SplitCells()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_SPLITCELL);
        }

        public void MergeCells()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_MERGECELLS);
        }

        public void InsertButton()
        {
            ExecCommand("InsertButton", null);
        }

        public void InsertFieldset()
        {
            ExecCommand("InsertFieldset", null);
        }

        public void InsertIFrame()
        {
            ExecCommand("InsertIFrame", null);
        }

        public void InsertInputButton()
        {
            ExecCommand("InsertInputButton", null);
        }

        public void InsertInputCheckbox()
        {
            ExecCommand("InsertInputCheckbox", null);
        }
        
        public void InsertInputFileUpload()
        {
            ExecCommand("InsertInputFileUpload", null);
        }

        public void InsertInputHidden()
        {
            ExecCommand("InsertInputHidden", null);
        }

        public void InsertInputImage()
        {
            ExecCommand("InsertInputImage", null);
        }

        public void InsertInputPassword()
        {
            ExecCommand("InsertInputPassword", null);
        }

        public void InsertInputRadio()
        {
            ExecCommand("InsertInputRadio", null);
        }

        public void InsertInputReset()
        {
            ExecCommand("InsertInputReset", null);
        }

        public void InsertInputSubmit()
        {
            ExecCommand("InsertInputSubmit", null);
        }

        public void InsertInputText()
        {
            ExecCommand("InsertInputText", null);
        }

        public void InsertSelectDropdown()
        {
            ExecCommand("InsertSelectDropdown", null);
        }

        public void InsertSelectListbox()
        {
            ExecCommand("InsertSelectListbox", null);
        }

        public void InsertTextArea()
        {
            ExecCommand("InsertTextArea", null);
        }
        #endregion

        #region Arrange Menu Options

        /// <summary>
        /// Each layout command goes through the checked overload, so it runs only when the control
        /// reports that command enabled for the current selection.
        /// </summary>
        public void AbsolutePosition()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_MAKE_ABSOLUTE);
        }

        public void BringForward()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_BRING_FORWARD);
        }

        public void SendBackward()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_SEND_BACKWARD);
        }

        public void BringToFront()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_BRING_TO_FRONT);
        }

        public void SendToBack()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_SEND_TO_BACK);
        }

        public void BringAboveText()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_BRING_ABOVE_TEXT);
        }

        public void SendBelowText()
        {
            ExecCommand(DHTMLEDITCMDID.DECMD_SEND_BELOW_TEXT);
        }
        #endregion

        /// <summary>
        /// Replaces the current text selection, or inserts at the caret, with a &lt;br&gt; tag
        /// through the MSHTML text range. When the selection is a control selection the cast yields
        /// null and nothing is inserted.
        /// </summary>
        public void InsertBreak()
        {
            IHTMLTxtRange range = HTMLEditor.DOM.selection.createRange() as IHTMLTxtRange;
            if (range != null)
                range.pasteHTML("<br>");
        }

        #region View Menu Options
        /// <summary>
        /// Switches between designer and source view. The visibility test comes first and the flip
        /// comes last, so each branch copies in the right direction. Leaving the designer copies
        /// DocumentHTML into the text box and trims the context menu. Returning writes the text box
        /// back into DocumentHTML, which replaces the designer document with whatever was edited as
        /// source.
        /// </summary>
        public void TogleSourceCode()
        {
            if (HTMLEditor.Visible)
            {
                this.Cursor = Cursors.WaitCursor;
                htmlhighlight.Text = HTMLEditor.DocumentHTML;
                this.Cursor = Cursors.Default;
                SetEditContextMenu();
            }
            else 
            {
                HTMLEditor.DocumentHTML = htmlhighlight.Text;
                SetDesignerMenu();
            }
            // Both controls are docked to fill the form, and the editor sits in front because it
            // was added to Controls first. Hiding it is enough to reveal the source box
            // underneath.
            HTMLEditor.Visible = !HTMLEditor.Visible;
        }
        #endregion
        
        #region File Menu Options
        public void Print()
        {
            ExecCommand("Print", null);
        }

        /// <summary>
        /// Runs the same Print command as Print, but with UI enabled, so the editor shows its print
        /// dialog instead of printing straight away.
        /// </summary>
        public void PrintPrev()
        {
            ExecCommandWithDialog("Print", null);
        }
        #endregion
        
        #region QueryStatus Functions

        /// <summary>
        /// These return MSHTML's queryCommandState for the current selection; for toggles like Bold
        /// that means whether the selection already has the format. They read the DOM directly,
        /// outside the Busy wait and try/catch that the ExecCommand helpers use.
        /// </summary>
        public bool QueryStatusBold()
        {
            return DHTMLEditControl.DOM.queryCommandState("Bold");
        }

        public bool QueryStatusItalic()
        {
            return DHTMLEditControl.DOM.queryCommandState("Italic");
        }

        public bool QueryStatusUnderline()
        {
            return DHTMLEditControl.DOM.queryCommandState("Underline");
        }

        public bool QueryStatusJustifyLeft()
        {
            return DHTMLEditControl.DOM.queryCommandState("JustifyLeft");
        }

        public bool QueryStatusJustifyRight()
        {
            return DHTMLEditControl.DOM.queryCommandState("JustifyRight");
        }

        public bool QueryStatusJustifyCenter()
        {
            return DHTMLEditControl.DOM.queryCommandState("JustifyCenter");
        }

        public bool QueryStatusJustifyFull()
        {
            return DHTMLEditControl.DOM.queryCommandState("JustifyFull");
        }

        public bool QueryStatusStrikeThrough()
        {
            return DHTMLEditControl.DOM.queryCommandState("StrikeThrough");
        }

        public bool QueryStatusSuperscript()
        {
            return DHTMLEditControl.DOM.queryCommandState("Superscript");
        }

        public bool QueryStatusSubscript()
        {
            return DHTMLEditControl.DOM.queryCommandState("Subscript");
        }

        public bool QueryStatusRemoveFormat()
        {
            return DHTMLEditControl.DOM.queryCommandState("RemoveFormat");
        }

        public bool QueryStatusCreateLink()
        {
            return DHTMLEditControl.DOM.queryCommandState("CreateLink");
        }

        public bool QueryStatusUnlink()
        {
            return DHTMLEditControl.DOM.queryCommandState("Unlink");
        }

        public bool QueryStatusIndent()
        {
            return DHTMLEditControl.DOM.queryCommandState("Indent");
        }

        public bool QueryStatusOutdent()
        {
            return DHTMLEditControl.DOM.queryCommandState("Outdent");
        }

        public bool QueryStatusUnorderedList()
        {
            return DHTMLEditControl.DOM.queryCommandState("InsertUnorderedList");
        }

        public bool QueryStatusOrderedList()
        {
            return DHTMLEditControl.DOM.queryCommandState("InsertOrderedList");
        }

        public bool QueryStatusImage()
        {
            return DHTMLEditControl.DOM.queryCommandState("InsertImage");
        }

        public bool QueryStatusHorizontalRule()
        {
            return DHTMLEditControl.DOM.queryCommandState("InsertHorizontalRule");
        }

        public bool QueryStatusCut()
        {
            return DHTMLEditControl.DOM.queryCommandState("Cut");
        }

        public bool QueryStatusForeColor()
        {
            return DHTMLEditControl.DOM.queryCommandState("ForeColor");
        }

        public bool QueryStatusBackColor()
        {
            return DHTMLEditControl.DOM.queryCommandState("BackColor");
        }

        public bool QueryStatusUndo()
        {
            return DHTMLEditControl.DOM.queryCommandState("Undo");
        }

        public bool QueryStatusRedo()
        {
            return DHTMLEditControl.DOM.queryCommandState("Redo");
        }

        public bool QueryStatusPaste()
        {
            return DHTMLEditControl.DOM.queryCommandState("Paste");
        }

        public bool QueryStatusCopy()
        {
            return DHTMLEditControl.DOM.queryCommandState("Copy");
        }

        public bool QueryStatusShowBorders()
        {
            return DHTMLEditControl.ShowBorders;
        }

        public bool QueryStatusShowDetails()
        {
            return DHTMLEditControl.ShowDetails;
        }
        
        /// <summary>
        /// The DHTMLEDITCMDID queries return true only when the status equals DECMDF_ENABLED
        /// exactly. Any other status, such as disabled, latched or not supported, gives false.
        /// </summary>
        public bool QueryStatusTable()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_INSERTTABLE);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusInsertRows()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_INSERTROW);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusInsertCols()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_INSERTCOL);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusDelRows()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_DELETEROWS);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusDelCols()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_DELETECOLS);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusSplitCells()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_SPLITCELL);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusMergeCells()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_MERGECELLS);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusPositionAbsolute()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_MAKE_ABSOLUTE);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusBringForward()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_BRING_FORWARD);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusSendBackward()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_SEND_BACKWARD);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusBringToFront()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_BRING_TO_FRONT);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusSendToBack()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_SEND_TO_BACK);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusBringAboveText()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_BRING_ABOVE_TEXT);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public bool QueryStatusSendBelowText()
        {
            DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(DHTMLEDITCMDID.DECMD_SEND_BELOW_TEXT);
            return flag == DHTMLEDITCMDF.DECMDF_ENABLED;
        }
        #endregion

        #region ExecCommand functions
        
        /// <summary>
        /// Runs a named MSHTML command with its UI turned off. Messages are pumped at least once
        /// and then until the control stops reporting Busy, with a wait cursor shown meanwhile. Any
        /// exception from the wait or the command is swallowed, so a command that fails has no
        /// visible effect.
        /// </summary>
        private void ExecCommand(string commandName, object parameter)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The do-while form pumps pending messages once even when the control is already
                // idle. DoEvents can run other event handlers here, before the command executes.
                do Application.DoEvents(); while (DHTMLEditControl.Busy);
                this.Cursor = Cursors.Default;
                DHTMLEditControl.DOM.execCommand(commandName, false, parameter);
            }
            catch { }
        }

        /// <summary>
        /// Same as the string ExecCommand, except the true flag lets MSHTML show its own dialog for
        /// commands that have one, such as InsertImage, CreateLink or Print.
        /// </summary>
        private void ExecCommandWithDialog(string commandName, object parameter)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                do Application.DoEvents(); while (DHTMLEditControl.Busy);
                this.Cursor = Cursors.Default;
                DHTMLEditControl.DOM.execCommand(commandName, true, parameter);
            }
            catch { }
        }

        /// <summary>
        /// Runs a DHTML Edit command by id, only after the same Busy wait and only when QueryStatus
        /// reports it enabled. Errors are swallowed like the other helpers.
        /// </summary>
        private void ExecCommand(DHTMLEDITCMDID cmdId)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                do Application.DoEvents(); while (DHTMLEditControl.Busy);
                this.Cursor = Cursors.Default;
                
                DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(cmdId);
                if (flag == DHTMLEDITCMDF.DECMDF_ENABLED)
                {
                    DHTMLEditControl.ExecCommand(cmdId);
                }
            }
            catch { }
        }

        /// <summary>
        /// Variant that forwards an execution option and a by-ref argument, used by InsertTable
        /// with OLECMDEXECOPT_DONTPROMPTUSER so the control inserts the table without prompting.
        /// </summary>
        private void ExecCommand(DHTMLEDITCMDID cmdId, OLECMDEXECOPT olecmdexecopt, ref object param)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                do Application.DoEvents(); while (DHTMLEditControl.Busy);
                this.Cursor = Cursors.Default;

                DHTMLEDITCMDF flag = DHTMLEditControl.QueryStatus(cmdId);
                if (flag == DHTMLEDITCMDF.DECMDF_ENABLED)
                {
                    DHTMLEditControl.ExecCommand(cmdId, olecmdexecopt, ref param);
                }
            }
            catch { }
        }
        #endregion

        #region ContextMenu
        /// <summary>
        /// Runs when the designer asks for its context menu. Whether DECMD_INSERTROW is enabled
        /// decides if the four table items and their separator show. This overrides the visibility
        /// SetDesignerMenu gave them, so the table entries appear only when the caret is somewhere
        /// rows can be inserted.
        /// </summary>
        private void DHTMLEditControl_ShowContextMenu(object sender, AxDHTMLEDLib._DHTMLEditEvents_ShowContextMenuEvent e)
        {
            DHTMLEDITCMDF flag = HTMLEditor.QueryStatus(DHTMLEDITCMDID.DECMD_INSERTROW);
            if (flag == DHTMLEDITCMDF.DECMDF_ENABLED)
            {
                MenuItemInsertRows.Visible = true;
                MenuItemInsertCol.Visible = true;
                MenuItemDeleteRows.Visible = true;
                MenuItemDeleteColumns.Visible = true;
                toolStripSeparator3.Visible = true;
            }
            else
            {
                MenuItemInsertRows.Visible = false;
                MenuItemInsertCol.Visible = false;
                MenuItemDeleteRows.Visible = false;
                MenuItemDeleteColumns.Visible = false;
                toolStripSeparator3.Visible = false;
            }
            
            // e.xPos and e.yPos are converted with this form's PointToScreen. That works because
            // the editor is docked to fill the form from (0,0), so its client origin matches the
            // form's.
            contextMenu.Show(this.PointToScreen(new Point(e.xPos, e.yPos)));
        }

        /// <summary>
        /// Asks to save only when the control reports unsaved changes. Yes saves to the current
        /// path, or prompts for one when the path is empty. The handler never sets e.Cancel, so the
        /// form closes after either answer.
        /// </summary>
        private void HtmlDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DHTMLEditControl.IsDirty)
            {
                if (DialogResult.Yes == MessageBox.Show("Do you want to save changes?",
                    "Save changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    SaveDocument(FileFullPath);
                }
            }
        }

        /// <summary>
        /// The menu click handlers only forward to the public methods, so the context menu and
        /// outside callers share one code path, including the view-dependent routing of Cut, Copy,
        /// Paste and SelectAll.
        /// </summary>
        private void MenuItemUndo_Click(object sender, EventArgs e)
        {
            Undo();
        }

        private void MenuItemRedo_Click(object sender, EventArgs e)
        {
            Redo();
        }

        private void MenuItemCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void MenuItemMakeAbsolute_Click(object sender, EventArgs e)
        {
            AbsolutePosition();
        }

        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void MenuItemInsertRows_Click(object sender, EventArgs e)
        {
            InsertRows();
        }

        private void MenuItemInsertCol_Click(object sender, EventArgs e)
        {
            InsertCol();
        }

        private void MenuItemDeleteRows_Click(object sender, EventArgs e)
        {
            DeleteRow();
        }

        private void MenuItemDeleteColumns_Click(object sender, EventArgs e)
        {
            DeleteCol();
        }

        private void MenuItemSendToBack_Click(object sender, EventArgs e)
        {
            SendToBack();
        }

        private void MenuItemBringToFront_Click(object sender, EventArgs e)
        {
            BringToFront();
        }

        private void MenuItemSendBackward_Click(object sender, EventArgs e)
        {
            SendBackward();
        }

        private void MenuItemBringForward_Click(object sender, EventArgs e)
        {
            BringForward();
        }

        private void MenuItemViewSource_Click(object sender, EventArgs e)
        {
            TogleSourceCode();
        }

        /// <summary>
        /// Restores every context-menu item for the designer and sets the toggle entry to "View
        /// source". The ShowContextMenu handler may hide the table items again each time the menu
        /// opens.
        /// </summary>
        private void SetDesignerMenu()
        {
            MenuItemUndo.Visible = true;
            MenuItemRedo.Visible = true;
            toolStripSeparator1.Visible = true;
            MenuItemCut.Visible = true;
            MenuItemCopy.Visible = true;
            MenuItemPaste.Visible = true;
            toolStripSeparator2.Visible = true;
            MenuItemMakeAbsolute.Visible = true;
            toolStripSeparator4.Visible = true;
            MenuItemBringForward.Visible = true;
            MenuItemSendBackward.Visible = true;
            MenuItemBringToFront.Visible = true;
            MenuItemSendToBack.Visible = true;
            toolStripSeparator5.Visible = true;
            MenuItemDeleteColumns.Visible = true;
            MenuItemDeleteRows.Visible = true;
            MenuItemInsertCol.Visible = true;
            MenuItemInsertRows.Visible = true;
            toolStripSeparator3.Visible = true;
            MenuItemSelectAll.Visible = true;
            MenuItemViewSource.Visible = true;
            MenuItemViewSource.Text = "View source";
        }

        /// <summary>
        /// Menu for source view: only Cut, Copy, Paste, their separator, Select All and the view
        /// toggle stay visible, and the toggle reads "View Designer". Undo, Redo, layout and table
        /// items are hidden because their commands would act on the hidden designer.
        /// </summary>
        private void SetEditContextMenu()
        {
            MenuItemUndo.Visible = false;
            MenuItemRedo.Visible = false;
            toolStripSeparator1.Visible = false;
            MenuItemCut.Visible = true;
            MenuItemCopy.Visible = true;
            MenuItemPaste.Visible = true;
            toolStripSeparator2.Visible = true;
            MenuItemMakeAbsolute.Visible = false;
            toolStripSeparator4.Visible = false;
            MenuItemBringForward.Visible = false;
            MenuItemSendBackward.Visible = false;
            MenuItemBringToFront.Visible = false;
            MenuItemSendToBack.Visible = false;
            toolStripSeparator5.Visible = false;
            MenuItemDeleteColumns.Visible = false;
            MenuItemDeleteRows.Visible = false;
            MenuItemInsertCol.Visible = false;
            MenuItemInsertRows.Visible = false;
            toolStripSeparator3.Visible = false;
            MenuItemSelectAll.Visible = true;
            MenuItemViewSource.Visible = true;
            MenuItemViewSource.Text = "View Designer";
        }
        #endregion

        /// <summary>
        /// returns an HTML element's attribute collection
        /// </summary>
        /// <param name="element">IHTMLDOMNode in which collection of attributes is returned</param>
        /// <returns></returns>
        public Dictionary<string, string> GetElementProps(IHTMLDOMNode element)
        {
            // Always returns a dictionary; a null element gives an empty one.
            Dictionary<string, string> properties = new Dictionary<string, string>();
            if (element != null)
            {
                IHTMLAttributeCollection attributeCollection = element.attributes as IHTMLAttributeCollection;

                foreach (IHTMLDOMAttribute attr in attributeCollection)
                {
                    // Skips every attribute whose name starts with "on", such as onclick, so
                    // event-handler attributes never appear in the result.
                    if (!attr.nodeName.StartsWith("on"))
                    {
                        // A null value is stored as an empty string. Dictionary.Add throws if the
                        // same attribute name comes up twice.
                        if (attr.nodeValue != null)
                            properties.Add(attr.nodeName, attr.nodeValue.ToString());
                        else
                            properties.Add(attr.nodeName, "");
                    }
                }
            }

            return properties;
        }

        /// <summary>
        /// returns current element that cursor is over
        /// </summary>
        /// <returns></returns>
        public IHTMLElement GetElementUnderCaret()
        {
            // Picks the element by selection type. "None" (a bare caret) and "Text" collapse a
            // text range to its start and return that point's parent element. "Control" returns
            // the common parent of the selected controls. Any other type returns null.
            switch (HTMLEditor.DOM.selection.type)
            {
                case "None":
                    IHTMLTxtRange range = HTMLEditor.DOM.selection.createRange() as IHTMLTxtRange;
                    if (range != null)
                    {
                        // collapse(true) moves the range's end onto its start. parentElement then
                        // names the element at the start of the selection, not one spanning the
                        // whole selected text.
                        range.collapse(true);
                        return range.parentElement();
                    }
                    break;
                case "Text":
                    {
                        IHTMLTxtRange range2 = HTMLEditor.DOM.selection.createRange() as IHTMLTxtRange;
                        if (range2 != null)
                        {
                            range2.collapse(true);
                            return range2.parentElement();
                        }
                    }
                    break;
                case "Control":
                    IHTMLControlRange controlRange = HTMLEditor.DOM.selection.createRange() as IHTMLControlRange;
                    return controlRange.commonParentElement();
            }

            return null;
        }
    }
}
