/*
 * A settings page that shows and replaces the application icon and five PNG images kept under
 * fixed names in the project's media directory. The constructor keeps the ProjectInfo, builds the
 * controls and fills the picture boxes while IsLoading is true. Each picture is read from its file
 * in MediaDirectory, and a missing file is skipped. Every Choose button and the overwrite button
 * change files on disk first and then call FillFormFromInfo, so the pictures always reflect what
 * is in the directory.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using KellermanSoftware.Common.Gui;
using Installerific.Logic;
using Installerific.Logic.Entities;
using KellermanSoftware.Installerific.Properties;

namespace KellermanSoftware.Installerific
{
    public class frmIcons : KryptonForm, ISubForm
	{
        /// <summary>
        /// Fixed file names inside MediaDirectory. Each one is tied to one picture box and one
        /// Choose button.
        /// </summary>
        private const string IMAGE_ICO = "appicon.ico";
        private const string IMAGE_16 = "appicon_16.png";
        private const string IMAGE_32 = "appicon_32.png";
        private const string IMAGE_48 = "appicon_48.png";
	    private const string IMAGE_128 = "appicon_128.png";
        private const string IMAGE_256 = "appicon_256.png";

	    /// <summary>
	    /// The project whose MediaDirectory every load and copy uses. It is set once, in the
	    /// constructor.
	    /// </summary>
	    private ProjectInfo _info;


        #region Construction and Destruction

        /// <summary>
        /// IsLoading stays true across InitializeComponent and the first fill, so FillInfo_Change
        /// ignores events raised while controls are being set up.
        /// </summary>
        public frmIcons(ProjectInfo info)
        {
            IsLoading = true;
            _info = info;

            InitializeComponent();

            FillFormFromInfo(_info);

            IsLoading = false;
        }

        #endregion

        #region Loading and Unloading

       
        /// <summary>
        /// Reloads all six pictures from _info rather than from the argument. A file that is not
        /// present leaves its picture box as it was, so an earlier image stays on screen.
        /// </summary>
        public void FillFormFromInfo(ProjectInfo info)
        {
            LoadIco(IMAGE_ICO, picICO);
            LoadPng(IMAGE_16, pic16);
            LoadPng(IMAGE_32, pic32);
            LoadPng(IMAGE_48, pic48);
	        LoadPng(IMAGE_128, pic128);
            LoadPng(IMAGE_256, pic256);
        }

        /// <summary>
        /// The whole file is read into memory, so the icon is built from the stream rather than the
        /// path. The constructor asks for the 32x32 entry, and Icon picks the closest size the file
        /// holds. picICO is AutoSize, so the box takes the bitmap's size.
        /// </summary>
        private void LoadIco(string fileName, PictureBox picIco)
        {
            string image = Path.Combine(_info.MediaDirectory, fileName);

            if (File.Exists(image))
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(image)))
                {
                    using (Icon bigIcon = new Icon(ms, new Size(32, 32)))
                        picIco.Image = Bitmap.FromHicon(bigIcon.Handle);
                }
            }
        }

		private void LoadPng(string fileName, PictureBox pictureBox)
		{
			string image = Path.Combine(_info.MediaDirectory, fileName);

			if (File.Exists(image))
			{
				using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(image)))
				using (Image png = Image.FromStream(ms))
				{
                    // A copy of the decoded image, as Image.FromStream needs its stream for the
                    // life of the image and this one is disposed on leaving the block.
                    pictureBox.Image = new Bitmap(png);
				}
			}
		}

        public void FillInfoFromForm(ProjectInfo info)
        {
            
        }

	    #endregion

		/// <summary>
		/// Cancelling the dialog changes nothing. On OK, appicon.ico is overwritten before the
		/// question is asked, so answering No still keeps the new icon. The reload runs in both
		/// cases.
		/// </summary>
		private void btnChooseICO_Click(object sender, EventArgs e)
        {
            if (dlgOpenIco.ShowDialog(this) == DialogResult.OK)
            {
                string image = Path.Combine(_info.MediaDirectory, IMAGE_ICO);

                File.Copy(dlgOpenIco.FileName, image, true);
               
                if (GuiUtility.MessageBoxYesNo("Extract all images from this icon?", "Extract All?") == DialogResult.Yes)
                {
                    ProjectLogic logic = new ProjectLogic();
                    logic.ExtractImagesFromIcon(_info); 
                }
                FillFormFromInfo(_info);
            }
        }

        private void btnChoose16_Click(object sender, EventArgs e)
        {
            ChoosePng(IMAGE_16);
        }

        /// <summary>
        /// Shared by the five PNG buttons. The chosen file is copied over the fixed name, and its
        /// size in pixels is not checked, so any PNG is accepted for any slot.
        /// </summary>
        private void ChoosePng(string destinationFileName)
        {
            if (dlgOpenPng.ShowDialog(this) == DialogResult.OK)
            {
                string image = Path.Combine(_info.MediaDirectory, destinationFileName);
               
                File.Copy(dlgOpenPng.FileName, image, true);

              
                FillFormFromInfo(_info);
            }
        }

        private void btnChoose32_Click(object sender, EventArgs e)
        {
            ChoosePng(IMAGE_32);
        }

        private void btnChoose48_Click(object sender, EventArgs e)
        {
            ChoosePng(IMAGE_48);
        }

	    private void btnChoose128_Click(object sender, EventArgs e)
	    {
		    ChoosePng(IMAGE_128);
	    }

	    private void btnChoose256_Click(object sender, EventArgs e)
        {
            ChoosePng(IMAGE_256);
        }


        #region Events

        /// <summary>
        /// True while the form is filling itself, so change handlers do not write back.
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// Returns early during loading, so filling the controls cannot push values back into
        /// _info.
        /// </summary>
        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);  
        }

        #endregion

        /// <summary>
        /// Runs only after the user confirms. IsLoading is raised around the extraction and the
        /// reload, so change events fired by the refill are ignored.
        /// </summary>
        private void btnOverwrite_Click(object sender, EventArgs e)
        {
            if (GuiUtility.MessageBoxYesNo("Are you sure you want to overwrite existing icons from the application exe?", "Overwrite?") == DialogResult.Yes)
            {
                IsLoading = true;
                ProjectLogic logic = new ProjectLogic();
                logic.ExtractIconsFromApplication(_info, true);
                FillFormFromInfo(_info);
                IsLoading = false;
            }
        }

	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && (components != null))
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container, never assigned in InitializeComponent, so Dispose checks it for
        /// null.
        /// </summary>
        private IContainer components;
        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel pnlIcons;
        private KryptonButton btnChooseICO;
        private KryptonGroupBox kryptonGroupBox1;
        private PictureBox picICO;
        private KryptonGroupBox kryptonGroupBox6;
        private PictureBox pic256;
        private KryptonButton btnChoose256;
        private KryptonGroupBox kryptonGroupBox5;
        private PictureBox pic128;
        private KryptonButton btnChoose128;
        private KryptonGroupBox kryptonGroupBox4;
        private PictureBox pic48;
        private KryptonButton btnChoose48;
        private KryptonGroupBox kryptonGroupBox3;
        private PictureBox pic32;
        private KryptonButton btnChoose32;
        private KryptonGroupBox kryptonGroupBox2;
        private PictureBox pic16;
        private KryptonButton btnChoose16;
        private OpenFileDialog dlgOpenIco;
        private OpenFileDialog dlgOpenPng;
        private KryptonButton btnOverwrite;

        /// <summary>
        /// Places a header at the top and a scrolling panel for the rest. Each group box holds a
        /// Choose button at (3,3) and a picture box at (99,3), sized to its pixel size. The dialog
        /// filters limit choices to .ico or .png files.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new KryptonPanel();
            this.kryptonHeader1 = new KryptonHeader();
            this.pnlIcons = new KryptonPanel();
            this.kryptonGroupBox6 = new KryptonGroupBox();
            this.pic256 = new PictureBox();
            this.btnChoose256 = new KryptonButton();
            this.kryptonGroupBox5 = new KryptonGroupBox();
            this.pic128 = new PictureBox();
            this.btnChoose128 = new KryptonButton();
            this.kryptonGroupBox4 = new KryptonGroupBox();
            this.pic48 = new PictureBox();
            this.btnChoose48 = new KryptonButton();
            this.kryptonGroupBox3 = new KryptonGroupBox();
            this.pic32 = new PictureBox();
            this.btnChoose32 = new KryptonButton();
            this.kryptonGroupBox2 = new KryptonGroupBox();
            this.pic16 = new PictureBox();
            this.btnChoose16 = new KryptonButton();
            this.kryptonGroupBox1 = new KryptonGroupBox();
            this.picICO = new PictureBox();
            this.btnChooseICO = new KryptonButton();
            this.dlgOpenIco = new OpenFileDialog();
            this.dlgOpenPng = new OpenFileDialog();
            this.btnOverwrite = new KryptonButton();
            ((ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((ISupportInitialize)(this.pnlIcons)).BeginInit();
            this.pnlIcons.SuspendLayout();
            ((ISupportInitialize)(this.kryptonGroupBox6)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox6.Panel)).BeginInit();
            this.kryptonGroupBox6.Panel.SuspendLayout();
            this.kryptonGroupBox6.SuspendLayout();
            ((ISupportInitialize)(this.pic256)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox5)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox5.Panel)).BeginInit();
            this.kryptonGroupBox5.Panel.SuspendLayout();
            this.kryptonGroupBox5.SuspendLayout();
            ((ISupportInitialize)(this.pic128)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox4)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox4.Panel)).BeginInit();
            this.kryptonGroupBox4.Panel.SuspendLayout();
            this.kryptonGroupBox4.SuspendLayout();
            ((ISupportInitialize)(this.pic48)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox3)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox3.Panel)).BeginInit();
            this.kryptonGroupBox3.Panel.SuspendLayout();
            this.kryptonGroupBox3.SuspendLayout();
            ((ISupportInitialize)(this.pic32)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox2.Panel)).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.pic16)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.picICO)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new Padding(10);
            this.pnlHeader.Size = new Size(821, 54);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Location = new Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new Size(801, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Choose icons that will be displayed on the start menu";
            this.kryptonHeader1.Values.Heading = "Icons";
            this.kryptonHeader1.Values.Image = Resources.Icon32x32;
            // 
            // pnlIcons
            // 
            this.pnlIcons.AutoScroll = true;
            this.pnlIcons.Controls.Add(this.btnOverwrite);
            this.pnlIcons.Controls.Add(this.kryptonGroupBox6);
            this.pnlIcons.Controls.Add(this.kryptonGroupBox5);
            this.pnlIcons.Controls.Add(this.kryptonGroupBox4);
            this.pnlIcons.Controls.Add(this.kryptonGroupBox3);
            this.pnlIcons.Controls.Add(this.kryptonGroupBox2);
            this.pnlIcons.Controls.Add(this.kryptonGroupBox1);
            this.pnlIcons.Dock = DockStyle.Fill;
            this.pnlIcons.Location = new Point(0, 54);
            this.pnlIcons.Name = "pnlIcons";
            this.pnlIcons.Size = new Size(821, 502);
            this.pnlIcons.TabIndex = 1;
            // 
            // kryptonGroupBox6
            // 
            this.kryptonGroupBox6.Location = new Point(391, 202);
            this.kryptonGroupBox6.Name = "kryptonGroupBox6";
            this.kryptonGroupBox6.Panel.Controls.Add(this.pic256);
            this.kryptonGroupBox6.Panel.Controls.Add(this.btnChoose256);
            this.kryptonGroupBox6.Size = new Size(373, 288);
            this.kryptonGroupBox6.TabIndex = 7;
            this.kryptonGroupBox6.Values.Heading = "Application png 256x256 pixels (appicon_256.png)";
            // 
            // pic256
            // 
            this.pic256.BackColor = Color.Transparent;
            this.pic256.Location = new Point(99, 3);
            this.pic256.Name = "pic256";
            this.pic256.Size = new Size(256, 256);
            this.pic256.TabIndex = 2;
            this.pic256.TabStop = false;
            // 
            // btnChoose256
            // 
            this.btnChoose256.Location = new Point(3, 3);
            this.btnChoose256.Name = "btnChoose256";
            this.btnChoose256.Size = new Size(90, 25);
            this.btnChoose256.TabIndex = 1;
            this.btnChoose256.Values.Text = "Choose...";
            this.btnChoose256.Click += new EventHandler(this.btnChoose256_Click);
            // 
            // kryptonGroupBox5
            // 
            this.kryptonGroupBox5.Location = new Point(391, 16);
            this.kryptonGroupBox5.Name = "kryptonGroupBox5";
            this.kryptonGroupBox5.Panel.Controls.Add(this.pic128);
            this.kryptonGroupBox5.Panel.Controls.Add(this.btnChoose128);
            this.kryptonGroupBox5.Size = new Size(373, 165);
            this.kryptonGroupBox5.TabIndex = 6;
            this.kryptonGroupBox5.Values.Heading = "Application png 128x128 pixels (appicon_128.png)";
            // 
            // pic128
            // 
            this.pic128.BackColor = Color.Transparent;
            this.pic128.Location = new Point(99, 3);
            this.pic128.Name = "pic128";
            this.pic128.Size = new Size(128, 128);
            this.pic128.TabIndex = 2;
            this.pic128.TabStop = false;
            // 
            // btnChoose128
            // 
            this.btnChoose128.Location = new Point(3, 3);
            this.btnChoose128.Name = "btnChoose128";
            this.btnChoose128.Size = new Size(90, 25);
            this.btnChoose128.TabIndex = 1;
            this.btnChoose128.Values.Text = "Choose...";
            this.btnChoose128.Click += new EventHandler(this.btnChoose128_Click);
            // 
            // kryptonGroupBox4
            // 
            this.kryptonGroupBox4.Location = new Point(44, 298);
            this.kryptonGroupBox4.Name = "kryptonGroupBox4";
            this.kryptonGroupBox4.Panel.Controls.Add(this.pic48);
            this.kryptonGroupBox4.Panel.Controls.Add(this.btnChoose48);
            this.kryptonGroupBox4.Size = new Size(294, 81);
            this.kryptonGroupBox4.TabIndex = 5;
            this.kryptonGroupBox4.Values.Heading = "Application png 48x48 pixels (appicon_48.png)";
            // 
            // pic48
            // 
            this.pic48.BackColor = Color.Transparent;
            this.pic48.Location = new Point(99, 3);
            this.pic48.Name = "pic48";
            this.pic48.Size = new Size(48, 48);
            this.pic48.TabIndex = 2;
            this.pic48.TabStop = false;
            // 
            // btnChoose48
            // 
            this.btnChoose48.Location = new Point(3, 3);
            this.btnChoose48.Name = "btnChoose48";
            this.btnChoose48.Size = new Size(90, 25);
            this.btnChoose48.TabIndex = 1;
            this.btnChoose48.Values.Text = "Choose...";
            this.btnChoose48.Click += new EventHandler(this.btnChoose48_Click);
            // 
            // kryptonGroupBox3
            // 
            this.kryptonGroupBox3.Location = new Point(44, 202);
            this.kryptonGroupBox3.Name = "kryptonGroupBox3";
            this.kryptonGroupBox3.Panel.Controls.Add(this.pic32);
            this.kryptonGroupBox3.Panel.Controls.Add(this.btnChoose32);
            this.kryptonGroupBox3.Size = new Size(294, 68);
            this.kryptonGroupBox3.TabIndex = 4;
            this.kryptonGroupBox3.Values.Heading = "Application png 32x32 pixels (appicon_32.png)";
            // 
            // pic32
            // 
            this.pic32.BackColor = Color.Transparent;
            this.pic32.Location = new Point(99, 3);
            this.pic32.Name = "pic32";
            this.pic32.Size = new Size(32, 32);
            this.pic32.TabIndex = 2;
            this.pic32.TabStop = false;
            // 
            // btnChoose32
            // 
            this.btnChoose32.Location = new Point(3, 3);
            this.btnChoose32.Name = "btnChoose32";
            this.btnChoose32.Size = new Size(90, 25);
            this.btnChoose32.TabIndex = 1;
            this.btnChoose32.Values.Text = "Choose...";
            this.btnChoose32.Click += new EventHandler(this.btnChoose32_Click);
            // 
            // kryptonGroupBox2
            // 
            this.kryptonGroupBox2.Location = new Point(44, 113);
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            this.kryptonGroupBox2.Panel.Controls.Add(this.pic16);
            this.kryptonGroupBox2.Panel.Controls.Add(this.btnChoose16);
            this.kryptonGroupBox2.Size = new Size(294, 68);
            this.kryptonGroupBox2.TabIndex = 3;
            this.kryptonGroupBox2.Values.Heading = "Application png 16x16 pixels (appicon_16.png)";
            // 
            // pic16
            // 
            this.pic16.BackColor = Color.Transparent;
            this.pic16.Location = new Point(99, 3);
            this.pic16.Name = "pic16";
            this.pic16.Size = new Size(16, 16);
            this.pic16.TabIndex = 2;
            this.pic16.TabStop = false;
            // 
            // btnChoose16
            // 
            this.btnChoose16.Location = new Point(3, 3);
            this.btnChoose16.Name = "btnChoose16";
            this.btnChoose16.Size = new Size(90, 25);
            this.btnChoose16.TabIndex = 1;
            this.btnChoose16.Values.Text = "Choose...";
            this.btnChoose16.Click += new EventHandler(this.btnChoose16_Click);
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Location = new Point(44, 16);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.Panel.Controls.Add(this.picICO);
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnChooseICO);
            this.kryptonGroupBox1.Size = new Size(294, 68);
            this.kryptonGroupBox1.TabIndex = 2;
            this.kryptonGroupBox1.Values.Heading = "Application Icon (appicon.ico)";
            // 
            // picICO
            // 
            this.picICO.BackColor = Color.Transparent;
            this.picICO.Location = new Point(99, 3);
            this.picICO.Name = "picICO";
            this.picICO.Size = new Size(32, 32);
            this.picICO.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picICO.TabIndex = 2;
            this.picICO.TabStop = false;
            // 
            // btnChooseICO
            // 
            this.btnChooseICO.Location = new Point(3, 3);
            this.btnChooseICO.Name = "btnChooseICO";
            this.btnChooseICO.Size = new Size(90, 25);
            this.btnChooseICO.TabIndex = 1;
            this.btnChooseICO.Values.Text = "Choose...";
            this.btnChooseICO.Click += new EventHandler(this.btnChooseICO_Click);
            // 
            // dlgOpenIco
            // 
            this.dlgOpenIco.Filter = "Icon Files (*.ico)|*.ico";
            // 
            // dlgOpenPng
            // 
            this.dlgOpenPng.Filter = "PNG Files (*.png)|*.png";
            // 
            // btnOverwrite
            // 
            this.btnOverwrite.Location = new Point(49, 412);
            this.btnOverwrite.Name = "btnOverwrite";
            this.btnOverwrite.Size = new Size(144, 25);
            this.btnOverwrite.TabIndex = 3;
            this.btnOverwrite.Values.Text = "Overwrite Existing Icons";
            this.btnOverwrite.Click += new EventHandler(this.btnOverwrite_Click);
            // 
            // frmIcons
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(821, 556);
            this.Controls.Add(this.pnlIcons);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmIcons";
            this.Text = "frmIcons";
            ((ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((ISupportInitialize)(this.pnlIcons)).EndInit();
            this.pnlIcons.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox6.Panel)).EndInit();
            this.kryptonGroupBox6.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox6)).EndInit();
            this.kryptonGroupBox6.ResumeLayout(false);
            ((ISupportInitialize)(this.pic256)).EndInit();
            ((ISupportInitialize)(this.kryptonGroupBox5.Panel)).EndInit();
            this.kryptonGroupBox5.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox5)).EndInit();
            this.kryptonGroupBox5.ResumeLayout(false);
            ((ISupportInitialize)(this.pic128)).EndInit();
            ((ISupportInitialize)(this.kryptonGroupBox4.Panel)).EndInit();
            this.kryptonGroupBox4.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox4)).EndInit();
            this.kryptonGroupBox4.ResumeLayout(false);
            ((ISupportInitialize)(this.pic48)).EndInit();
            ((ISupportInitialize)(this.kryptonGroupBox3.Panel)).EndInit();
            this.kryptonGroupBox3.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox3)).EndInit();
            this.kryptonGroupBox3.ResumeLayout(false);
            ((ISupportInitialize)(this.pic32)).EndInit();
            ((ISupportInitialize)(this.kryptonGroupBox2.Panel)).EndInit();
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.pic16)).EndInit();
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.picICO)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
