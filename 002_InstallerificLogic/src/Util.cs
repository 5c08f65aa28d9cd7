/*
 * Works out where the tool keeps its app data and projects, builds per-install-mode folder paths
 * under a project directory, and copies version strings from an executable into a ProjectInfo. The
 * two directory getters share one rule: if the working directory contains the portable marker
 * after its first character, paths are built from the text before the marker, otherwise under the
 * user's profile folders. Every ProjectInfo path helper joins ProjectDirectory with the install
 * mode name, the delimiter and a fixed folder name, so changing InstallMode moves all of them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Installerific.Logic.Entities;

namespace Installerific.Logic
{
	public static class Util
	{
		 #region Directory Methods

		/// <summary>
		/// Get the location of the app data directory
		/// </summary>
		/// <returns></returns>
		public static string GetAppDataDirectory ()
		{
			var currentDirectory = Environment.CurrentDirectory;
			var portableIndex = currentDirectory.IndexOf ( Constants.PORTABLE_DIRECTORY_MARKER, StringComparison.Ordinal );

			// The test is greater than zero, so a marker found at position 0 is not treated as
			// portable and falls through to the roaming profile path.
			if (portableIndex > 0)
			{
				// The portable branch returns at once, so unlike the profile path below, this
				// directory is not created here.
				return currentDirectory.Substring ( 0, portableIndex ) + Constants.PORTABLE_DATA_DIRECTORY;
			}

			var path = Environment.GetFolderPath ( Environment.SpecialFolder.ApplicationData );
			path = Path.Combine ( path, Constants.APP_DATA_DIRECTORY );
			path = Path.Combine ( path, Constants.DEFAULT_PROJECT_DIRECTORY );

			if (!Directory.Exists ( path ))
			{
				Directory.CreateDirectory ( path );
			}

			return path;
		}

		/// <summary>
		/// Get the default project directory
		/// </summary>
		/// <returns></returns>
		public static string GetDefaultProjectDirectory ()
		{
			string documentsPath;
			var currentDirectory = Environment.CurrentDirectory;
			var portableIndex = currentDirectory.IndexOf ( Constants.PORTABLE_DIRECTORY_MARKER, StringComparison.Ordinal );

			// Unlike GetAppDataDirectory, both branches reach the existence check below, so the
			// portable project directory is created too.
			if (portableIndex > 0)
			{
				documentsPath = currentDirectory.Substring ( 0, portableIndex ) + Constants.PORTABLE_PROJECT_DIRECTORY;
			}
			else
			{
				documentsPath = Path.Combine ( Environment.GetFolderPath ( Environment.SpecialFolder.Personal ), Constants.DEFAULT_PROJECT_DIRECTORY );
			}

			if (!Directory.Exists ( documentsPath ))
			{
				Directory.CreateDirectory ( documentsPath );
			}

			return documentsPath;
		}


		#endregion

		/// <summary>
		/// Get the uninstall directory
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public static string GetUninstallDirectory ( ProjectInfo info )
		{
			// For InstallMode.Windows this yields ProjectDirectory joined with "Windows", the
			// delimiter and the uninstall folder name; the build, package and install helpers
			// below follow the same pattern.
			return Path.Combine ( info.ProjectDirectory, info.InstallMode.ToString () + Constants.DELIMETER + Constants.UNINSTALL_DIRECTORY_NAME );
		}


		/// <summary>
		/// Get the build install directory
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public static string GetBuildInstallDirectory ( ProjectInfo info )
		{
			return Path.Combine ( info.ProjectDirectory, info.InstallMode.ToString () + Constants.DELIMETER + Constants.BUILD_INSTALL_DIRECTORY_NAME );
		}

		/// <summary>
		/// Get the build uninstall directory
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public static string GetBuildUninstallDirectory ( ProjectInfo info )
		{
			return Path.Combine ( info.ProjectDirectory, info.InstallMode.ToString () + Constants.DELIMETER + Constants.BUILD_UNINSTALL_DIRECTORY_NAME );
		}

		/// <summary>
		/// Get the project package directory
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public static string GetPackageDirectory ( ProjectInfo info )
		{
			return Path.Combine ( info.ProjectDirectory, info.InstallMode.ToString () + Constants.DELIMETER + Constants.PACKAGE_DIRECTORY );
		}

		/// <summary>
		/// Get the install directory
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public static string GetInstallDirectory ( ProjectInfo info )
		{
			return Path.Combine ( info.ProjectDirectory, info.InstallMode.ToString () + Constants.DELIMETER + Constants.INSTALL_DIRECTORY_NAME );
		}

		/// <summary>
		/// Get the project app directory
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public static string GetAppDirectory ( ProjectInfo info )
		{
			// Concatenating the enum calls ToString implicitly, so the result matches the helpers
			// that call it explicitly.
			return Path.Combine ( info.ProjectDirectory, info.InstallMode + Constants.DELIMETER + Constants.PROJECT_PUT_FILES_DIRECTORY );
		}

		/// <summary>
		/// Find the executable name
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public static string GetExecutableName ( ProjectInfo info )
		{
			// Reads the executable name from the sub-info matching the mode, so that object must
			// be set for the current mode; any other mode yields an empty string.
			switch (info.InstallMode)
			{
				case InstallMode.Portable:
					return info.PortableInfo.PortableInstallationExecutableName;

				case InstallMode.Chocolatey:
					return info.ChocolateyInfo.ChocolateyInstallationExecutableName;

				case InstallMode.Windows:
					return info.WindowsInfo.WindowsInstallationExecutableName;
			}

			return string.Empty;
		}

		/// <summary>
		/// Fill the file version information
		/// </summary>
		/// <param name="info"></param>
		public static void FillFileVersion ( ProjectInfo info )
		{
			// A field is overwritten only when a version can be extracted, so values already on
			// info survive when the file carries none.
			FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo ( info.EXELocation );

			if (!string.IsNullOrEmpty ( GetVersion ( versionInfo.FileVersion ) ))
			{
				info.FileVersion = GetVersion ( versionInfo.FileVersion );
			}

			if (!string.IsNullOrEmpty ( GetVersion ( versionInfo.ProductVersion ) ))
			{
				info.ProductVersion = GetVersion ( versionInfo.ProductVersion );
			}
		}

		/// <summary>
		/// Extracts the version from a string
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		private static string GetVersion ( string input )
		{
			if (string.IsNullOrEmpty ( input ))
			{
				return string.Empty;
			}

			Regex reg = new Regex ( @"([\d]\.)+[\d\w]*" );
			if (reg.IsMatch ( input ))
			{
				return reg.Match ( input ).Value;
			}

			// No match returns null while empty input returns an empty string; FillFileVersion
			// treats both as no version.
			return null;
		}

		/// <summary>
		/// Sum of the sizes of the files under a directory
		/// </summary>
		public static long GetFileSize ( string directory )
		{
			// The walk over the directory is done entirely by the library call; no existence check
			// is made here.
			return KellermanSoftware.Common.FileUtil.GetSumOfFileSizeForPath ( directory );
		}
	}
}
