/*
 * Drives the main window through the Ui helpers and checks the effects on each document's
 * HTMLEditor. Judging by the expected values, the editor records each command it receives as its
 * name, a UI flag and a value. Its Statuses and DOM.CommandStates are set by the tests to decide
 * how menu items look. Selecting through DOM makes the property window refresh.
 */
using System;
using System.Windows.Forms;
using DHTMLEDLib;
using mshtml;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace HtmlEditor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartOpensOneDocumentAndThePropertyWindow()
        {
            // Disposing the form at the end of the block closes the window before the next test
            // starts.
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                Assert.Single(Ui.Dock(main).DocumentsToArray());
                Assert.Equal("Document 1", doc.TabText);
                Assert.Equal(DockState.DockRight, doc.PropertyWindow.DockState);
                Assert.True(doc.PropertyWindow.Visible);
            }
        }

        [Fact]
        public void NewOpensAnotherDocumentThatTheMenusThenCommand()
        {
            using (MainForm main = Ui.Start())
            {
                ToolStripItemCollection menus = main.MainMenuStrip.Items;
                // Item matches menu text with ampersands removed, so "&File" matches "File".
                Ui.Item(Ui.Item(menus, "File").DropDownItems, "New").PerformClick();
                HtmlDocument second = Ui.Document(main, 1);
                Assert.Equal("Document 2", second.TabText);

                Ui.Item(Ui.Item(menus, "Format").DropDownItems, "Bold").PerformClick();
                // After New, the second document is active, so Bold reaches only that document,
                // with no UI and no value.
                Assert.Equal(new object[] { "Bold", false, null }, Ui.Last(second));
                Assert.Empty(Ui.Document(main, 0).HTMLEditor.Commands);
            }
        }

        [Fact]
        public void MenuStatesComeFromTheActiveDocument()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                ToolStripMenuItem format = Ui.Item(main.MainMenuStrip.Items, "Format");
                ToolStripMenuItem insert = Ui.Item(main.MainMenuStrip.Items, "Insert");
                // Both states are set before the menus open, because the items are expected to
                // read them when their drop-downs are shown.
                doc.HTMLEditor.DOM.CommandStates["Bold"] = true;
                doc.HTMLEditor.Statuses[DHTMLEDITCMDID.DECMD_MERGECELLS] = DHTMLEDITCMDF.DECMDF_DISABLED;
                format.ShowDropDown();
                insert.ShowDropDown();
                Assert.True(Ui.Item(format.DropDownItems, "Bold").Checked);
                Assert.False(Ui.Item(format.DropDownItems, "Italic").Checked);
                // The DISABLED status turns off Merge Cells, while Split Cell, which has no status
                // set, stays enabled.
                Assert.False(Ui.Item(insert.DropDownItems, "Merge Cells").Enabled);
                Assert.True(Ui.Item(insert.DropDownItems, "Split Cell").Enabled);
                insert.HideDropDown();
                format.HideDropDown();
            }
        }

        [Fact]
        public void DisplayChangedShowsTheElementsAttributesButNoEventHandlersInThePropertyWindow()
        {
            using (MainForm main = Ui.Start())
            {
                HtmlDocument doc = Ui.Document(main, 0);
                // The element gets three attributes, but the list is expected to show two: onload
                // is left out as an event handler, and alt, whose value is null, shows an empty
                // string.
                HTMLElement element = new HTMLElement("IMG");
                element.Attributes.Add(new HTMLDOMAttribute("src", "a.png"));
                element.Attributes.Add(new HTMLDOMAttribute("onload", "f()"));
                element.Attributes.Add(new HTMLDOMAttribute("alt", null));
                doc.HTMLEditor.DOM.Select("Control", element);
                // The list is found by its control name inside the property window.
                ListView list = (ListView)doc.PropertyWindow.Controls["listProperties"];
                Assert.Equal(2, list.Items.Count);
                Assert.Equal("src", list.Items[0].SubItems[0].Text);
                Assert.Equal("a.png", list.Items[0].SubItems[1].Text);
                Assert.Equal("alt", list.Items[1].SubItems[0].Text);
                Assert.Equal("", list.Items[1].SubItems[1].Text);

                // Selecting text with no element is expected to empty the list.
                doc.HTMLEditor.DOM.Select("Text", null);
                Assert.Equal(0, list.Items.Count);
            }
        }
    }
}
