namespace KellermanSoftware.Installerific
{
    partial class frmSplash
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.pnlPage = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtSplashName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnChoose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnClear = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.picSplash = new System.Windows.Forms.PictureBox();
            this.dlgOpenImage = new System.Windows.Forms.OpenFileDialog();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPage)).BeginInit();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSplash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new System.Windows.Forms.Padding(10);
            this.pnlHeader.Size = new System.Drawing.Size(762, 55);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(742, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "An image shown while the portable app starts";
            this.kryptonHeader1.Values.Heading = "Splash";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.Icon32x32;
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.txtSplashName);
            this.pnlPage.Controls.Add(this.kryptonLabel1);
            this.pnlPage.Controls.Add(this.btnChoose);
            this.pnlPage.Controls.Add(this.btnClear);
            this.pnlPage.Controls.Add(this.picSplash);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage.Location = new System.Drawing.Point(0, 55);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(762, 449);
            this.pnlPage.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(42, 30);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(94, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Splash Image";
            // 
            // txtSplashName
            // 
            this.txtSplashName.Location = new System.Drawing.Point(233, 30);
            this.txtSplashName.Name = "txtSplashName";
            this.txtSplashName.ReadOnly = true;
            this.txtSplashName.Size = new System.Drawing.Size(300, 20);
            this.txtSplashName.TabIndex = 1;
            this.txtSplashName.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(545, 30);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(90, 25);
            this.btnChoose.TabIndex = 2;
            this.btnChoose.Values.Text = "Choose...";
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(641, 30);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 25);
            this.btnClear.TabIndex = 3;
            this.btnClear.Values.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // picSplash
            // 
            this.picSplash.BackColor = System.Drawing.Color.Transparent;
            this.picSplash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSplash.Location = new System.Drawing.Point(233, 66);
            this.picSplash.Name = "picSplash";
            this.picSplash.Size = new System.Drawing.Size(400, 300);
            this.picSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSplash.TabIndex = 5;
            this.picSplash.TabStop = false;
            // 
            // dlgOpenImage
            // 
            this.dlgOpenImage.Filter = "Image Files (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            this.dlgOpenImage.Title = "Choose the splash image";
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 504);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmSplash";
            this.Text = "frmSplash";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPage)).EndInit();
            this.pnlPage.ResumeLayout(false);
            this.pnlPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSplash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlPage;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSplashName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnChoose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClear;
        private System.Windows.Forms.PictureBox picSplash;
        private System.Windows.Forms.OpenFileDialog dlgOpenImage;
        private System.Windows.Forms.ErrorProvider epValidation;
    }
}
