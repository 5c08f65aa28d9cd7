// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no registry serves here:
// each control is its Windows Forms twin; the Values objects map onto Text and Image.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum SeparatorStyle
    {
        HighProfile
    }

    /// <summary>
    /// A plain Form here; Krypton's form draws its own themed border and caption.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    public static class KryptonMessageBox
    {
        /// <summary>
        /// Shows the standard Windows message box; Krypton shows its own themed dialog.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public class ButtonSpecAny : Component
    {
        /// <summary>
        /// Only a name here; in Krypton a ButtonSpecAny is a button added to a control's header or
        /// edge.
        /// </summary>
        public string UniqueName { get; set; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Text of a button or check box.</summary>
    public class ButtonValues
    {
        private readonly Control _owner;

        internal ButtonValues(Control owner)
        {
            _owner = owner;
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }

    /// <summary>Text of a label; the extra text is shown after it.</summary>
    public class LabelValues
    {
        private readonly Control _owner;
        private string _text;
        private string _extraText;

        internal LabelValues(Control owner)
        {
            _owner = owner;
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; Show(); }
        }

        public string ExtraText
        {
            get { return _extraText; }
            set { _extraText = value; Show(); }
        }

        private void Show()
        {
            // Krypton draws the extra text as a separate part of the label; here it is joined to
            // the one Text after three spaces.
            _owner.Text = string.IsNullOrEmpty(_extraText) ? _text : _text + "   " + _extraText;
        }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new LabelValues(this);
        }

        public LabelValues Values { get; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }
    }

    public class KryptonTextBox : TextBox
    {
        /// <summary>The inner text box; this control is that text box.</summary>
        public TextBox TextBox
        {
            // In Krypton this control wraps a separate inner TextBox, which this property returns.
            get { return this; }
        }
    }

    public class KryptonRichTextBox : RichTextBox
    {
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class HeaderValues
    {
        private readonly Control _owner;
        private string _heading;
        private string _description;
        private Image _image;

        internal HeaderValues(Control owner)
        {
            _owner = owner;
        }

        public string Heading
        {
            get { return _heading; }
            set { _heading = value; _owner.Invalidate(); }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; _owner.Invalidate(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; _owner.Invalidate(); }
        }
    }

    /// <summary>A bar with an image, a bold heading and a description.</summary>
    public class KryptonHeader : Control
    {
        public KryptonHeader()
        {
            Values = new HeaderValues(this);
            DoubleBuffered = true;
            BackColor = SystemColors.GradientInactiveCaption;
        }

        public HeaderValues Values { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 4;
            if (Values.Image != null)
            {
                e.Graphics.DrawImage(Values.Image, x, (Height - Values.Image.Height) / 2);
                x += Values.Image.Width + 6;
            }

            using (Font bold = new Font(Font.FontFamily, Font.Size + 3, FontStyle.Bold))
            {
                Size headingSize = TextRenderer.MeasureText(Values.Heading ?? string.Empty, bold);
                TextRenderer.DrawText(e.Graphics, Values.Heading, bold, new Point(x, (Height - headingSize.Height) / 2), ForeColor);
                x += headingSize.Width + 10;
            }

            Size descriptionSize = TextRenderer.MeasureText(Values.Description ?? string.Empty, Font);
            TextRenderer.DrawText(e.Graphics, Values.Description, Font, new Point(x, (Height - descriptionSize.Height) / 2), ForeColor);
        }
    }

    public class GroupBoxValues
    {
        private readonly Control _owner;

        internal GroupBoxValues(Control owner)
        {
            _owner = owner;
        }

        public string Heading
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }

    /// <summary>A group box whose children go into <see cref="Panel"/>.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Values = new GroupBoxValues(this);
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
        }

        public GroupBoxValues Values { get; }

        public KryptonPanel Panel { get; }

        public void BeginInit()
        {
        }

        /// <summary>The designer placed the panel's children for the panel's real size: anchor them to it once the box has its size.</summary>
        public void EndInit()
        {
            var children = new Control[Panel.Controls.Count];
            Panel.Controls.CopyTo(children, 0);
            var anchors = System.Array.ConvertAll(children, c => c.Anchor);
            var bounds = System.Array.ConvertAll(children, c => c.Bounds);
            foreach (Control child in children)
                child.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            Panel.Dock = DockStyle.None;
            Panel.Bounds = DisplayRectangle;
            Panel.Dock = DockStyle.Fill;
            for (int i = 0; i < children.Length; i++)
            {
                children[i].Bounds = bounds[i];
                children[i].Anchor = anchors[i];
            }
        }
    }

    /// <summary>A split container whose two sides are Krypton panels filling the WinForms splitter panels.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonPanel { Dock = DockStyle.Fill };
            Panel2 = new KryptonPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new KryptonPanel Panel1 { get; }

        public new KryptonPanel Panel2 { get; }

        /// <summary>
        /// Only stored here; Krypton uses it to draw the splitter.
        /// </summary>
        public SeparatorStyle SeparatorStyle { get; set; }
    }
}
