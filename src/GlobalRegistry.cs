/*
 * Opens the per-user product registry key used by the registration code, creating the two product
 * levels under HKEY_CURRENT_USER\Software when they are missing.
 */
using Microsoft .Win32;
namespace Website_Emails_Extractor
{
    class GlobalRegistry
    {
        /// <summary>
        /// Returns a writable key that the caller must close, or null when Software can't be
        /// opened.
        /// </summary>
        internal static RegistryKey OpenRegistry()
        {
           // open registry
           RegistryKey SWKey = Registry.CurrentUser;
           RegistryKey SWKey_parent = null;
           try
           {
               SWKey = SWKey.OpenSubKey("Software", true);
               if (SWKey == null)
                   return null;
               SWKey_parent = SWKey.OpenSubKey(GlobalVariables.super_category, true);
               if (SWKey_parent == null)
                   SWKey_parent = SWKey.CreateSubKey(GlobalVariables.super_category);
               SWKey.Close();
               SWKey = SWKey_parent;
               SWKey_parent = SWKey.OpenSubKey(GlobalVariables.ProductRegistryKey, true);
               if (SWKey_parent == null)
                   SWKey_parent = SWKey.CreateSubKey(GlobalVariables.ProductRegistryKey);
               return SWKey_parent;
           }
           finally
           {
               // Closes the intermediate key; the returned product key is left open for the
               // caller.
               if (SWKey != null) SWKey.Close();
           }
        }
    }
}
