/*
 * Reads and writes app settings through a ConfigReaderWriter, using each ConfigSetting member name
 * as the key. The static constructor builds the reader and then checks every setting, so the first
 * use of Config fails if any value is blank.
 */
using KellermanSoftware.ConfigHelper;
using System;

namespace KellermanSoftware.Installerific.Configuration
{
    enum ConfigSetting
    {
        WebServiceBaseUrlDebug,
        WebServiceBaseUrlRelease
    }

    /// <summary>
    /// Sets and gets values for the config file
    /// </summary>
    static class Config
    {
        private static ConfigReaderWriter _configReaderWriter;

        static Config()
        {            
            _configReaderWriter = new ConfigReaderWriter(
			        //your company name for encryption purposes			 
			        "COMPANY_ENCRYPTION_NAME_PLACEHOLDER", 
			        //your app name for encryption purposes, max length: 255 
			        "APP_ENCRYPTION_NAME_PLACEHOLDER");
     
            // Each name is parsed back to its enum value and read through Get. A null or empty
            // value throws, which reaches callers as a TypeInitializationException.
            foreach (var s in Enum.GetNames(typeof(ConfigSetting)))			
            {				
                if (string.IsNullOrEmpty(Get((ConfigSetting)Enum.Parse(typeof(ConfigSetting), s))))				
                {					
                    throw new Exception(s + " is blank in the web.config or app.config");				
                }			
            }		
        }

        /// <summary>
        /// The key is the member name, for example "WebServiceBaseUrlDebug".
        /// </summary>
        public static string Get(ConfigSetting setting)        
        {            
            return _configReaderWriter.ReadAppSetting(setting.ToString());        
        }       
		
        public static void Put(ConfigSetting setting, string value)        
        {            
            _configReaderWriter.WriteAppSetting(setting.ToString(), value);        
        }    
    }
}
