/*
 * Starts the editor by turning on visual styles and then running MainForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace HtmlEditor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
