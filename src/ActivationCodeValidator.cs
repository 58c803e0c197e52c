/*
 * Reads the activation codes stored under the current user's Software registry key and keeps the
 * function names whose code matches a hash of the function and this machine's name. GetSavedCodes
 * builds an ActivationCodesContainer that callers then query with HasFunction.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace AirCon
{
    /// <summary>
    /// Activation codes are saved per user as "function:code"; a code unlocks its function only
    /// when it is valid for this machine.
    /// </summary>
    public static class ActivationCodeValidator
    {
        const string RegistryKeyName = "ActivationCodes";

        public class ActivationCodesContainer
        {
            private readonly List<string> functions = new List<string>();

            public void Add(string function)
            {
                functions.Add(function);
            }

            public bool HasFunction(string function)
            {
                return functions.Contains(function);
            }
        }

        private static bool IsValid(string function, string code)
        {
            // The code must equal exactly the string LicUtils.CalculateMD5Hash returns for the
            // reversed text "function@machine". The comparison is ordinal, so casing counts.
            return code == LicUtils.CalculateMD5Hash(LicUtils.ReverseString(function + "@" + Environment.MachineName));
        }

        public static ActivationCodesContainer GetSavedCodes()
        {
            var container = new ActivationCodesContainer();
            RegistryKey rk0 = Registry.CurrentUser.CreateSubKey("Software\\CompanyX");
            // A missing value gives the default empty array. A value that is not a string array
            // fails the as cast and also ends as an empty array.
            string[] codes = rk0.GetValue(RegistryKeyName, new string[0]) as string[] ?? new string[0];
            rk0.Close();

            foreach (string saved in codes)
            {
                // Only the first colon splits, so a code may itself contain colons. An entry with
                // no colon (-1) or an empty function name (0) is skipped.
                int split = saved.IndexOf(':');
                if (split > 0 && IsValid(saved.Substring(0, split), saved.Substring(split + 1)))
                    container.Add(saved.Substring(0, split));
            }
            return container;
        }
    }
}
