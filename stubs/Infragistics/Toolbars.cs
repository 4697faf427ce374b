// Stands in for the Infragistics controls: a small replacement built on Windows Forms.
// The ribbon is shown as a menu strip (the File menu and the tab captions) above a tool strip
// holding each group's buttons, inside the toolbar dock area docked at the top.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle { Default, Office2010 }

    public enum DockedPosition { Top, Bottom, Left, Right }

    public enum ToolDisplayStyle { Default, ImageAndText }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public class ToolAppearances
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>
    /// Settings of a tool, one object for the root tool and all its instances (same key).
    /// </summary>
    public class SharedProps
    {
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
        private bool enabled = true;

        /// <summary>
        /// Unlike Enabled, a caption set after EndInit does not reach the shown items, while
        /// Infragistics updates the tool at once.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Enables or disables every shown item of the tool at once.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (var item in Items)
                {
                    item.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Only stored; ribbon buttons always put the image above the text, unlike Infragistics,
        /// which lays out the tool by it.
        /// </summary>
        public ToolDisplayStyle DisplayStyle { get; set; }

        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase : KeyedItemBase
    {
        protected ToolBase(string key) : base(key)
        {
        }

        /// <summary>
        /// After EndInit of the manager this is the root tool's object.
        /// </summary>
        public SharedProps SharedProps { get; internal set; } = new SharedProps();

        public SharedProps SharedPropsInternal
        {
            get { return SharedProps; }
        }

        public InstanceProps InstanceProps { get; } = new InstanceProps();
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class RibbonGroup : KeyedItemBase
    {
        public RibbonGroup(string key) : base(key)
        {
        }

        public string Caption { get; set; }

        public KeyedList<ToolBase> Tools { get; } = new KeyedList<ToolBase>();
    }

    public class RibbonTab : KeyedItemBase
    {
        public RibbonTab(string key) : base(key)
        {
        }

        public string Caption { get; set; }

        public KeyedList<RibbonGroup> Groups { get; } = new KeyedList<RibbonGroup>();
    }

    public class ToolArea
    {
        public KeyedList<ToolBase> NonInheritedTools { get; } = new KeyedList<ToolBase>();
    }

    public class ApplicationMenu
    {
        public ToolArea ToolAreaLeft { get; } = new ToolArea();
    }

    public class Ribbon
    {
        public ApplicationMenu ApplicationMenu { get; } = new ApplicationMenu();

        public string FileMenuButtonCaption { get; set; } = "File";

        public KeyedList<RibbonTab> NonInheritedRibbonTabs { get; } = new KeyedList<RibbonTab>();

        public KeyedList<RibbonTab> Tabs
        {
            get { return NonInheritedRibbonTabs; }
        }

        /// <summary>
        /// Only stored; EndInit builds the ribbon whatever its value, unlike Infragistics, which
        /// hides the ribbon when it is false.
        /// </summary>
        public bool Visible { get; set; }
    }

    /// <summary>
    /// A strip of the form docked at its DockedPosition; the top one shows the ribbon.
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition position;

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top
                    : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left
                    : DockStyle.Right;
            }
        }

        public UltraToolbarsManager ToolbarsManager { get; set; }

        public int InitialResizeAreaExtent { get; set; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Raised for every click on a shown tool; Tool is the clicked instance.
        /// </summary>
        public event ToolClickEventHandler ToolClick;

        public Control DockWithinContainer { get; set; }

        public Type DockWithinContainerBaseType { get; set; }

        public int DesignerFlags { get; set; }

        /// <summary>
        /// Only stored; Office2010 does not change how the strips are drawn, unlike in
        /// Infragistics.
        /// </summary>
        public ToolbarStyle Style { get; set; }

        /// <summary>
        /// The root tools; the instances in the ribbon and the menu share their SharedProps.
        /// </summary>
        public KeyedList<ToolBase> Tools { get; } = new KeyedList<ToolBase>();

        public Ribbon Ribbon { get; } = new Ribbon();

        public void BeginInit()
        {
        }

        /// <summary>
        /// The strips are built once here; tools, tabs or groups added later are not shown, unlike
        /// Infragistics.
        /// </summary>
        public void EndInit()
        {
            UltraToolbarsDockArea area = null;
            foreach (Control control in DockWithinContainer.Controls)
            {
                var dockArea = control as UltraToolbarsDockArea;
                if (dockArea != null && dockArea.ToolbarsManager == this && dockArea.DockedPosition == DockedPosition.Top)
                {
                    area = dockArea;
                }
            }
            if (area == null)
            {
                area = new UltraToolbarsDockArea { ToolbarsManager = this, DockedPosition = DockedPosition.Top };
                DockWithinContainer.Controls.Add(area);
            }

            var menu = new MenuStrip { Name = "ribbonMenu", Dock = DockStyle.Top };
            var file = new ToolStripMenuItem(Ribbon.FileMenuButtonCaption) { Name = "applicationMenu" };
            foreach (var tool in Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools)
            {
                if (tool.InstanceProps.IsFirstInGroup)
                {
                    file.DropDownItems.Add(new ToolStripSeparator());
                }
                file.DropDownItems.Add(Show(tool, new ToolStripMenuItem()));
            }
            menu.Items.Add(file);

            var bar = new ToolStrip { Name = "ribbonGroups", Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            foreach (var tab in Ribbon.Tabs)
            {
                // Tabs become menu items that open nothing and all tabs' groups share one strip,
                // while Infragistics shows only the selected tab's groups.
                menu.Items.Add(new ToolStripMenuItem(tab.Caption) { Name = tab.Key });
                foreach (var group in tab.Groups)
                {
                    if (bar.Items.Count > 0)
                    {
                        bar.Items.Add(new ToolStripSeparator());
                    }
                    bar.Items.Add(new ToolStripLabel(group.Caption) { Name = group.Key, Font = new Font(bar.Font, FontStyle.Bold) });
                    foreach (var tool in group.Tools)
                    {
                        bar.Items.Add(Show(tool, new ToolStripButton { TextImageRelation = TextImageRelation.ImageAboveText }));
                    }
                }
            }
            area.Controls.Add(bar);
            area.Controls.Add(menu);
            area.Height = menu.PreferredSize.Height + bar.PreferredSize.Height;
        }

        private ToolStripItem Show(ToolBase tool, ToolStripItem item)
        {
            tool.SharedProps = (Tools[tool.Key] ?? tool).SharedProps;
            item.Name = tool.Key;
            item.Tag = tool;
            item.Text = tool.SharedProps.Caption;
            item.Image = tool.SharedProps.AppearancesSmall.Appearance?.Image as Image;
            item.Enabled = tool.SharedProps.Enabled;
            item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
            tool.SharedProps.Items.Add(item);
            return item;
        }
    }
}
