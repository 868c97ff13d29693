// Stand-in for a DockPanel Suite theme package, none of which is served. It reuses the library's
// built-in default factories and replaces the two that don't work under Mono: a document tab
// strip that draws each TabText and activates the tab clicked, and an auto-hide strip that stays
// hidden instead of covering the whole panel.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class VS2005Theme : ThemeBase
    {
        public VS2005Theme()
        {
            Type basic = typeof(DockPanel).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme");
            DockPanelExtender defaults = ((ThemeBase)Activator.CreateInstance(basic, true)).Extender;
            Extender.AutoHideWindowFactory = defaults.AutoHideWindowFactory;
            Extender.WindowSplitterControlFactory = defaults.WindowSplitterControlFactory;
            Extender.DockWindowFactory = defaults.DockWindowFactory;
            Extender.DockPaneSplitterControlFactory = defaults.DockPaneSplitterControlFactory;
            Extender.DockPaneCaptionFactory = defaults.DockPaneCaptionFactory;
            Extender.DockIndicatorFactory = defaults.DockIndicatorFactory;
            Extender.DockOutlineFactory = defaults.DockOutlineFactory;
            Extender.PaneIndicatorFactory = defaults.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = defaults.PanelIndicatorFactory;
            Extender.DockPaneStripFactory = new StripFactory();
            Extender.AutoHideStripFactory = new StripFactory();
        }

        private class StripFactory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IAutoHideStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new TabStrip(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new HiddenStrip(panel); }
        }

        private class HiddenStrip : AutoHideStripBase
        {
            /// <summary>
            /// Stays invisible with zero height and hits no tab. Auto-hidden windows therefore get
            /// no strip tabs to reopen them by, unlike the library's strip.
            /// </summary>
            public HiddenStrip(DockPanel panel) : base(panel) { Visible = false; }
            protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }
            protected override IDockContent HitTest(Point point) { return null; }
            protected override int MeasureHeight() { return 0; }
        }

        private class TabStrip : DockPaneStripBase
        {
            public TabStrip(DockPane pane) : base(pane) { }
            protected override int MeasureHeight() { return Font.Height + 8; }
            /// <summary>
            /// Does nothing here. The library's strips scroll the tab row to bring the tab into
            /// view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) { }
            /// <summary>
            /// Returns an empty path here. The library's strips return the tab's shape for the
            /// outline drawn while dragging.
            /// </summary>
            public override GraphicsPath GetOutline(int index) { return new GraphicsPath(); }
            protected override void OnRefreshChanges() { Invalidate(); }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                foreach (Tab each in Tabs)
                {
                    int width = TextRenderer.MeasureText(each.Content.DockHandler.TabText, Font).Width + 16;
                    if (each == tab)
                        return new Rectangle(x, 0, width, Height);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                foreach (Tab tab in Tabs)
                {
                    Rectangle r = GetTabBounds(tab);
                    e.Graphics.FillRectangle(tab.Content == DockPane.ActiveContent ? SystemBrushes.Window : SystemBrushes.ControlDark, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, r, SystemColors.ControlText);
                }
            }
        }
    }
}
