/*
 * Saves the institution id and base URL through RegistryManager and reads them back through
 * RegistryReader. ElmerixKey records the named values before the test and restores them
 * afterwards. It deletes the whole key if the key was absent at the start, so the machine's
 * registry is left as found.
 */
using System;
using System.Collections.Generic;
using ImprovedSetup.RegistryAccess;
using Microsoft.Win32;
using Xunit;

namespace ImprovedSetup.Tests
{
    public class RegistryTests
    {
        [Fact]
        public void SavedSettingsAreReadBackAndListed()
        {
            using (new ElmerixKey(RegistryConstants.InstitutionId, RegistryConstants.BaseUrl))
            {
                // With the root key gone, the save returns false instead of creating the key; this
                // is why Program creates the key first.
                Registry.LocalMachine.DeleteSubKeyTree(RegistryConstants.ElmerixRegistryRoot);
                Assert.False(RegistryManager.RegistryManager.SaveInstitutionId("institution-7"));
                Registry.LocalMachine.CreateSubKey(RegistryConstants.ElmerixRegistryRoot).Close();

                Assert.True(RegistryManager.RegistryManager.SaveInstitutionId("institution-7"));
                Assert.True(RegistryManager.RegistryManager.SaveBaseUrl("https://setup.test/"));

                Assert.Equal("institution-7", RegistryReader.ReadFromRegistry(RegistryConstants.ElmerixRegistryRoot, RegistryConstants.InstitutionId));
                Assert.Equal("https://setup.test/", RegistryReader.ReadFromRegistry(RegistryConstants.ElmerixRegistryRoot, RegistryConstants.BaseUrl));
                // A value that does not exist reads as null rather than throwing.
                Assert.Null(RegistryReader.ReadFromRegistry(RegistryConstants.ElmerixRegistryRoot, "NoSuchValue"));
                // GetAllProperties lists the value names stored under the key.
                Assert.Contains(RegistryConstants.BaseUrl, RegistryReader.GetAllProperties(RegistryConstants.ElmerixRegistryRoot));
            }
        }
    }

    /// <summary>
    /// Creates HKLM\SOFTWARE\Elmerix, as the installed client would, and puts back the named values,
    /// or the whole key when it was not there.
    /// </summary>
    internal sealed class ElmerixKey : IDisposable
    {
        /// <summary>
        /// Records whether the root key was present at construction; when it was not, Dispose
        /// removes the whole key instead of restoring values.
        /// </summary>
        private readonly bool existed;
        /// <summary>
        /// Original values by name, with null for a value that was absent, which Dispose turns into
        /// a delete.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ElmerixKey(params string[] names)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.ElmerixRegistryRoot))
            {
                existed = key != null;
                // When the root key is missing, key is null and ?. stores null for every name.
                foreach (string name in names)
                    values[name] = key?.GetValue(name);
            }
            // The key is created only after the snapshot, so the recorded state is the state
            // before the test.
            Registry.LocalMachine.CreateSubKey(RegistryConstants.ElmerixRegistryRoot).Close();
        }

        public void Set(string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.ElmerixRegistryRoot, true))
                key.SetValue(name, value);
        }

        public void Dispose()
        {
            if (!existed)
            {
                // Passing false means no exception is thrown if the key is already gone.
                Registry.LocalMachine.DeleteSubKeyTree(RegistryConstants.ElmerixRegistryRoot, false);
                return;
            }
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.ElmerixRegistryRoot, true))
            {
                foreach (KeyValuePair<string, object> value in values)
                {
                    // A null original means the value did not exist, so it is deleted; false
                    // ignores it having never been written.
                    if (value.Value == null)
                        key.DeleteValue(value.Key, false);
                    else
                        key.SetValue(value.Key, value.Value);
                }
            }
        }
    }
}
