using System;
using System.Windows.Forms;
using Installerific.Logic;
using Installerific.Logic.Entities;
using KellermanSoftware.Common;
using KellermanSoftware.Common.Gui;

namespace KellermanSoftware.Installerific
{
    static class Program
    {
        /// <summary>
        /// No argument opens the main window; "&lt;InstallMode&gt; &lt;project file&gt;" opens and builds that project;
        /// "-installchocolatey" (the elevated copy started by Build Chocolatey) installs Chocolatey and exits.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length == 1 && args[0] == "-installchocolatey")
            {
                try
                {
                    new ChocolateyInstallLogic().InstallChocolatey();
                }
                catch (Exception ex)
                {
                    GuiException.HandleException(ex);
                }
                return;
            }

            Application.Run(args.Length == 2
                ? new frmMainKrypton((InstallMode)Enum.Parse(typeof(InstallMode), args[0], true), args[1])
                : new frmMainKrypton());
        }
    }
}
