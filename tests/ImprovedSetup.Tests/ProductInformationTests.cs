/*
 * Runs the built example under mono as its own process with an institution id and a base URL,
 * redirecting its registry and event log into a temp folder. It then checks that the printed
 * versions and folders match those derived from the exe's file version.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ImprovedSetup.Core.Configuration.Product;
using Xunit;

namespace ImprovedSetup.Tests
{
    public class ProductInformationTests
    {
        [Fact]
        public void ExamplePrintsItsFileVersionAndTheProductFolders()
        {
            string example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImprovedSetup.Example.exe");
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The exe path is quoted so spaces in the build folder survive. No third argument is
            // passed, so no response file is read.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + example + "\" institution-7 https://setup.test/")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // The example's registry and event log are kept in a folder of the test's own.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "registry");
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(folder, "eventlog");

            string[] lines;
            try
            {
                using (Process process = Process.Start(start))
                {
                    // Output is read to the end before WaitForExit, since a full pipe would stall
                    // the child. Trimming '\r' accepts either line ending.
                    lines = process.StandardOutput.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
                    process.WaitForExit();
                    Assert.Equal(0, process.ExitCode);
                }
            }
            finally
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }

            Version fileVersion = new Version(FileVersionInfo.GetVersionInfo(example).FileVersion);
            string softwareVersion = fileVersion.Major + "." + fileVersion.Minor;
            string product = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Elmerix", ProductInformation.ProductName, softwareVersion);

            Assert.Contains("SoftwareVersion: " + softwareVersion, lines);
            Assert.Contains("BuildVersion: " + fileVersion, lines);
            Assert.Contains("ConfigurationFolderPath: " + Path.Combine(product, "Configuration"), lines);
            Assert.Contains("LanguageFolderPath: " + Path.Combine(product, "Configuration", "Languages"), lines);
            Assert.Contains("ApplicationTempFolder: " + Path.Combine(product, "Temp"), lines);
            // Reading the id back from the redirected registry shows the child's save succeeded;
            // the base URL is not checked.
            Assert.Contains("InstitutionId: institution-7", lines);
        }
    }
}
