// Stand-in for the DHTML Edit ActiveX control (AxDHTMLEDLib), Internet Explorer's COM editing
// engine, which can't run here. It renders no HTML: it paints its DocumentHTML as plain text and
// the last command it received, and keeps the commands in Commands for whoever reads them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DHTMLEDLib;
using mshtml;

namespace AxDHTMLEDLib
{
    public class _DHTMLEditEvents_ShowContextMenuEvent
    {
        public int xPos;
        public int yPos;

        public _DHTMLEditEvents_ShowContextMenuEvent(int xPos, int yPos)
        {
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _DHTMLEditEvents_ShowContextMenuEventHandler(object sender, _DHTMLEditEvents_ShowContextMenuEvent e);

    public class AxDHTMLEdit : Control, ISupportInitialize
    {
        private string html = "";
        public AxHost.State OcxState;
        public string CurrentDocumentPath;
        public bool IsDirty;
        public bool Busy;
        public bool BrowseMode;
        public bool ShowBorders;
        public bool ShowDetails;
        public bool SnapToGrid;
        public bool SourceCodePreservation;
        public HTMLDocument DOM;
        /// <summary>Each command received, as { name or id, showUI, value or table parameter }.</summary>
        public List<object[]> Commands = new List<object[]>();
        /// <summary>What QueryStatus answers; a command not in it is enabled.</summary>
        public Dictionary<DHTMLEDITCMDID, DHTMLEDITCMDF> Statuses = new Dictionary<DHTMLEDITCMDID, DHTMLEDITCMDF>();

        public event EventHandler DisplayChanged;
        public event _DHTMLEditEvents_ShowContextMenuEventHandler ShowContextMenu;

        public AxDHTMLEdit()
        {
            DOM = new HTMLDocument(this);
            BackColor = SystemColors.Window;
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. The generated ActiveX wrapper uses them
        /// to create the COM control and apply OcxState.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public string DocumentHTML
        {
            get { return html; }
            set
            {
                html = value;
                IsDirty = true;
                Invalidate();
            }
        }

        public string DocumentTitle
        {
            // The title is taken by a pattern over the raw text, not from a parsed document as the
            // engine does. With no title tag, the failed match gives an empty string.
            get { return Regex.Match(html, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value; }
        }

        public void LoadDocument(ref object path)
        {
            DocumentHTML = File.ReadAllText((string)path);
            CurrentDocumentPath = (string)path;
            IsDirty = false;
        }

        public void SaveDocument(ref object path)
        {
            File.WriteAllText((string)path, html);
            CurrentDocumentPath = (string)path;
            IsDirty = false;
        }

        /// <summary>
        /// A command with no entry in Statuses counts as enabled here. The engine instead reports
        /// each command's state from the current document and selection.
        /// </summary>
        public DHTMLEDITCMDF QueryStatus(DHTMLEDITCMDID cmdID)
        {
            DHTMLEDITCMDF status;
            return Statuses.TryGetValue(cmdID, out status) ? status : DHTMLEDITCMDF.DECMDF_ENABLED;
        }

        public void ExecCommand(DHTMLEDITCMDID cmdID)
        {
            Receive(cmdID, false, null);
        }

        public void ExecCommand(DHTMLEDITCMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pInVar)
        {
            Receive(cmdID, false, pInVar);
        }

        internal void Receive(object command, bool showUI, object value)
        {
            Commands.Add(new object[] { command, showUI, value });
            IsDirty = true;
            Invalidate();
            RaiseDisplayChanged();
        }

        internal void RaiseDisplayChanged()
        {
            if (DisplayChanged != null)
                DisplayChanged(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            string last = "";
            if (Commands.Count > 0)
                last = String.Format("{0} ({1}, {2})", Commands[Commands.Count - 1]);
            e.Graphics.DrawString(html + "\n\nLast command: " + last, Font, SystemBrushes.WindowText, ClientRectangle);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && ShowContextMenu != null)
                ShowContextMenu(this, new _DHTMLEditEvents_ShowContextMenuEvent(e.X, e.Y));
        }

        protected override void WndProc(ref Message m)
        {
            // The engine answers a right click with ShowContextMenu, not with the menu itself.
            if (m.Msg != 0x7B)
                base.WndProc(ref m);
        }
    }
}
