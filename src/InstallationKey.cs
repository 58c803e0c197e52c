/*
 * Records and checks, in the current user's registry hive, which user type this machine is set up
 * for. CreateRegistryKey stores an MD5 hash of the reversed, type-marked machine name; GetUserType
 * recomputes the hash for each type and matches the stored value against them. ValidKeyExists
 * refreshes the shared CurrentUserType from that check.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;


namespace AirCon
{
    public enum UserType{None,Admin,Standard};

    public static class InstallationKey
    {
        const string RegistryKeyName = "InstallationKey";

        /// <summary>
        /// Stays None until ValidKeyExists runs.
        /// </summary>
        public static UserType CurrentUserType = UserType.None;

        private static string keytext(UserType usertype)
        {
            switch (usertype)
            {
                case UserType.Standard: return "xxxx" + System.Environment.MachineName + "xxxx"; 
                case UserType.Admin: return "yyyy" + System.Environment.MachineName + "yyyy"; 
                default: return "";
            }
        } 
        private static string hashcode(string text)
        {
            // Empty text gives an empty value, so creating a key for None stores "", which matches
            // no type.
            return text=="" ? "" : LicUtils.CalculateMD5Hash(LicUtils.ReverseString(text));
        }
        public static void CreateRegistryKey(UserType usertype)
        {
            RegistryKey rk0 = Registry.CurrentUser.CreateSubKey("Software\\CompanyX");
                rk0.SetValue(RegistryKeyName, hashcode(keytext(usertype)));
            rk0.Close();
        }
               
        public static UserType GetUserType()
        {
            // CreateSubKey opens the key or creates it if missing, so reading works before any key
            // was written.
            RegistryKey rk0 = Registry.CurrentUser.CreateSubKey("Software\\CompanyX");
            Object val = rk0.GetValue(RegistryKeyName, "");

            // A stored value that is not a string would make this cast throw.
            string hc = (string)val;

            rk0.Close();

            // Admin is checked before Standard.
            if (hc == hashcode(keytext(UserType.Admin))) return UserType.Admin;

            if (hc == hashcode(keytext(UserType.Standard))) return UserType.Standard;
            
            return UserType.None;
        }
        public static bool ValidKeyExists()
        {
            CurrentUserType = GetUserType();

            return CurrentUserType != UserType.None;
        }
    }
}
