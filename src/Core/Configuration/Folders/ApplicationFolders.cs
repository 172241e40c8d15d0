/*
 * Derives the setup's per-version folders under the machine-wide CommonApplicationData directory,
 * all computed once by the static constructor on first access to any member. Paths nest company
 * name, product name and the Major.Minor SoftwareVersion from ProductInformation, so each version
 * gets its own tree; with version 4.2 the configuration file is
 * CommonApplicationData\<company>\<product>\4.2\Configuration\S2HubConfig.xml.
 */
using System;
using System.IO;
using ImprovedSetup.Core.Configuration.Product;

namespace ImprovedSetup.Core.Configuration.Folders
{
    public static class ApplicationFolders
    {
        private const string DEFAULT_CONFIGURATION_FOLDER_NAME = "Configuration";
        private const string DEFAULT_CONFIGURATION_NAME        = "S2HubConfig.xml";
        private const string DEFAULT_LANGUAGE_FOLDER_NAME      = "Languages";
        private const string DEFAULT_TEMP_FOLDER_NAME          = "Temp";

        public static string ConfigurationFolderPath
        {
            get; private set;
        }

        public static string ConfigurationFileName
        {
            get; private set;
        }

        public static string ConfigurationFilePath
        {
            get
            {
                return Path.Combine(ConfigurationFolderPath, ConfigurationFileName);
            }
        }

        public static string LanguageFolderPath
        {
            get; private set;
        }

        /// <summary>
        /// This is the only folder with a public setter, so callers may redirect it after
        /// initialisation.
        /// </summary>
        public static string ApplicationTempFolder
		{
            get; set;
        }

        /// <summary>
        /// If ProductInformation cannot parse the version, the exception escapes this constructor
        /// and the runtime wraps it in TypeInitializationException; every later access to this
        /// class then throws again.
        /// </summary>
        static ApplicationFolders()
        {
            string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            ConfigurationFolderPath = Path.Combine(commonAppDataPath, ProductInformation.CompanyName, ProductInformation.ProductName, ProductInformation.SoftwareVersion, DEFAULT_CONFIGURATION_FOLDER_NAME);
            ConfigurationFileName   = DEFAULT_CONFIGURATION_NAME;

            LanguageFolderPath = Path.Combine(ConfigurationFolderPath, DEFAULT_LANGUAGE_FOLDER_NAME);

            ApplicationTempFolder = Path.Combine(commonAppDataPath, ProductInformation.CompanyName, ProductInformation.ProductName, ProductInformation.SoftwareVersion, DEFAULT_TEMP_FOLDER_NAME);
        }
    }
}
