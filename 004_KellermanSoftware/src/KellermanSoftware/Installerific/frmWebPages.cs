/*
 * A Krypton-styled form edits the web page URLs held in a ProjectInfo's WebPagesInfo. The
 * constructor keeps the ProjectInfo, builds the controls, then copies each URL into its text box
 * while IsLoading is true. Each text box's TextChanged event calls FillInfo_Change, which writes
 * all eight boxes back into the stored ProjectInfo. Edits therefore land in the shared object
 * right away, with no separate save step.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    public class frmWebPages : KryptonForm, ISubForm
    {
        /// <summary>
        /// The ProjectInfo given to the constructor and updated by FillInfo_Change, so every holder
        /// of the same instance sees edits at once.
        /// </summary>
        private ProjectInfo _info;
        private IContainer components;
        private KryptonPanel pnlProductInformation;
        private KryptonHeader kryptonHeader1;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel1;
        private KryptonTextBox txtFaqPage;
        private KryptonTextBox txtHelpPage;
        private KryptonTextBox txtSupportPage;
        private KryptonTextBox txtBuyNowPage;
        private KryptonTextBox txtProductWebPage;
        private KryptonLabel kryptonLabel7;
        private KryptonTextBox txtForumsPage;
        private ErrorProvider epValidation;
        private OpenFileDialog dlgOpenFile;
        private KryptonPanel pnlHeader;
        private KryptonTextBox txtAboutPage;
        private KryptonLabel kryptonLabel8;
        private KryptonTextBox txtProjectSourceURL;

        public frmWebPages(ProjectInfo info)
        {
            // Set before the fill because assigning Text raises TextChanged. Without it, setting
            // the first box would write the seven still-empty boxes back as "" over their stored
            // values.
            IsLoading = true;
            _info = info;
            InitializeComponent();

            FillFormFromInfo(_info);

            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        /// <summary>
        /// Reads the eight WebPagesInfo strings, so info.WebPagesInfo must not be null.
        /// </summary>
        public void FillFormFromInfo(ProjectInfo info)
        {
            txtProductWebPage.Text = info.WebPagesInfo.ProductWebPage;
            txtBuyNowPage.Text = info.WebPagesInfo.BuyNowWebPage;
            txtSupportPage.Text = info.WebPagesInfo.SupportWebPage;
            txtHelpPage.Text = info.WebPagesInfo.HelpWebPage;
            txtFaqPage.Text = info.WebPagesInfo.FaqWebPage;
            txtForumsPage.Text = info.WebPagesInfo.ForumsWebPage;
            txtAboutPage.Text = info.WebPagesInfo.AboutWebPage;
            txtProjectSourceURL.Text = info.WebPagesInfo.ProjectSourceURL;
        }

        /// <summary>
        /// Copies every box on each call, not only the one that changed.
        /// </summary>
        public void FillInfoFromForm(ProjectInfo info)
        {
            info.WebPagesInfo.ProductWebPage = txtProductWebPage.Text;
            info.WebPagesInfo.BuyNowWebPage = txtBuyNowPage.Text;
            info.WebPagesInfo.SupportWebPage = txtSupportPage.Text;
            info.WebPagesInfo.HelpWebPage = txtHelpPage.Text;
            info.WebPagesInfo.FaqWebPage = txtFaqPage.Text;
            info.WebPagesInfo.ForumsWebPage = txtForumsPage.Text;
            info.WebPagesInfo.AboutWebPage = txtAboutPage.Text;
            info.WebPagesInfo.ProjectSourceURL = txtProjectSourceURL.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            // Skips writes while the constructor is filling the form.
            if (IsLoading)
            {
                return;
            }

            FillInfoFromForm(_info);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A new URL box needs its TextChanged wired here to FillInfo_Change, plus a line in both
        /// Fill methods.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlProductInformation = new KryptonPanel();
            this.txtAboutPage = new KryptonTextBox();
            this.txtProjectSourceURL = new KryptonTextBox();
            this.kryptonLabel8 = new KryptonLabel();
            this.txtForumsPage = new KryptonTextBox();
            this.txtFaqPage = new KryptonTextBox();
            this.txtHelpPage = new KryptonTextBox();
            this.txtSupportPage = new KryptonTextBox();
            this.txtBuyNowPage = new KryptonTextBox();
            this.txtProductWebPage = new KryptonTextBox();
            this.kryptonLabel7 = new KryptonLabel();
            this.kryptonLabel6 = new KryptonLabel();
            this.kryptonLabel5 = new KryptonLabel();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonHeader1 = new KryptonHeader();
            this.epValidation = new ErrorProvider(this.components);
            this.dlgOpenFile = new OpenFileDialog();
            this.pnlHeader = new KryptonPanel();
            ((ISupportInitialize)(this.pnlProductInformation)).BeginInit();
            this.pnlProductInformation.SuspendLayout();
            ((ISupportInitialize)(this.epValidation)).BeginInit();
            ((ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProductInformation
            // 
            this.pnlProductInformation.Controls.Add(this.txtProjectSourceURL);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel8);
            this.pnlProductInformation.Controls.Add(this.txtAboutPage);
            this.pnlProductInformation.Controls.Add(this.txtForumsPage);
            this.pnlProductInformation.Controls.Add(this.txtFaqPage);
            this.pnlProductInformation.Controls.Add(this.txtHelpPage);
            this.pnlProductInformation.Controls.Add(this.txtSupportPage);
            this.pnlProductInformation.Controls.Add(this.txtBuyNowPage);
            this.pnlProductInformation.Controls.Add(this.txtProductWebPage);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel7);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel6);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel5);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel4);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel3);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel2);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel1);
            this.pnlProductInformation.Dock = DockStyle.Fill;
            this.pnlProductInformation.Location = new Point(0, 0);
            this.pnlProductInformation.Name = "pnlProductInformation";
            this.pnlProductInformation.Size = new Size(712, 759);
            this.pnlProductInformation.TabIndex = 0;
            // 
            // txtAboutPage
            // 
            this.txtAboutPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAboutPage.Location = new Point(162, 215);
            this.txtAboutPage.Name = "txtAboutPage";
            this.txtAboutPage.Size = new Size(465, 20);
            this.txtAboutPage.TabIndex = 22;
            this.txtAboutPage.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // txtProjectSourceURL
            // 
            this.txtProjectSourceURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProjectSourceURL.Location = new Point(162, 241);
            this.txtProjectSourceURL.Name = "txtProjectSourceURL";
            this.txtProjectSourceURL.Size = new Size(465, 20);
            this.txtProjectSourceURL.TabIndex = 23;
            this.txtProjectSourceURL.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new Point(45, 241);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new Size(110, 20);
            this.kryptonLabel8.TabIndex = 8;
            this.kryptonLabel8.Values.Text = "Project Source URL";
            // 
            // txtForumsPage
            // 
            this.txtForumsPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtForumsPage.Location = new Point(162, 189);
            this.txtForumsPage.Name = "txtForumsPage";
            this.txtForumsPage.Size = new Size(465, 20);
            this.txtForumsPage.TabIndex = 21;
            this.txtForumsPage.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // txtFaqPage
            // 
            this.txtFaqPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFaqPage.Location = new Point(162, 163);
            this.txtFaqPage.Name = "txtFaqPage";
            this.txtFaqPage.Size = new Size(465, 20);
            this.txtFaqPage.TabIndex = 18;
            this.txtFaqPage.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // txtHelpPage
            // 
            this.txtHelpPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtHelpPage.Location = new Point(162, 137);
            this.txtHelpPage.Name = "txtHelpPage";
            this.txtHelpPage.Size = new Size(465, 20);
            this.txtHelpPage.TabIndex = 17;
            this.txtHelpPage.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // txtSupportPage
            // 
            this.txtSupportPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSupportPage.Location = new Point(162, 111);
            this.txtSupportPage.Name = "txtSupportPage";
            this.txtSupportPage.Size = new Size(465, 20);
            this.txtSupportPage.TabIndex = 14;
            this.txtSupportPage.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // txtBuyNowPage
            // 
            this.txtBuyNowPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtBuyNowPage.Location = new Point(162, 85);
            this.txtBuyNowPage.Name = "txtBuyNowPage";
            this.txtBuyNowPage.Size = new Size(465, 20);
            this.txtBuyNowPage.TabIndex = 13;
            this.txtBuyNowPage.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // txtProductWebPage
            // 
            this.txtProductWebPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProductWebPage.Location = new Point(162, 59);
            this.txtProductWebPage.Name = "txtProductWebPage";
            this.txtProductWebPage.Size = new Size(465, 20);
            this.txtProductWebPage.TabIndex = 12;
            this.txtProductWebPage.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new Point(45, 215);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new Size(92, 20);
            this.kryptonLabel7.TabIndex = 7;
            this.kryptonLabel7.Values.Text = "About Us Page";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new Point(44, 189);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new Size(81, 20);
            this.kryptonLabel6.TabIndex = 6;
            this.kryptonLabel6.Values.Text = "Forums Page";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new Point(44, 163);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new Size(64, 20);
            this.kryptonLabel5.TabIndex = 5;
            this.kryptonLabel5.Values.Text = "FAQ Page";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new Point(45, 137);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new Size(66, 20);
            this.kryptonLabel4.TabIndex = 4;
            this.kryptonLabel4.Values.Text = "Help Page";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new Point(43, 111);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(85, 20);
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Values.Text = "Support Page";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(44, 85);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(90, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Buy Now Page";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(44, 59);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(112, 20);
            this.kryptonLabel1.TabIndex = 1;
            this.kryptonLabel1.Values.Text = "Product Web Page";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Location = new Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new Size(692, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Used in the auto generated help file";
            this.kryptonHeader1.Values.Heading = "Web Pages";
            this.kryptonHeader1.Values.Image = Properties.Resources.WebPage32x32;
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "Executable files (*.exe)|*.exe";
            this.dlgOpenFile.Title = "Chose EXE file";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new Padding(10);
            this.pnlHeader.Size = new Size(712, 55);
            this.pnlHeader.TabIndex = 1;
            // 
            // frmWebPages
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(712, 759);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlProductInformation);
            this.Name = "frmWebPages";
            this.Text = "frmProductInformationKrypton";
            ((ISupportInitialize)(this.pnlProductInformation)).EndInit();
            this.pnlProductInformation.ResumeLayout(false);
            this.pnlProductInformation.PerformLayout();
            ((ISupportInitialize)(this.epValidation)).EndInit();
            ((ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
