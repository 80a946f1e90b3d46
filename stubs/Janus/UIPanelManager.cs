// Stands in for the Janus docking panels (Janus.Windows.UI.Dock): UIPanelManager, UIPanel, UIPanelGroup and
// UIPanelInnerContainer, over Windows Forms panels docked in the manager's container, a tab control for a
// group, and a tool window for a floating panel.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Janus.Windows.UI
{
    /// <summary>
    /// Calls between BeginPanelInfo and EndInit record each panel's dock side and size, or its
    /// floating place and size, under its Guid, and floating sizes with no positive width and
    /// height are dropped; EndInit then applies those records to each panel in Panels and calls
    /// ApplyState, which puts a panel into its group's tabs, into a tool window owned by the
    /// container's form, or into its docked place. Adding a panel to a Panels collection is what
    /// sets its Manager or Group, so panels must be added before EndInit runs.
    /// </summary>
    public enum InheritableBoolean { Default, True, False }
}

namespace Janus.Windows.UI.Dock
{
    using InheritableBoolean = Janus.Windows.UI.InheritableBoolean;

    public enum PanelDockStyle { Left, Right, Top, Bottom, Fill }
    public enum PanelGroupStyle { Tab }
    public enum PanelDockState { Docked, Floating }

    public class UIPanelCollection : Collection<UIPanelBase>
    {
        readonly Action<UIPanelBase> added;
        internal UIPanelCollection(Action<UIPanelBase> added) { this.added = added; }
        protected override void InsertItem(int index, UIPanelBase item) { base.InsertItem(index, item); added(item); }
    }

    public class UIPanelManager : Component, ISupportInitialize
    {
        readonly Dictionary<Guid, (PanelDockStyle dock, Size size)> docked = new Dictionary<Guid, (PanelDockStyle, Size)>();
        readonly Dictionary<Guid, (Point location, Size size)> floating = new Dictionary<Guid, (Point, Size)>();

        public UIPanelManager(IContainer container)
        {
            container?.Add(this);
            Panels = new UIPanelCollection(p => p.Manager = this);
        }

        public Control ContainerControl { get; set; }
        /// <summary>A saved layout; kept, the panel infos below give the layout.</summary>
        public Stream LayoutStream { get; set; }
        public UIPanelCollection Panels { get; }

        public void BeginInit() { }
        public void EndInit()
        {
            foreach (UIPanelBase p in Panels)
            {
                if (floating.TryGetValue(p.Id, out var f))
                {
                    if (p.FloatingSize.IsEmpty) p.FloatingSize = f.size;
                    if (p.FloatingLocation.IsEmpty) p.FloatingLocation = f.location;
                }
                if (docked.TryGetValue(p.Id, out var d))
                {
                    p.Size = d.size;
                    p.Dock = d.dock == PanelDockStyle.Fill ? DockStyle.Fill : d.dock == PanelDockStyle.Left ? DockStyle.Left
                        : d.dock == PanelDockStyle.Right ? DockStyle.Right : d.dock == PanelDockStyle.Top ? DockStyle.Top : DockStyle.Bottom;
                    if (d.dock == PanelDockStyle.Fill) p.BringToFront();
                }
                p.ApplyState();
            }
        }

        public void BeginPanelInfo() { docked.Clear(); floating.Clear(); }
        public void EndPanelInfo() { }

        public void AddDockPanelInfo(Guid id, PanelDockStyle dockStyle, Size size, bool visible) => docked[id] = (dockStyle, size);
        public void AddDockPanelInfo(Guid id, PanelGroupStyle groupStyle, PanelDockStyle dockStyle, bool visible, Size size, bool staticGroup) => docked[id] = (dockStyle, size);
        /// <summary>A panel inside a group: the group's Panels already hold it.</summary>
        public void AddDockPanelInfo(Guid id, Guid parentId, int index, bool visible) { }

        public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool visible)
        {
            if (size.Width > 0 && size.Height > 0) floating[id] = (location, size);
        }
        public void AddFloatingPanelInfo(Guid id, PanelGroupStyle groupStyle, bool staticGroup, Point location, Size size, bool visible) =>
            AddFloatingPanelInfo(id, location, size, visible);
    }

    /// <summary>A panel with a caption bar (text and close button) above its content.</summary>
    public class UIPanelBase : Panel, ISupportInitialize
    {
        readonly Panel caption = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption };
        readonly Label captionText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.ActiveCaptionText };
        readonly Button closeButton = new Button { Dock = DockStyle.Left, Width = 20, Text = "x", FlatStyle = FlatStyle.Flat };
        InheritableBoolean captionVisible, closeButtonVisible;
        bool closed;
        Form floatForm;
        internal UIPanelManager Manager;
        internal UIPanelGroup Group;

        public UIPanelBase()
        {
            caption.Controls.Add(captionText);
            caption.Controls.Add(closeButton);
            Controls.Add(caption);
            closeButton.Click += (s, e) => Closed = true;
        }

        public void BeginInit() { }
        public virtual void EndInit() { }

        public Guid Id { get; set; }
        public InheritableBoolean CaptionVisible { get => captionVisible; set { captionVisible = value; ShowCaption(); } }
        public InheritableBoolean CloseButtonVisible { get => closeButtonVisible; set { closeButtonVisible = value; ShowCaption(); } }
        public PanelDockState DockState { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool Closed { get => closed; set { closed = value; ApplyState(); } }

        internal void ShowCaption()
        {
            caption.Visible = captionVisible != InheritableBoolean.False && Group == null && DockState != PanelDockState.Floating;
            closeButton.Visible = closeButtonVisible != InheritableBoolean.False;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            captionText.Text = Text;
            if (Group != null && Parent is TabPage page) page.Text = Text;
            if (floatForm != null) floatForm.Text = Text;
        }

        /// <summary>Shows or hides the panel where it lives: its group's tabs, a floating window or its docked place.</summary>
        internal void ApplyState()
        {
            ShowCaption();
            if (Group != null) { Group.RebuildTabs(); return; }
            if (DockState != PanelDockState.Floating) { Visible = !closed; return; }
            if (closed) { floatForm?.Hide(); return; }
            if (floatForm == null)
            {
                Form owner = Manager?.ContainerControl?.FindForm();
                floatForm = new Form
                {
                    Text = Text, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false,
                    StartPosition = FormStartPosition.Manual, RightToLeft = RightToLeft, Font = Font,
                    ClientSize = FloatingSize.IsEmpty ? Size : FloatingSize, Owner = owner,
                    Location = owner == null ? FloatingLocation : owner.PointToScreen(FloatingLocation),
                };
                floatForm.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Closed = true; } };
                Parent?.Controls.Remove(this);
                Dock = DockStyle.Fill;
                floatForm.Controls.Add(this);
            }
            Visible = true;
            floatForm.Show();
        }
    }

    public class UIPanel : UIPanelBase
    {
        UIPanelInnerContainer inner;
        public UIPanelInnerContainer InnerContainer
        {
            get => inner;
            set
            {
                if (inner != null) Controls.Remove(inner);
                inner = value;
                if (value == null) return;
                Controls.Add(value);
                value.Dock = DockStyle.Fill;
                value.BringToFront();
            }
        }
    }

    /// <summary>A group of panels shown as the tabs of a tab control.</summary>
    public class UIPanelGroup : UIPanelBase
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        UIPanel selected;

        public UIPanelGroup()
        {
            Controls.Add(tabs);
            tabs.BringToFront();
            Panels = new UIPanelCollection(p => { p.Group = this; RebuildTabs(); });
        }

        public PanelGroupStyle GroupStyle { get; set; }
        public UIPanelCollection Panels { get; }
        public bool StaticGroup { get; set; }
        public UIPanel SelectedPanel
        {
            get => tabs.SelectedTab?.Controls.Count > 0 ? tabs.SelectedTab.Controls[0] as UIPanel : selected;
            set { selected = value; if (value?.Parent is TabPage page) tabs.SelectedTab = page; }
        }

        public override void EndInit() => RebuildTabs();

        internal void RebuildTabs()
        {
            var keep = SelectedPanel ?? selected;
            tabs.TabPages.Clear();
            foreach (UIPanelBase p in Panels)
            {
                p.ShowCaption();
                if (p.Closed) { p.Parent?.Controls.Remove(p); continue; }
                var page = new TabPage(p.Text) { RightToLeft = p.RightToLeft };
                p.Dock = DockStyle.Fill;
                p.Visible = true;
                page.Controls.Add(p);
                tabs.TabPages.Add(page);
            }
            SelectedPanel = keep as UIPanel;
        }
    }

    public class UIPanelInnerContainer : Panel { }
}
