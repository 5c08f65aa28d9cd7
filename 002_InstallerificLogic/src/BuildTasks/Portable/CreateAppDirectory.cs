/*
 * Builds a portable-app folder under the application directory: Portable/AppInfo holds icons and
 * appinfo.ini, and AppInfo/bootstrapper holds a JSON launch description and an optional splash
 * image. PerformTask sets the Portable path, and CreateAppInfoDirectory then runs the steps in a
 * fixed order: bootstrapper folder (JSON, then splash), media files, then the ini. The three
 * directory fields are shared state, each set by one step and read by the next, so the private
 * methods only work when reached through PerformTask. Every step catches its own exceptions,
 * stores the message in parms.Results, and reports success only while Results is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using KellermanSoftware.ConfigHelper;
using Installerific.Logic.Entities;
using Installerific.Logic.Helpers;
using Newtonsoft.Json;

namespace Installerific.Logic.BuildTasks.Portable
{
	public class CreateAppDirectory : IBuildTask
	{
		public string Message
		{
			get
			{
				return "Create Script";
			}
		}

		/// <summary>
		/// Set in order by PerformTask, CreateAppInfoDirectory and CreateBootstrapDirectory, and
		/// read by the steps that follow each of them.
		/// </summary>
		private string _portableDirectory;
		private string _appInfoDirectory;
		private string _bootstrapperDirectory;

		public bool PerformTask(ProjectInfo info, IBuildParms parms)
		{
			// Existing folders are reused, and Directory.CreateDirectory also creates any missing
			// parent folders.
			_portableDirectory = Path.Combine( Util.GetAppDirectory( info ), "Portable" );

			if ( !Directory.Exists( _portableDirectory ) )
				Directory.CreateDirectory( _portableDirectory );

			if ( CreateAppInfoDirectory( info, parms ) == false )
				return false;

			return true;
		}

		private bool CreateAppInfoDirectory( ProjectInfo info, IBuildParms parms )
		{
			parms.LogMessage( "Creating AppInfo folder..." );

			_appInfoDirectory = Path.Combine( _portableDirectory, "AppInfo" );

			if ( !Directory.Exists( _appInfoDirectory ) )
				Directory.CreateDirectory( _appInfoDirectory );

			// The bootstrapper folder comes before media and the ini, and the first step to return
			// false ends the chain without running later steps.
			if ( CreateBootstrapDirectory( info, parms ) == false )
				return false;

			if ( CopyMediaFiles( info, parms ) == false )
				return false;

			return CreateAppInfoIni( info, parms );
		}

		private bool CreateAppInfoIni( ProjectInfo info, IBuildParms parms )
		{
			parms.LogMessage( "Creating appinfo.ini..." );

			try
			{
				string iniFile = Path.Combine( _appInfoDirectory, "appinfo.ini" );

				IniReaderWriter ini = LibraryFactory.Ini;
				// Each call writes one key of the named section straight into the file at iniFile.
				ini.SaveSetting( "Format", "Type", "PortableAppsFormat", iniFile );
				ini.SaveSetting( "Format", "Version", "3.0", iniFile );
				ini.SaveSetting( "Details", "Name", info.ProductName, iniFile );
				ini.SaveSetting( "Details", "AppID", info.PortableInfo.PortableApplicationId, iniFile );
				ini.SaveSetting( "Details", "Publisher", info.Author, iniFile );
				ini.SaveSetting( "Details", "Homepage", info.WebPagesInfo.ProductWebPage, iniFile );
				ini.SaveSetting( "Details", "Category", info.PortableInfo.Category, iniFile );
				ini.SaveSetting( "Details", "Description", info.Summary, iniFile );
				ini.SaveSetting( "Details", "Language", info.PortableInfo.Language, iniFile );
				ini.SaveSetting( "License", "Shareable", info.LicenseInfo.Shareable ? "true" : "false", iniFile );
				// Uses exact string comparison: LicenseType "Open Source" gives OpenSource=true
				// and Freeware=false, while any other text, including a different case, gives
				// false for both.
				ini.SaveSetting( "License", "OpenSource", info.LicenseInfo.LicenseType == "Open Source" ? "true" : "false", iniFile );
				ini.SaveSetting( "License", "Freeware", info.LicenseInfo.LicenseType == "Freeware" ? "true" : "false", iniFile );
				ini.SaveSetting( "License", "CommercialUse", info.LicenseInfo.CommercialUse ? "true" : "false", iniFile );
				ini.SaveSetting( "Version", "PackageVersion", info.FileVersion, iniFile );
				ini.SaveSetting( "Version", "DisplayVersion", info.ProductVersion, iniFile );
				ini.SaveSetting( "Control", "Icons", "1", iniFile );
				ini.SaveSetting( "Control", "Start", "bootstrapper.exe", iniFile );
			}
			catch ( Exception ex )
			{
				// Only the message is kept. Because the return value checks Results, a non-empty
				// Results left by an earlier step also makes this step report failure.
				parms.Results = ex.Message;
			}

			// Progress advances once, whether or not the writes succeeded.
			parms.UpdateProgress();
			return string.IsNullOrEmpty( parms.Results );
		}

		private bool CreateBootstrapDirectory( ProjectInfo info, IBuildParms parms )
		{
			parms.LogMessage( "Creating bootstrapper folder..." );

			_bootstrapperDirectory = Path.Combine( _appInfoDirectory, "bootstrapper" );

			if ( !Directory.Exists( _bootstrapperDirectory ) )
				Directory.CreateDirectory( _bootstrapperDirectory );

			if ( GenerateCHEMA( info, parms ) == false )
				return false;

			return CopySplash( info, parms );
		}

		private bool CopySplash( ProjectInfo info, IBuildParms parms )
		{
			// When no splash is configured, the step counts as a success and does not update
			// progress.
			if ( string.IsNullOrEmpty( info.PortableInfo.SplashName ) )
				return true;

			parms.LogMessage( "Copying splash " + info.PortableInfo.SplashName );

			try
			{
				string source = Path.Combine( info.MediaDirectory, info.PortableInfo.SplashName );

				// A splash file missing from the media folder is skipped silently and still counts
				// as success.
				if ( File.Exists( source ) )
				{
					string target = Path.Combine( _bootstrapperDirectory, info.PortableInfo.SplashName );
					File.Copy( source, target, true );
				}
			}
			catch ( Exception ex )
			{
				parms.Results = ex.Message;
			}
			finally
			{
				parms.UpdateProgress();
			}

			return string.IsNullOrEmpty( parms.Results );
		}

		private bool GenerateCHEMA( ProjectInfo info, IBuildParms parms )
		{
			parms.LogMessage( "Generation CHEMA..." );

			try
			{
				var chema = new PortableChema()
				{
					LauncherParameters = new PortableLauncherParameters()
					{
						File = string.Format( "{0}\\{1}", info.PortableInfo.PortableApplicationId, Path.GetFileName( info.EXELocation ) ),
						SplashName = info.PortableInfo.SplashName,
						Parameters = info.PortableInfo.CommandLineParameters
					},
					FileSystemActions = GetFileSystemActions( info ),
					RegistryActions = GetRegistryActions( info ),
					AutoUpdateInfo = new PortableAutoUpdateInfo()
					{
						Url = info.PortableInfo.PortableAutoUpdateUrl
					}
				};

				string chemaJson = Path.Combine( _bootstrapperDirectory, "portable_chema.json" );

				// Null properties are left out of the JSON. For example, an empty auto-update URL
				// that is null produces no Url key.
				var settings = new JsonSerializerSettings() {NullValueHandling = NullValueHandling.Ignore};
				var json = JsonConvert.SerializeObject( chema, Newtonsoft.Json.Formatting.Indented , settings);

				File.WriteAllText( chemaJson, json );

			}
			catch ( Exception ex )
			{
				parms.Results = ex.Message;
			}

			parms.UpdateProgress();

			return string.IsNullOrEmpty( parms.Results );

		}

		private bool CopyMediaFiles( ProjectInfo info, IBuildParms parms )
		{
			parms.LogMessage( "Copying media files..." );

			try
			{
				// Six fixed names with one progress tick each. An exception skips the remaining
				// copies and their ticks.
				CopyMediaFile( info, "appicon.ico" );
				parms.UpdateProgress();
				CopyMediaFile( info, "appicon_16.png" );
				parms.UpdateProgress();
				CopyMediaFile( info, "appicon_32.png" );
				parms.UpdateProgress();
				CopyMediaFile( info, "appicon_75.png" );
				parms.UpdateProgress();
				CopyMediaFile( info, "appicon_128.png" );
				parms.UpdateProgress();
				CopyMediaFile( info, "appicon_256.png" );
				parms.UpdateProgress();
			}
			catch ( Exception ex )
			{
				parms.Results = ex.Message;
			}

			return string.IsNullOrEmpty( parms.Results );
		}

		/// <summary>
		/// Copies from the media folder into AppInfo and overwrites any existing file. A missing
		/// source is skipped without error.
		/// </summary>
		private void CopyMediaFile( ProjectInfo info, string fileName )
		{
			string source = Path.Combine( info.MediaDirectory, fileName );
			string target = Path.Combine( _appInfoDirectory, fileName );

			if ( File.Exists( source ) )
				File.Copy( source, target, true );
		}

		private static List<PortableFileSystemAction> GetFileSystemActions( ProjectInfo info )
		{
			// Produces one entity per configured action, kept in order. If the list is null,
			// Select throws, and the catch in GenerateCHEMA records that as a Results message.
			return info.PortableInfo.FileSystemActions.Select( action => new PortableFileSystemAction( action ) ).ToList();
		}

		private static List<PortableRegistryAction> GetRegistryActions( ProjectInfo info )
		{
			return info.PortableInfo.RegistryActions.Select( action => new PortableRegistryAction( action ) ).ToList();
		}
	}

}
