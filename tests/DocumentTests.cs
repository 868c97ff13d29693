/*
 * Drives document window 0 of a MainForm through its public methods and checks the editing
 * control's stub for the outcome. The outcome is read from the stub's recorded { command, showUI,
 * value } triples, its DocumentHTML and IsDirty, and files written to the temp folder. Several
 * tests set the stub's Statuses or DOM.CommandStates tables first to choose what the engine
 * reports. Each test holds the form in a using block, so it is disposed even when an assertion
 * fails. Tests that compare Commands from index 0, or as a whole array, rely on the list holding
 * only what that test triggered.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DHTMLEDLib;
using mshtml;
using Xunit;

namespace HtmlEditor.Tests
{
    /// <summary>
    /// The jobs of a document window, on the document the program opens at start, read from
    /// what the editing engine's stand-in received.
    /// </summary>
    public class DocumentTests
    {
        /// <summary>
        /// Builds a unique path from a GUID in N form (32 hex digits, no dashes). With null html no
        /// file is created, so a later File.Exists check shows whether a save wrote there.
        /// </summary>
        private static string TempFile(string html)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            if (html != null)
                File.WriteAllText(path, html);
            return path;
        }

        [Fact]
        public void OpenLoadsTheChosenFileAndCancelKeepsTheDocument()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                string path = TempFile("<html><head><title>T</title></head><body>one</body></html>");
                Ui.Answer(path, "Open", null);
                doc.LoadDocument();
                Assert.Equal(path, doc.FileFullPath);
                // The expected title is the text between the title tags of the file written above.
                Assert.Equal("T", doc.DocumentTitle);

                // With "Cancel" as the answer, the second file must not be loaded: the path and
                // body text stay those of the first file.
                Ui.Answer(TempFile("<p>other</p>"), "Cancel", null);
                doc.LoadDocument();
                Assert.Equal(path, doc.FileFullPath);
                Assert.Contains("one", doc.DocumentHtml);
            }
        }

        [Fact]
        public void SaveWritesToThePathOrAsksForOneProposingTheTabText()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // The stub's DocumentHTML setter marks the control dirty, so the IsDirty check
                // below shows that saving to a given path cleared it.
                doc.HTMLEditor.DocumentHTML = "<p>saved</p>";
                string path = TempFile(null);
                doc.SaveDocument(path);
                Assert.Equal("<p>saved</p>", File.ReadAllText(path));
                Assert.False(doc.HTMLEditor.IsDirty);

                string other = TempFile(null);
                // With "Cancel", saving with a null path must write nothing to the offered file
                // and leave the tab text at "Document 1".
                Ui.Answer(other, "Cancel", null);
                doc.SaveDocument(null);
                Assert.False(File.Exists(other));
                Assert.Equal("Document 1", doc.TabText);

                // An empty path is expected to behave like null, asking for a file. Ui.Proposed
                // must hold the tab text, and afterwards the tab text becomes the chosen file's
                // name.
                Ui.Answer(other, "Save", null);
                doc.SaveDocument("");
                Assert.Equal("Document 1", Ui.Proposed);
                Assert.Equal("<p>saved</p>", File.ReadAllText(other));
                Assert.Equal(Path.GetFileName(other), doc.TabText);
            }
        }

        [Fact]
        public void CloseAsksToSaveUnsavedChanges()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument yes = Ui.Document(main, 0);
                string path = TempFile("<p>old</p>");
                object temp = path;
                // LoadDocument on the stub sets DocumentHTML, then clears IsDirty and records the
                // path. The DocumentHTML set on the next line makes the control dirty again, which
                // is what the close must react to.
                yes.HTMLEditor.LoadDocument(ref temp);
                yes.HTMLEditor.DocumentHTML = "<p>new</p>";
                Ui.Answer(null, "Yes", null);
                // Answering "Yes" must save to the loaded path, so the file then holds the new
                // HTML.
                yes.Close();
                Assert.Equal("<p>new</p>", File.ReadAllText(path));

                // The first drop-down item under File must yield a new document at index 0, where
                // the closed one was.
                Ui.Item(main.MainMenuStrip.Items, "File").DropDownItems[0].PerformClick();
                HtmlDocument no = Ui.Document(main, 0);
                temp = path;
                no.HTMLEditor.LoadDocument(ref temp);
                no.HTMLEditor.DocumentHTML = "<p>dropped</p>";
                Ui.Answer(null, "No", null);
                // Answering "No" must close without writing: the file keeps the HTML saved above,
                // and no documents remain in the dock panel.
                no.Close();
                Assert.Equal("<p>new</p>", File.ReadAllText(path));
                Assert.Empty(Ui.Dock(main).DocumentsToArray());
            }
        }

        [Fact]
        public void EditCommandsGoToTheEngineInTheDesignerAndToTheSourceBoxInSourceView()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // In the designer the six edit commands must arrive in call order under these
                // names. The count check at the end shows that the source-view calls add none.
                doc.Undo(); doc.Redo(); doc.Cut(); doc.Copy(); doc.Paste(); doc.SelectAll();
                string[] names = { "Undo", "Redo", "Cut", "Copy", "Paste", "SelectAll" };
                Ui.AssertReceived(doc, names);

                doc.HTMLEditor.DocumentHTML = "<p>source</p>";
                doc.TogleSourceCode();
                // The source view's RichTextBox is found by its control name. DoEvents lets
                // pending window messages run before the selection is checked.
                RichTextBox source = (RichTextBox)doc.Controls["htmlhighlight"];
                Application.DoEvents();
                doc.SelectAll();
                // SelectAll must select the whole source text.
                Assert.Equal(source.Text.Length, source.SelectionLength);
                doc.Copy();
                // The caret is placed at the end, so pasting the copied text appends a second
                // copy. TrimEnd lets trailing whitespace differ.
                source.Select(source.TextLength, 0);
                doc.Paste();
                Assert.Equal("<p>source</p><p>source</p>", source.Text.TrimEnd());
                doc.SelectAll();
                doc.Cut();
                Assert.Equal("", source.Text);
                // Still six: every edit made in source view stayed in the box.
                Assert.Equal(6, doc.HTMLEditor.Commands.Count);
            }
        }

        [Fact]
        public void CharacterFormatSendsEachCommandWithItsValue()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // Toggles and RemoveFormat are expected with null values. FontName, FontSize and
                // FormatBlock pass their values through, with FontSize as the int 5.
                doc.TogleBold(); doc.TogleItalic(); doc.TogleUnderline(); doc.TogleStrikeThrough();
                doc.TogleSuperscript(); doc.TogleSubscript(); doc.RemoveFormat();
                doc.FontName = "Arial";
                doc.FontSize = 5;
                doc.FormatBlock = "Heading 1";
                // FromArgb(255, 0, 0) is not a named colour and is expected as "#FF0000".
                // Color.Red is named and is expected as "Red".
                doc.SelectionForeColor = Color.FromArgb(255, 0, 0);
                doc.SelectionBackColor = Color.Red;
                object[][] expected = {
                    new object[] { "Bold", false, null }, new object[] { "Italic", false, null },
                    new object[] { "Underline", false, null }, new object[] { "StrikeThrough", false, null },
                    new object[] { "Superscript", false, null }, new object[] { "Subscript", false, null },
                    new object[] { "RemoveFormat", false, null }, new object[] { "FontName", false, "Arial" },
                    new object[] { "FontSize", false, 5 }, new object[] { "FormatBlock", false, "Heading 1" },
                    new object[] { "ForeColor", false, "#FF0000" }, new object[] { "BackColor", false, "Red" } };
                // xUnit compares the nested arrays element by element, so order, showUI and every
                // value must match.
                Assert.Equal(expected, doc.HTMLEditor.Commands.ToArray());
            }
        }

        [Fact]
        public void ParagraphCommandsReachTheEngine()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // The Togle list methods are expected to send the engine's names
                // InsertUnorderedList and InsertOrderedList. All nine commands must arrive in call
                // order.
                doc.JustifyLeft(); doc.JustifyCenter(); doc.JustifyRight(); doc.JustifyFull(); doc.JustifyNone();
                doc.Indent(); doc.Outdent(); doc.TogleInsertUnorderedList(); doc.TogleInsertOrderedList();
                string[] names = { "JustifyLeft", "JustifyCenter", "JustifyRight", "JustifyFull", "JustifyNone",
                    "Indent", "Outdent", "InsertUnorderedList", "InsertOrderedList" };
                Ui.AssertReceived(doc, names);
            }
        }

        [Fact]
        public void CreateLinkUsesTheUrlOrTheEnginesDialog()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // A non-empty URL is sent as the value without the engine's dialog. An empty one
                // must send showUI true and a null value, leaving the URL to the dialog.
                doc.CreateLink("http://example.org/");
                Assert.Equal(new object[] { "CreateLink", false, "http://example.org/" }, Ui.Last(doc));
                doc.CreateLink("");
                Assert.Equal(new object[] { "CreateLink", true, null }, Ui.Last(doc));
                doc.Unlink();
                Assert.Equal(new object[] { "Unlink", false, null }, Ui.Last(doc));
            }
        }

        [Fact]
        public void InsertCommandsReachTheEngine()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // InsertImage leaves the choice to the engine's dialog (showUI true). InsertBreak
                // goes through the selection's pasteHTML, which the stub records under that name.
                doc.InsertImage();
                Assert.Equal(new object[] { "InsertImage", true, null }, Ui.Last(doc));
                doc.InsertBreak();
                Assert.Equal(new object[] { "pasteHTML", false, "<br>" }, Ui.Last(doc));
                // Clearing lets the following list be compared from its start.
                doc.HTMLEditor.Commands.Clear();
                doc.InsertHorizontalRule(); doc.InsertButton(); doc.InsertFieldset(); doc.InsertIFrame();
                doc.InsertInputButton(); doc.InsertInputCheckbox(); doc.InsertInputFileUpload(); doc.InsertInputHidden();
                doc.InsertInputImage(); doc.InsertInputPassword(); doc.InsertInputRadio(); doc.InsertInputReset();
                doc.InsertInputSubmit(); doc.InsertInputText(); doc.InsertSelectDropdown(); doc.InsertSelectListbox();
                doc.InsertTextArea();
                string[] names = { "InsertHorizontalRule", "InsertButton", "InsertFieldset", "InsertIFrame",
                    "InsertInputButton", "InsertInputCheckbox", "InsertInputFileUpload", "InsertInputHidden",
                    "InsertInputImage", "InsertInputPassword", "InsertInputRadio", "InsertInputReset",
                    "InsertInputSubmit", "InsertInputText", "InsertSelectDropdown", "InsertSelectListbox", "InsertTextArea" };
                Ui.AssertReceived(doc, names);
            }
        }

        [Fact]
        public void InsertTableSendsWhatTheDialogAskedAndCancelInsertsNothing()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // With "Cancel", InsertTable must send nothing at all.
                Ui.Answer(null, "Cancel", null);
                doc.InsertTable();
                Assert.Empty(doc.HTMLEditor.Commands);

                // The delegate sets the fields of the form it receives by control name: 4 rows, 5
                // columns, caption "Prices", spacing 2, padding 1, border 3, centred, width 50%.
                Ui.Answer(null, "OK", delegate(Form form)
                {
                    ((NumericUpDown)form.Controls["numericRows"]).Value = 4;
                    ((NumericUpDown)form.Controls["numericColumns"]).Value = 5;
                    form.Controls["textCaption"].Text = "Prices";
                    ((NumericUpDown)form.Controls["numericSpacing"]).Value = 2;
                    ((NumericUpDown)form.Controls["numericPadding"]).Value = 1;
                    ((NumericUpDown)form.Controls["numericBorder"]).Value = 3;
                    ((ComboBox)form.Controls["comboAlignment"]).SelectedItem = "center";
                    form.Controls["textWidth"].Text = "50%";
                });
                doc.InsertTable();
                // The table goes as DECMD_INSERTTABLE with a DEInsertTableParam as the third entry
                // of the record.
                Assert.Equal(DHTMLEDITCMDID.DECMD_INSERTTABLE, Ui.Last(doc)[0]);
                DEInsertTableParam param = (DEInsertTableParam)Ui.Last(doc)[2];
                Assert.Equal(4, param.NumRows);
                Assert.Equal(5, param.NumCols);
                Assert.Equal("Prices", param.Caption);
                // Spacing and padding are expected in CellAttrs; border, alignment and width are
                // expected in TableAttrs. Both strings are compared whole, including the spaces
                // around the first "=".
                Assert.Equal("cellspacing='2' cellpadding='1'", param.CellAttrs);
                Assert.Equal("border = '3' align='center' width='50%'", param.TableAttrs);
            }
        }

        [Fact]
        public void TableCommandsRunOnlyWhenTheEngineReportsThemEnabled()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // With Statuses empty, the stub reports every command enabled, so all eight table
                // commands must be sent, in this order.
                doc.InsertRows(); doc.InsertCol(); doc.InsertCell(); doc.DeleteRow();
                doc.DeleteCol(); doc.DeleteCell(); doc.SplitCells(); doc.MergeCells();
                DHTMLEDITCMDID[] ids = { DHTMLEDITCMDID.DECMD_INSERTROW, DHTMLEDITCMDID.DECMD_INSERTCOL,
                    DHTMLEDITCMDID.DECMD_INSERTCELL, DHTMLEDITCMDID.DECMD_DELETEROWS, DHTMLEDITCMDID.DECMD_DELETECOLS,
                    DHTMLEDITCMDID.DECMD_DELETECELLS, DHTMLEDITCMDID.DECMD_SPLITCELL, DHTMLEDITCMDID.DECMD_MERGECELLS };
                Ui.AssertReceived(doc, ids);

                // Once INSERTROW and INSERTTABLE are disabled, InsertTable (even with "OK") and
                // InsertRows must send nothing, so the count stays at eight.
                doc.HTMLEditor.Statuses[DHTMLEDITCMDID.DECMD_INSERTROW] = DHTMLEDITCMDF.DECMDF_DISABLED;
                doc.HTMLEditor.Statuses[DHTMLEDITCMDID.DECMD_INSERTTABLE] = DHTMLEDITCMDF.DECMDF_DISABLED;
                Ui.Answer(null, "OK", null);
                doc.InsertTable();
                doc.InsertRows();
                Assert.Equal(ids.Length, doc.HTMLEditor.Commands.Count);
            }
        }

        [Fact]
        public void ArrangeCommandsReachTheEngine()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // Each arrange method must send its own DECMD id, in call order.
                doc.AbsolutePosition(); doc.BringForward(); doc.SendBackward(); doc.BringToFront();
                doc.SendToBack(); doc.BringAboveText(); doc.SendBelowText();
                DHTMLEDITCMDID[] ids = { DHTMLEDITCMDID.DECMD_MAKE_ABSOLUTE, DHTMLEDITCMDID.DECMD_BRING_FORWARD,
                    DHTMLEDITCMDID.DECMD_SEND_BACKWARD, DHTMLEDITCMDID.DECMD_BRING_TO_FRONT, DHTMLEDITCMDID.DECMD_SEND_TO_BACK,
                    DHTMLEDITCMDID.DECMD_BRING_ABOVE_TEXT, DHTMLEDITCMDID.DECMD_SEND_BELOW_TEXT };
                Ui.AssertReceived(doc, ids);
            }
        }

        [Fact]
        public void SourceViewShowsTheHtmlHighlightedAndItsEditsReachTheDocument()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                ToolStripItemCollection menu = doc.HTMLEditor.ContextMenuStrip.Items;
                // Checked positions: 1 is inside the comment (green), 10 is the tag's "<" (blue),
                // and 13 starts the attribute name class (red). Position 19 is the opening quote
                // of the value (purple), and 25 is in the text "text", which keeps the box's
                // default colour.
                doc.HTMLEditor.DocumentHTML = "<!-- c --><p class=\"x\">text</p>";
                doc.TogleSourceCode();
                RichTextBox source = (RichTextBox)doc.Controls["htmlhighlight"];
                Assert.Equal("<!-- c --><p class=\"x\">text</p>", source.Text);
                Assert.Equal(new Color[] { Color.Green, Color.Blue, Color.Red, Color.Purple, source.ForeColor },
                    new Color[] { ColourAt(source, 1), ColourAt(source, 10), ColourAt(source, 13), ColourAt(source, 19), ColourAt(source, 25) });
                // In source view, Undo must be hidden and the view item must read "View Designer".
                Assert.False(Ui.Item(menu, "Undo").Available);
                Assert.Equal("View Designer", Ui.Item(menu, "View Designer").Text);

                // Text put into the source box must become the document's HTML on switching back.
                // The designer items then return, and the toggle reads "View source" again.
                source.Text = "<p>edited</p>";
                doc.TogleSourceCode();
                Assert.Equal("<p>edited</p>", doc.DocumentHtml);
                Assert.True(Ui.Item(menu, "Undo").Available);
                Assert.True(Ui.Item(menu, "View source").Available);
            }
        }

        /// <summary>
        /// Reads the colour of one character by selecting it, which moves the box's selection as a
        /// side effect.
        /// </summary>
        private static Color ColourAt(RichTextBox box, int index)
        {
            box.Select(index, 1);
            return box.SelectionColor;
        }

        [Fact]
        public void DesignerContextMenuShowsTableItemsOnlyWhenInsertingARowIsEnabled()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                ContextMenuStrip menu = doc.HTMLEditor.ContextMenuStrip;
                // With INSERTROW disabled, a right click must hide table items such as "Insert
                // rows" and "Delete columns" but keep arrange items such as "Bring Forward".
                doc.HTMLEditor.Statuses[DHTMLEDITCMDID.DECMD_INSERTROW] = DHTMLEDITCMDF.DECMDF_DISABLED;
                RightClick(doc);
                Assert.False(Ui.Item(menu.Items, "Insert rows").Available);
                Assert.False(Ui.Item(menu.Items, "Delete columns").Available);
                Assert.True(Ui.Item(menu.Items, "Bring Forward").Available);
                menu.Close();

                // Clearing Statuses makes every command enabled again, so the table items return
                // and the menu is shown.
                doc.HTMLEditor.Statuses.Clear();
                RightClick(doc);
                Assert.True(Ui.Item(menu.Items, "Insert rows").Available);
                Assert.True(menu.Visible);
                menu.Close();
            }
        }

        private static void RightClick(HtmlDocument doc)
        {
            // Calls the protected Control.OnMouseUp by reflection with the right button at (10,
            // 10). Invoke dispatches virtually, so the stub's override runs and raises
            // ShowContextMenu.
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(doc.HTMLEditor, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0) });
        }

        [Fact]
        public void ViewOptionsSetTheEngine()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // ShoWBorders, ShowGlyps and SnapToGrid are expected to set ShowBorders,
                // ShowDetails and SnapToGrid, and EnableEdit false to turn on BrowseMode. 2D
                // positioning and multiple selection must go as named commands with the value
                // true, at indices 0 and 1.
                doc.ShoWBorders = true;
                doc.ShowGlyps = true;
                doc.SnapToGrid = true;
                doc.EnableEdit = false;
                doc.Position2D = true;
                doc.MultipleSelection = true;
                Assert.True(doc.HTMLEditor.ShowBorders && doc.HTMLEditor.ShowDetails && doc.HTMLEditor.SnapToGrid);
                Assert.True(doc.HTMLEditor.BrowseMode);
                Assert.Equal(new object[] { "2D-Position", false, true }, doc.HTMLEditor.Commands[0]);
                Assert.Equal(new object[] { "MultipleSelection", false, true }, doc.HTMLEditor.Commands[1]);
            }
        }

        [Fact]
        public void PrintAndPrintPreview()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // Print must send "Print" without the engine's UI, and PrintPrev the same command
                // with showUI true.
                doc.Print();
                doc.PrintPrev();
                Assert.Equal(new object[] { "Print", false, null }, doc.HTMLEditor.Commands[0]);
                Assert.Equal(new object[] { "Print", true, null }, doc.HTMLEditor.Commands[1]);
            }
        }

        [Fact]
        public void QueryStatusReportsStatesAndOnlyExactlyEnabledCommands()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // QueryStatusBold is expected to follow DOM.CommandStates, which answers false for
                // a missing key. QueryStatusMergeCells is expected to follow the stub's
                // QueryStatus: true with no entry, false once DECMDF_DISABLED is set.
                Assert.False(doc.QueryStatusBold());
                doc.HTMLEditor.DOM.CommandStates["Bold"] = true;
                Assert.True(doc.QueryStatusBold());
                doc.ShoWBorders = true;
                Assert.True(doc.QueryStatusShowBorders());
                Assert.True(doc.QueryStatusMergeCells());
                doc.HTMLEditor.Statuses[DHTMLEDITCMDID.DECMD_MERGECELLS] = DHTMLEDITCMDF.DECMDF_DISABLED;
                Assert.False(doc.QueryStatusMergeCells());
            }
        }

        [Fact]
        public void ElementUnderCaretFollowsTheSelectionType()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // With nothing selected, the stub's selection holds a BODY element. A "Control"
                // selection must give the control range's element, "Text" the range's parent, and
                // "None" also the parent, here the image.
                Assert.Equal("BODY", doc.GetElementUnderCaret().tagName);
                HTMLElement image = new HTMLElement("IMG");
                doc.HTMLEditor.DOM.Select("Control", image);
                Assert.Same(image, doc.GetElementUnderCaret());
                HTMLElement paragraph = new HTMLElement("P");
                doc.HTMLEditor.DOM.Select("Text", paragraph);
                Assert.Same(paragraph, doc.GetElementUnderCaret());
                doc.HTMLEditor.DOM.Select("None", image);
                Assert.Same(image, doc.GetElementUnderCaret());
            }
        }
    }
}
