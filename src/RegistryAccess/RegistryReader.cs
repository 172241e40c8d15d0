namespace ImprovedSetup.RegistryAccess
{
  using System;
  using Microsoft.Win32;

  /// <summary>Utility for reading information from the registry.</summary>
  public class RegistryReader
  {
    /// <summary>
    /// Reads the value associated with the given key and for the given value property.
    /// The method will scan the available registry views on 64-bit architectures.
    /// For 32-bit OS architecture it will simply look in the default view.
    /// There may be problems if the registry key is a REG_BINARY and this case requires further investigation.
    /// </summary>
    /// <param name="key">The registry key to be read.</param>
    /// <param name="value">The property inside the specified key to be read.</param>
    /// <returns>
    /// If <paramref name="value"/> was not null the method will return its value for the given key.
    /// Otherwise the method will return the default value of the given key.
    /// If neither are found the method will return null.
    /// </returns>
    /// <exception cref="ArgumentNullException">If key is null.</exception>
    /// <exception cref="SecurityException">If the user does not have the permissions required to read the registry key.</exception>
    public static String ReadFromRegistry(String key, String value)
    {
      // Null means "not found" at every level. Callers must treat null as absent, which is
      // distinct from an empty string.
      String val = null;

      if (Environment.Is64BitOperatingSystem)
      {
        /*
         * If the operating system is a 64-bit one then we need to start by looking into the 64-bit registry. 
         * If we do not find the values there then it is time to have a look into the 32-bit registry.
         */

        val = ReadFromView(RegistryView.Registry64, key, value);
        // The full search order is 64-bit HKLM, 64-bit HKCU, 32-bit HKLM, then 32-bit HKCU. The
        // first non-null value wins, so a 64-bit entry hides any 32-bit one.
        if (val != null)
          return val;

        /*
         * 64-bit OS but we did not find our key in the 64-bit registry, now we need to look into the 32-bit registry.
         */
        return ReadFromView(RegistryView.Registry32, key, value);
      }

      /*
       * If the operating system is not a 64-bit one then the view does not matter.
       */

      return ReadFromView(RegistryView.Default, key, value);
    }

    /// <summary>Gets all properties within the supplied key in the Local Machine registry.</summary>
    /// <param name="key">The key which contains the properties that should be listed.</param>
    /// <returns>A list of all properties in the key.</returns>
    public static string[] GetAllProperties(string key)
    {
      // This reads HKLM in the process's default view only, so a 32-bit process sees the
      // redirected branch here. It returns null, not an empty array, when the key is absent.
      using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key))
      {
        if (k != null)
        {
          return k.GetValueNames();
        }
        return null;
      }
    }

    /// <summary>Gets all subkeys within the supplied key in the Current User registry.</summary>
    /// <param name="key">The key which contains the subkeys that should be listed.</param>
    /// <returns>A list of all subkeys in the key.</returns>
    public static string[] GetAllCurrentUserSubkeys(string key)
    {
      // Returns null, not an empty array, when the key does not exist in HKCU.
      using (var k = Registry.CurrentUser.OpenSubKey(key))
      {
        return k?.GetSubKeyNames();
      }
    }

    /// <summary>
    /// Reads the value associated with the given key and for the given property from the registry view provided as reference.
    /// The method looks in the Local Machine hive first and, if the value is not found there, in the Current User hive.
    /// The method is defensive in nature since we are reading from the local registry and we can not throw exceptions because of that.
    /// </summary>
    /// <param name="view">The registry view to be searched.</param>
    /// <param name="key">The registry key to be read.</param>
    /// <param name="property">The property inside the specified key to be read.</param>
    /// <returns>The value of the given property for the given key, or null if it was not found.</returns>
    private static String ReadFromView(RegistryView view, String key, String property)
    {
      String strVal = null;

      // Within one view HKLM takes priority, so a per-user value can never override a machine-wide
      // one.
      strVal = Read(RegistryHive.LocalMachine, view, key, property);
      if (strVal != null)
        return strVal;

      strVal = Read(RegistryHive.CurrentUser, view, key, property);
      return strVal;
    }

    /// <summary>Reads the value from the given registry root, view, key and property.</summary>
    /// <param name="root">The root of the registry to read from.</param>
    /// <param name="view">The view in the registry to read from.</param>
    /// <param name="key">The key of the registry to read from.</param>
    /// <param name="property">The propety inside the given key.</param>
    /// <returns>The value of the given property inside the given key.</returns>
    private static String Read(RegistryHive root, RegistryView view, String key, String property)
    {
      using (RegistryKey reg = RegistryKey.OpenBaseKey(root, view))
      {
        if (reg != null)
        {
          using (RegistryKey k = reg.OpenSubKey(key))
          {
            if (k != null)
            {
              // A missing value yields null. A DWORD becomes decimal text, but multi-string and
              // binary values become their array type name rather than their contents.
              Object val = k.GetValue(property);
              if (val != null)
                return val.ToString();
            }
          }
        }
      }

      return null;
    }
  }
}
