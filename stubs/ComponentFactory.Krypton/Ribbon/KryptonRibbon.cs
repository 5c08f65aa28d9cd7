// Stand-in for the Krypton Ribbon (ComponentFactory.Krypton.Ribbon), which no registry serves here: the ribbon is a
// ToolStrip showing the selected tab's buttons, group after group, large image above the two text lines.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Ribbon
{
    public class KryptonRibbon : ToolStrip, ISupportInitialize
    {
        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            ImageScalingSize = new Size(32, 32);
        }

        /// <summary>
        /// Only stored here; in Krypton it shows the design-time helpers for adding tabs and
        /// groups.
        /// </summary>
        public bool InDesignHelperMode { get; set; }

        public List<KryptonRibbonTab> RibbonTabs { get; } = new List<KryptonRibbonTab>();

        /// <summary>
        /// Only stored here; in Krypton the selected context decides which context tabs the ribbon
        /// shows.
        /// </summary>
        public string SelectedContext { get; set; }

        public KryptonRibbonTab SelectedTab { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>Lays the selected tab's buttons onto the strip once the designer has filled the tabs.</summary>
        public void EndInit()
        {
            Items.Clear();
            KryptonRibbonTab tab = SelectedTab ?? RibbonTabs.FirstOrDefault();
            if (tab == null)
                return;

            foreach (KryptonRibbonGroup group in tab.Groups)
            {
                if (Items.Count > 0)
                    Items.Add(new ToolStripSeparator());
                foreach (KryptonRibbonGroupContainer container in group.Items)
                    Items.AddRange(container.ToolStripItems.ToArray());
            }
        }
    }

    public class KryptonRibbonTab : Component
    {
        public List<KryptonRibbonGroup> Groups { get; } = new List<KryptonRibbonGroup>();

        public string Text { get; set; }
    }

    public class KryptonRibbonGroup : Component
    {
        public List<KryptonRibbonGroupContainer> Items { get; } = new List<KryptonRibbonGroupContainer>();

        public string TextLine1 { get; set; }
    }

    public abstract class KryptonRibbonGroupContainer : Component
    {
        internal abstract IEnumerable<ToolStripItem> ToolStripItems { get; }
    }

    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public List<KryptonRibbonGroupItem> Items { get; } = new List<KryptonRibbonGroupItem>();

        internal override IEnumerable<ToolStripItem> ToolStripItems
        {
            get { return Items.Select(item => item.ToolStripItem); }
        }
    }

    public abstract class KryptonRibbonGroupItem : Component
    {
        internal abstract ToolStripItem ToolStripItem { get; }
    }

    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        private readonly ToolStripButton _button = new ToolStripButton
        {
            TextImageRelation = TextImageRelation.ImageAboveText,
            ImageScaling = ToolStripItemImageScaling.None
        };
        private string _textLine1;
        private string _textLine2;

        public KryptonRibbonGroupButton()
        {
            _button.Click += (sender, e) => Click?.Invoke(this, e);
        }

        public event System.EventHandler Click;

        internal override ToolStripItem ToolStripItem
        {
            get { return _button; }
        }

        public Image ImageLarge
        {
            get { return _button.Image; }
            set { _button.Image = value; }
        }

        /// <summary>
        /// Only stored here, and the button always shows ImageLarge; Krypton shows the small image
        /// when a button is drawn at small or medium size.
        /// </summary>
        public Image ImageSmall { get; set; }

        public string TextLine1
        {
            get { return _textLine1; }
            set { _textLine1 = value; ShowText(); }
        }

        public string TextLine2
        {
            get { return _textLine2; }
            set { _textLine2 = value; ShowText(); }
        }

        public bool Enabled
        {
            get { return _button.Enabled; }
            set { _button.Enabled = value; }
        }

        public bool Visible
        {
            get { return _button.Available; }
            set { _button.Available = value; }
        }

        private void ShowText()
        {
            _button.Text = string.IsNullOrEmpty(_textLine2) ? _textLine1 : _textLine1 + "\n" + _textLine2;
        }
    }
}
