/*
 * Chooses the build logic for the project's InstallMode and runs it on a background thread once
 * the form is first shown. The form passes itself as the build parameters, so the logic can log,
 * advance the bar, read Canceled and set Results or the update flags. Calls from the build thread
 * reach the controls only through BeginInvoke. The outcome is then shown on the UI thread. Close
 * stays disabled, and closing is refused, until that outcome is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Builds the project in its InstallMode off the UI thread, showing each message and step as it
    /// comes, and at the end the results or the exception. The node the build names for
    /// GetGoToNode is left on the project for the main form.
    /// </summary>
    public class frmProgressDialog : KryptonForm, IBuildParms
    {
        private readonly ProjectInfo _info;
        private IContainer components;
        private KryptonPanel pnlProgress;
        private ProgressBar prgBuild;
        private KryptonTextBox txtLog;
        private KryptonButton btnCancel;
        private KryptonButton btnClose;

        public frmProgressDialog(ProjectInfo info)
        {
            _info = info;
            InitializeComponent();
        }

        public bool Canceled { get; set; }
        public string Results { get; set; }
        public Exception LastException { get; set; }
        public bool ShouldUpdateFileVersion { get; set; }
        public bool SkipCopyBaseInstallerificInstall { get; set; }
        public string OverrideBaseInstallDirectory { get; set; }

        /// <summary>Called from the build thread.</summary>
        public void LogMessage(string message)
        {
            // BeginInvoke queues the append on the UI thread without blocking the build. The
            // handle already exists because the thread only starts in Shown.
            BeginInvoke((Action)(() => txtLog.AppendText(message + Environment.NewLine)));
        }

        /// <summary>Called from the build thread.</summary>
        public void UpdateProgress()
        {
            // Math.Min caps the bar at Maximum (30). A build that reports a 31st step leaves it at
            // 30 rather than making ProgressBar throw ArgumentOutOfRangeException.
            BeginInvoke((Action)(() => prgBuild.Value = Math.Min(prgBuild.Value + 1, prgBuild.Maximum)));
        }

        private IBuildLogic GetBuildLogic()
        {
            switch (_info.InstallMode)
            {
                case InstallMode.Chocolatey:
                    return new BuildChocolateyLogic();
                case InstallMode.Windows:
                    return new BuildWindowsLogic();
                default:
                    // Any mode other than Chocolatey or Windows builds as portable.
                    return new BuildPortableLogic();
            }
        }

        private void frmProgressDialog_Shown(object sender, EventArgs e)
        {
            Text = "Building " + _info.InstallMode;
            // A background thread does not keep the process alive if the application exits during
            // a build.
            new Thread(Build) { IsBackground = true }.Start();
        }

        private void Build()
        {
            bool built = false;
            try
            {
                built = GetBuildLogic().Build(_info, this);
            }
            catch (Exception ex)
            {
                // The exception is stored rather than rethrown, because an unhandled exception on
                // this thread would end the process. ShowOutcome reports it instead.
                LastException = ex;
            }

            BeginInvoke((Action)(() => ShowOutcome(built)));
        }

        private void ShowOutcome(bool built)
        {
            if (LastException != null)
            {
                txtLog.AppendText(Environment.NewLine + "Build failed: " + LastException + Environment.NewLine);
            }
            else if (!string.IsNullOrEmpty(Results) && !txtLog.Text.Contains(Results))
            {
                // The validators log their messages themselves; a task's Results are shown here.
                txtLog.AppendText(Environment.NewLine + Results + Environment.NewLine);
            }

            // "Build complete." needs a true result, no exception and no cancel. A false result
            // with neither of the others adds no closing line, so the log ends with the Results or
            // the validator messages.
            if (built && LastException == null && !Canceled)
            {
                prgBuild.Value = prgBuild.Maximum;
                txtLog.AppendText(Environment.NewLine + "Build complete." + Environment.NewLine);
            }
            else if (Canceled)
            {
                txtLog.AppendText(Environment.NewLine + "Build canceled." + Environment.NewLine);
            }

            // Enabling Close also lifts the FormClosing block.
            btnCancel.Enabled = false;
            btnClose.Enabled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This only sets the flag the build logic can read. The thread runs on until Build
            // returns, and the window cannot close before then.
            Canceled = true;
            btnCancel.Enabled = false;
        }

        private void frmProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays until the build thread has finished.
            e.Cancel = !btnClose.Enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlProgress = new KryptonPanel();
            this.prgBuild = new ProgressBar();
            this.txtLog = new KryptonTextBox();
            this.btnCancel = new KryptonButton();
            this.btnClose = new KryptonButton();
            ((ISupportInitialize)(this.pnlProgress)).BeginInit();
            this.pnlProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.prgBuild);
            this.pnlProgress.Controls.Add(this.txtLog);
            this.pnlProgress.Controls.Add(this.btnCancel);
            this.pnlProgress.Controls.Add(this.btnClose);
            this.pnlProgress.Dock = DockStyle.Fill;
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new Size(700, 420);
            this.pnlProgress.TabIndex = 0;
            // 
            // prgBuild
            // 
            this.prgBuild.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.prgBuild.Location = new Point(12, 12);
            this.prgBuild.Maximum = 30;
            this.prgBuild.Name = "prgBuild";
            this.prgBuild.Size = new Size(676, 20);
            this.prgBuild.TabIndex = 0;
            // 
            // txtLog
            // 
            this.txtLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLog.Location = new Point(12, 42);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Both;
            this.txtLog.Size = new Size(676, 330);
            this.txtLog.TabIndex = 1;
            this.txtLog.WordWrap = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(502, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Enabled = false;
            this.btnClose.Location = new Point(598, 382);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Values.Text = "Close";
            // 
            // frmProgressDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 420);
            this.Controls.Add(this.pnlProgress);
            this.MinimizeBox = false;
            this.Name = "frmProgressDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Build";
            this.Shown += new EventHandler(this.frmProgressDialog_Shown);
            this.FormClosing += new FormClosingEventHandler(this.frmProgressDialog_FormClosing);
            ((ISupportInitialize)(this.pnlProgress)).EndInit();
            this.pnlProgress.ResumeLayout(false);
            this.pnlProgress.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
