using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The portable app's splash image. Choosing one copies it into the project's media folder
    /// under its own name, which PortableInfo.SplashName holds; the portable build copies it from
    /// there.
    /// </summary>
    public partial class frmSplash : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;

        public frmSplash(ProjectInfo info)
        {
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            txtSplashName.Text = info.PortableInfo.SplashName;
            LoadSplash();
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            info.PortableInfo.SplashName = txtSplashName.Text;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        /// <summary>
        /// Shows the named image from the media folder, or flags it when the portable build would
        /// not find it.
        /// </summary>
        private void LoadSplash()
        {
            picSplash.Image = null;
            epValidation.SetError(txtSplashName, string.Empty);

            if (string.IsNullOrEmpty(txtSplashName.Text))
                return;

            string image = Path.Combine(_info.MediaDirectory, txtSplashName.Text);

            if (!File.Exists(image))
            {
                epValidation.SetError(txtSplashName, "Splash file not found at location " + image);
                return;
            }

            // A copy of the decoded image, so neither the file nor the stream has to stay open.
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(image)))
            using (Image loaded = Image.FromStream(ms))
            {
                picSplash.Image = new Bitmap(loaded);
            }
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            if (dlgOpenImage.ShowDialog(this) == DialogResult.OK)
            {
                Directory.CreateDirectory(_info.MediaDirectory);
                string fileName = Path.GetFileName(dlgOpenImage.FileName);
                string target = Path.Combine(_info.MediaDirectory, fileName);

                // An image chosen from the media folder itself is already in place.
                if (Path.GetFullPath(dlgOpenImage.FileName) != Path.GetFullPath(target))
                    File.Copy(dlgOpenImage.FileName, target, true);

                // Setting the text saves the name through TextChanged.
                txtSplashName.Text = fileName;
                LoadSplash();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtSplashName.Text = string.Empty;
            LoadSplash();
        }
    }
}
