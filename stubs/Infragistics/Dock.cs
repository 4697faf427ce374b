// Stands in for the Infragistics controls: a small replacement built on Windows Forms.
// The dock manager lays the designer's panes out in the host form: each docked area is a
// docked control with a splitter, its panes are stacked with captions, a tab group is a
// TabControl. The layout (area and pane sizes, selected tabs) is saved and loaded as XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }

    public enum ChildPaneStyle { Default, HorizontalSplit, VerticalSplit, TabGroup }

    public enum DragIndicatorStyle { Default, VisualStudio2008 }

    public enum DragWindowStyle { Default, LayeredWindowWithIndicators }

    public enum DockAreaLayoutStyle { Default, FillContainer }

    public enum WindowStyle { Default, Office2007 }

    /// <summary>
    /// A pane, keyed by its Guid. Size is its saved size; stacked panes share the height by it.
    /// </summary>
    public abstract class DockablePaneBase : KeyedItemBase
    {
        internal Control Host;

        protected DockablePaneBase(Guid id) : base(id.ToString())
        {
            Id = id;
        }

        public Guid Id { get; }

        public Size Size { get; set; }

        public string Text { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        /// <summary>
        /// The parent ids and indexes are ignored in this stub; Infragistics uses them to place the
        /// pane in its floating and docked parents.
        /// </summary>
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) : base(id)
        {
        }

        public Control Control { get; set; }

        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockableGroupPane : DockablePaneBase
    {
        internal TabControl Tabs;
        private int selectedTabIndex;

        public DockableGroupPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) : base(id)
        {
        }

        protected DockableGroupPane(Guid id) : base(id)
        {
        }

        public ChildPaneStyle ChildPaneStyle { get; set; }

        public KeyedList<DockablePaneBase> Panes { get; } = new KeyedList<DockablePaneBase>();

        public int SelectedTabIndex
        {
            get { return Tabs == null ? selectedTabIndex : Tabs.SelectedIndex; }
            set
            {
                selectedTabIndex = value;
                if (Tabs != null)
                {
                    Tabs.SelectedIndex = value;
                }
            }
        }
    }

    public class DockAreaPane : DockableGroupPane
    {
        public DockAreaPane(DockedLocation location, Guid id) : base(id)
        {
            DockedLocation = location;
        }

        public DockedLocation DockedLocation { get; }

        public Guid DockedBefore { get; set; }

        public Point FloatingLocation { get; set; }
    }

    public class DockControlBase : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : DockControlBase
    {
    }

    public class DockableWindow : DockControlBase
    {
    }

    public class UnpinnedTabArea : DockControlBase
    {
    }

    public class AutoHideControl : DockControlBase
    {
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        private const int SplitterSize = 4;

        public UltraDockManager(IContainer container)
        {
            container.Add(this);
        }

        public KeyedList<DockAreaPane> DockAreas { get; } = new KeyedList<DockAreaPane>();

        public Control HostControl { get; set; }

        /// <summary>
        /// These settings are only stored here and change nothing, unlike Infragistics, where they
        /// set how unpinned tabs, drag indicators and windows look.
        /// </summary>
        public bool CompressUnpinnedTabs { get; set; }

        public DragIndicatorStyle DragIndicatorStyle { get; set; }

        public DragWindowStyle DragWindowStyle { get; set; }

        /// <summary>
        /// FillContainer lets the last docked area fill the rest of the host.
        /// </summary>
        public DockAreaLayoutStyle LayoutStyle { get; set; }

        public WindowStyle WindowStyle { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Builds the docked areas into the host; floating areas are not shown.
        /// </summary>
        public void EndInit()
        {
            DockAreaPane last = null;
            foreach (var area in DockAreas)
            {
                if (area.DockedLocation != DockedLocation.Floating && area.Panes.Count > 0)
                {
                    area.Host = FindArea(area);
                    area.Host.Controls.Clear();
                    Fill(area, area.Host);
                    area.Host.Dock = area.DockedLocation == DockedLocation.DockedLeft ? DockStyle.Left
                        : area.DockedLocation == DockedLocation.DockedRight ? DockStyle.Right
                        : area.DockedLocation == DockedLocation.DockedTop ? DockStyle.Top
                        : DockStyle.Bottom;
                    last = area;
                }
            }
            foreach (var area in DockAreas)
            {
                if (area.Host == null)
                {
                    continue;
                }
                if (area == last && LayoutStyle == DockAreaLayoutStyle.FillContainer)
                {
                    area.Host.Dock = DockStyle.Fill;
                    area.Host.BringToFront();
                }
                else
                {
                    var splitter = new Splitter { Dock = area.Host.Dock, Size = new Size(SplitterSize, SplitterSize) };
                    HostControl.Controls.Add(splitter);
                    HostControl.Controls.SetChildIndex(splitter, HostControl.Controls.GetChildIndex(area.Host));
                }
            }
            Apply();
        }

        /// <summary>
        /// Writes one element per pane (named by its type) with its Id, Text, current Width and
        /// Height, and for groups and areas the SelectedTabIndex.
        /// </summary>
        public void SaveAsXML(string fileName)
        {
            var root = new XElement("DockLayout");
            foreach (var pane in All(DockAreas))
            {
                if (pane.Host != null)
                {
                    pane.Size = pane.Host.Size;
                }
                var element = new XElement(pane.GetType().Name,
                    new XAttribute("Id", pane.Id),
                    new XAttribute("Text", pane.Text ?? string.Empty),
                    new XAttribute("Width", pane.Size.Width),
                    new XAttribute("Height", pane.Size.Height));
                var group = pane as DockableGroupPane;
                if (group != null)
                {
                    element.Add(new XAttribute("SelectedTabIndex", group.SelectedTabIndex));
                }
                root.Add(element);
            }
            root.Save(fileName);
        }

        /// <summary>
        /// Reads a file written by SaveAsXML and applies its sizes and selected tabs.
        /// </summary>
        public void LoadFromXML(string fileName)
        {
            var panes = new Dictionary<string, DockablePaneBase>();
            foreach (var pane in All(DockAreas))
            {
                panes[pane.Key] = pane;
            }
            // Only sizes and selected tabs are taken from the file; panes are not moved, added or
            // redocked, unlike Infragistics, whose LoadFromXML restores the whole docking layout.
            // Its files have another format.
            foreach (var element in XElement.Load(fileName).Elements())
            {
                DockablePaneBase pane;
                if (panes.TryGetValue((string)element.Attribute("Id"), out pane))
                {
                    pane.Size = new Size((int)element.Attribute("Width"), (int)element.Attribute("Height"));
                    int? index = (int?)element.Attribute("SelectedTabIndex");
                    if (index != null)
                    {
                        ((DockableGroupPane)pane).SelectedTabIndex = index.Value;
                    }
                }
            }
            Apply();
        }

        private static IEnumerable<DockablePaneBase> All(IEnumerable<DockablePaneBase> panes)
        {
            foreach (var pane in panes)
            {
                yield return pane;
                var group = pane as DockableGroupPane;
                if (group != null)
                {
                    foreach (var child in All(group.Panes))
                    {
                        yield return child;
                    }
                }
            }
        }

        // The designer's docking area is the one that already holds a pane's control.
        private Control FindArea(DockAreaPane area)
        {
            foreach (var pane in All(area.Panes))
            {
                var control = (pane as DockableControlPane)?.Control;
                var found = control?.Parent?.Parent as WindowDockingArea;
                if (found != null)
                {
                    return found;
                }
            }
            var created = new WindowDockingArea { Owner = this };
            HostControl.Controls.Add(created);
            return created;
        }

        private void Fill(DockableGroupPane group, Control host)
        {
            if (group.ChildPaneStyle == ChildPaneStyle.TabGroup)
            {
                int selected = group.SelectedTabIndex;
                var tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (var pane in group.Panes)
                {
                    var page = new TabPage(pane.Text);
                    page.Controls.Add(Window(pane, false));
                    tabs.TabPages.Add(page);
                }
                host.Controls.Add(tabs);
                group.Tabs = tabs;
                group.SelectedTabIndex = selected;
                return;
            }
            // Added last to first: WinForms docks the last added control first, so the first
            // pane ends up on top and the last one fills the rest.
            for (int i = group.Panes.Count - 1; i >= 0; i--)
            {
                var window = Window(group.Panes[i], true);
                window.Dock = i == group.Panes.Count - 1 ? DockStyle.Fill : DockStyle.Top;
                host.Controls.Add(window);
                if (i > 0)
                {
                    host.Controls.Add(new Splitter { Dock = DockStyle.Top, Size = new Size(SplitterSize, SplitterSize) });
                }
            }
        }

        // A pane's window: the designer's DockableWindow around its control (the control itself
        // is kept), with a caption line above it outside tab groups.
        private Control Window(DockablePaneBase pane, bool caption)
        {
            var control = (pane as DockableControlPane)?.Control;
            var window = control?.Parent as DockableWindow ?? new DockableWindow { Owner = this };
            window.Dock = DockStyle.Fill;
            if (control == null)
            {
                Fill((DockableGroupPane)pane, window);
            }
            else if (control.Parent != window)
            {
                window.Controls.Add(control);
            }
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
            }
            if (caption && pane.Text != null)
            {
                window.Controls.Add(new Label
                {
                    Text = pane.Text,
                    Dock = DockStyle.Top,
                    Height = 18,
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = SystemColors.ActiveCaption,
                    ForeColor = SystemColors.ActiveCaptionText
                });
            }
            pane.Host = window;
            return window;
        }

        // Sets the areas' widths (left, right) or heights (top, bottom) and shares each stack's
        // height among its panes by their sizes.
        private void Apply()
        {
            foreach (var area in DockAreas)
            {
                if (area.Host == null)
                {
                    continue;
                }
                if (area.Host.Dock == DockStyle.Left || area.Host.Dock == DockStyle.Right)
                {
                    area.Host.Width = area.Size.Width;
                }
                else if (area.Host.Dock != DockStyle.Fill)
                {
                    area.Host.Height = area.Size.Height;
                }
                Share(area);
            }
        }

        private void Share(DockableGroupPane group)
        {
            if (group.ChildPaneStyle == ChildPaneStyle.TabGroup)
            {
                return;
            }
            int total = 0;
            foreach (var pane in group.Panes)
            {
                total += pane.Size.Height;
            }
            int free = group.Size.Height - SplitterSize * (group.Panes.Count - 1);
            for (int i = 0; i < group.Panes.Count; i++)
            {
                var pane = group.Panes[i];
                if (i < group.Panes.Count - 1)
                {
                    pane.Host.Height = free * pane.Size.Height / Math.Max(1, total);
                }
                if (pane is DockableGroupPane)
                {
                    Share((DockableGroupPane)pane);
                }
            }
        }
    }
}
