using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HtmlEditor.Tests
{
    /// <summary>
    /// Starts the program's main window and answers its modal dialogs the way a user would.
    /// </summary>
    static class Ui
    {
        /// <summary>The text the last answered dialog showed in its file name box.</summary>
        public static string Proposed;

        public static MainForm Start()
        {
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static DockPanel Dock(MainForm main)
        {
            return (DockPanel)main.Controls["dockPanel"];
        }

        public static HtmlDocument Document(MainForm main, int index)
        {
            return (HtmlDocument)Dock(main).DocumentsToArray()[index];
        }

        public static object[] Last(HtmlDocument document)
        {
            return document.HTMLEditor.Commands[document.HTMLEditor.Commands.Count - 1];
        }

        /// <summary>The document's engine received these commands first, each without UI or value.</summary>
        public static void AssertReceived(HtmlDocument document, Array commands)
        {
            for (int i = 0; i < commands.Length; i++)
                Assert.Equal(new object[] { commands.GetValue(i), false, null }, document.HTMLEditor.Commands[i]);
        }

        public static ToolStripMenuItem Item(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
                if (item.Text.Replace("&", "") == text)
                    return (ToolStripMenuItem)item;
            throw new ArgumentException(text);
        }

        /// <summary>
        /// When the next modal dialog opens: types the file name (if any) into its file name box,
        /// lets fill change its controls, then clicks the button.
        /// </summary>
        public static void Answer(string fileName, string button, Action<Form> fill)
        {
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal)
                        continue;
                    Application.Idle -= idle;
                    Control fileNameBox = null;
                    foreach (Control control in form.Controls)
                        if (control.GetType() == typeof(ComboBox))
                            fileNameBox = control;
                    if (fileNameBox != null)
                        Proposed = fileNameBox.Text;
                    if (fileName != null)
                        fileNameBox.Text = fileName;
                    if (fill != null)
                        fill(form);
                    foreach (Control control in form.Controls)
                        if (control is Button && control.Text == button)
                            ((Button)control).PerformClick();
                    return;
                }
            };
            Application.Idle += idle;
        }
    }
}
