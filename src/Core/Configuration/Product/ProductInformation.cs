using System;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ImprovedSetup.Core.Configuration.Product
{
    public class ProductInformation
    {
        public static string ProductName
        {
            get
            {
                return "AppsAnywhere";
            }
        }

        public static string CompanyName
        {
            get
            {
                return "Elmerix";
            }
        }

        public static string SoftwareVersion
        {
            get
            {
                return MajorVersion + "." + MinorVersion;
            }
        }

        public static string MajorVersion
        {
            get
            {
                CreateBuildVersion();
                return AssemblyMajorVersion.ToString();
            }
        }

        public static string MinorVersion
        {
            get
            {
                CreateBuildVersion();
                return AssemblyMinorVersion.ToString();
            }
        }

        public static string BuildVersion
        {
            get
            {
                CreateBuildVersion();
                return AssemblyBuildVersion;
            }
        }

        /// <summary>
        /// A value of -1 marks a number as not yet parsed; CreateBuildVersion tests for negatives
        /// to decide whether to parse.
        /// </summary>
        private static string AssemblyBuildVersion = null;
        private static int AssemblyMajorVersion = -1;
        private static int AssemblyMinorVersion = -1;

        /// <summary>
        /// Parses the entry assembly file version and caches it; the later calls return early once
        /// both values are parsed, and a failed parse throws again on each call.
        /// </summary>
        private static void CreateBuildVersion()
        {
            if (AssemblyMajorVersion < 0 || AssemblyMinorVersion < 0)
            {
                // This read sits outside the try, so a failure fetching the attribute surfaces as
                // its own exception rather than the wrapped ApplicationException.
                AssemblyBuildVersion = (Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0] as AssemblyFileVersionAttribute).Version;

                try
                {
                    string pattern = @"[0-9]+";
                    MatchCollection mc = Regex.Matches(AssemblyBuildVersion, pattern);
                    // At least three numeric runs are required, so "4.2.1" yields major 4 and
                    // minor 2, while "4.2" sets nothing and leads to the throw below.
                    if (mc.Count > 2)
                    {
                        int major = int.Parse(mc[0].Value);
                        int minor = int.Parse(mc[1].Value);
                        AssemblyMajorVersion = major;
                        AssemblyMinorVersion = minor;
                    }

                    if (AssemblyMajorVersion < 0 || AssemblyMinorVersion < 0)
                    {
                        throw new ApplicationException("Failed to parse build version string " + AssemblyBuildVersion);
                    }

                }
                catch (Exception ex)
                {
                    // The ApplicationException thrown just above lands here too and is wrapped
                    // once more, so its text follows the "Error:" part.
                    throw new ApplicationException("Failed to parse build version string " +
                                                   AssemblyBuildVersion + ". Error: " + ex.Message);
                }
            }
        }
    }
}
