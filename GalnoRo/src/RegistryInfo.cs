/*
 * Reads and writes string values in the Windows registry by walking a backslash-separated path one
 * subkey at a time from a hive the caller passes in. Each opened key goes into an array whose slot
 * 0 is the hive, so both methods can close the subkeys in a finally block through CloseSubKeys.
 */
using System;
using Microsoft.Win32;
namespace GalnoRo
{
    public class RegistryInfo
    {
        public static string RegistryRead(RegistryKey RegHive, string RegPath, string KeyName, string DefaultValue)
        {
            string ret = "";
            string[] keys = RegPath.Split(new char[] { '\\' });
            // Slot i+1 holds the key opened from slot i; for example "Software\App" splits into 2
            // names, giving 3 slots.
            RegistryKey[] regkeys = new RegistryKey[keys.Length + 1];
            regkeys[0] = RegHive;

            try
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    regkeys[i + 1] = regkeys[i].OpenSubKey(keys[i]);
                    if (regkeys[i + 1] == null)
                    {
                        // Later slots stay null, and CloseSubKeys skips them.
                        return DefaultValue;
                    }
                    if (i == keys.Length - 1)
                    {
                        // The value is read only at the last path segment. The cast throws if the
                        // stored value is not a string, and the catch then returns "".
                        ret = (string)regkeys[i + 1].GetValue(KeyName, DefaultValue);
                    }
                }
                return ret;
            }
            catch
            {
                // Any exception returns an empty string, not DefaultValue.
                return "";
            }
            finally
            {
                CloseSubKeys(regkeys);
            }
        }

        public static void RegistryWrite(RegistryKey RegHive, string RegPath, string KeyName, string KeyValue)
        {
            string[] keys = RegPath.Split(new char[] { '\\' });
            RegistryKey[] regkeys = new RegistryKey[keys.Length + 1];
            regkeys[0] = RegHive;

            for (int i = 0; i < keys.Length; i++)
            {
                // The key is opened writable so that SetValue on the last key can succeed.
                regkeys[i + 1] = regkeys[i].OpenSubKey(keys[i], true);
                if (regkeys[i + 1] == null)
                {
                    regkeys[i + 1] = regkeys[i].CreateSubKey(keys[i]);
                }
            }
            // If the last key is null or access is denied, the value is not written and the method
            // returns normally.
            try
            {
                // Set/Add registry value 
                regkeys[keys.Length].SetValue(KeyName, KeyValue);
            }
            catch (System.NullReferenceException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            finally
            {
                CloseSubKeys(regkeys);
            }
        }

        // Closes the subkeys that RegistryRead or RegistryWrite opened or created; regkeys[0], the
        // hive, is the caller's and stays open.
        private static void CloseSubKeys(RegistryKey[] regkeys)
        {
            for (int i = 1; i < regkeys.Length; i++)
            {
                if (regkeys[i] != null) regkeys[i].Close();
            }
        }
    }
}
