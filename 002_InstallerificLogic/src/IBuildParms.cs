/*
 * Holds the TargetFramework choices and the parameters shared across a build: a cancel flag,
 * results text, the last exception, option switches for file version and base install handling,
 * and logging and progress callbacks.
 */
namespace Installerific.Logic
{
    #region Ennums

    public enum TargetFramework
    {
        v2_0,
        v3_0,
        v3_5,
        v4_0,
        v4_5,
        v4_5_1,
        v4_5_2,
        v4_6,
        WinRt,
        ARM,
        PhoneARM
    }

    #endregion
    public interface IBuildParms
    {
        bool Canceled { get; set; }
        string Results { get; set; }
        System.Exception LastException { get; set; }
        bool ShouldUpdateFileVersion { get; set; }
        bool SkipCopyBaseInstallerificInstall { get; set; }
        string OverrideBaseInstallDirectory { get; set; }

        void LogMessage(string message);

        void UpdateProgress();
    }
}
