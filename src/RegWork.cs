/*
 * Reads, writes, checks and removes named values under one of five registry roots, picking the
 * root from RegistryMode in each method's switch. Each public method first replaces path with
 * Software\AppManager when appman is true, so with that flag the caller's path is ignored. Create
 * and Delete ask Exist first, so Create writes only a value that is not there yet and Delete
 * removes only one that is, while SetOpen writes unconditionally and GetOpen just reads. Every
 * method catches any exception, passes its message to Notyfication's Loading and returns normally,
 * with false from Exist and "" from GetOpen. Each key is opened in a using block, so no handle
 * outlives a call.
 */
using Microsoft.Win32;
using System;

namespace AppManager
{
    /// <summary>
    /// Holds no state; every member is static and opens, uses and disposes its own key, so calls
    /// can be made in any order.
    /// </summary>
    public class RegWork
    {
        /// <summary>
        /// Create new registry item
        /// </summary>
        /// <param name="mode">Registry root key</param>
        /// <param name="name">Item name</param>
        /// <param name="value">Item value</param>
        /// <param name="appman">If true - write to AppManager Key, else - write to key specifed in path</param>
        /// <param name="path">Path to key(may not work)</param>
        public static void Create(RegistryMode mode, string name, dynamic value, bool appman, string path = "")
        {
            // Any failure below, whether access denied, a null value or a bad path, ends up in the
            // catch, so the caller is never told whether the write happened.
            try
            {
                // With appman true the target is always Software\AppManager under the chosen root,
                // e.g. CurrentUser and "Theme" write HKEY_CURRENT_USER\Software\AppManager, value
                // Theme.
                if (appman) path = "Software\\AppManager";
                // There is no default branch, so a RegistryMode outside the five named members,
                // such as (RegistryMode)7, writes nothing and raises nothing.
                switch (mode)
                {
                    case RegistryMode.ClassesRoot:
                        // Create only adds values; when the name is already present the stored
                        // value is left unchanged and no error is raised. If Exist itself throws,
                        // it reports the error and returns false, so the write is still attempted.
                        if (!Exist(mode, name, appman, path))
                        {
                            // CreateSubKey with true opens the key for writing, creating it and
                            // any missing parent keys first, so a missing key does not stop the
                            // write.
                            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(path, true))
                            {
                                // Because value is dynamic, the overload is bound at run time to
                                // SetValue(string, object), and the registry kind is inferred from
                                // the object's type, e.g. an int is stored as a DWORD and a string
                                // as a string value.
                                key.SetValue(name, value);
                            }
                        }
                        break;
                    case RegistryMode.CurrentUser:
                        if (!Exist(mode, name, appman, path))
                        {
                            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path, true))
                            {
                                key.SetValue(name, value);
                            }
                        }
                        break;
                    case RegistryMode.LocalMachine:
                        if (!Exist(mode, name, appman, path))
                        {
                            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path, true))
                            {
                                key.SetValue(name, value);
                            }
                        }
                        break;
                    case RegistryMode.Users:
                        if (!Exist(mode, name, appman, path))
                        {
                            using (RegistryKey key = Registry.Users.CreateSubKey(path, true))
                            {
                                key.SetValue(name, value);
                            }
                        }
                        break;
                    case RegistryMode.CurrentConfig:
                        if (!Exist(mode, name, appman, path))
                        {
                            using (RegistryKey key = Registry.CurrentConfig.CreateSubKey(path, true))
                            {
                                key.SetValue(name, value);
                            }
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                // Reports the error through Notyfication's Loading with the fixed arguments true
                // and 3500, used alike by all five methods.
                new Notyfication().Loading(er.Message, true, 3500);
            }
        }
        /// <summary>
        /// Check exist registry item
        /// </summary>
        /// <param name="mode">Registry root key</param>
        /// <param name="name">Item name</param>
        /// <param name="appman">If true - open AppManager Key, else - open key specified in path</param>
        /// <param name="path">Path to key(may not work)</param>
        /// <returns>true - exsits, false - does not exist</returns>
        public static bool Exist(RegistryMode mode, string name, bool appman = true, string path = "")
        {
            // Exceptions are reported and turned into false, so a key that cannot be read looks
            // the same as a missing value.
            try
            {
                // Holds the matched name; it stays empty when nothing matches, which is what the
                // check below turns into false.
                string compare = "";
                // Create and Delete pass their own appman and path on, so both methods resolve to
                // the same key as the check.
                if (appman) path = "Software\\AppManager";
                switch (mode)
                {
                    case RegistryMode.ClassesRoot:
                        // OpenSubKey without a second argument opens read-only, and it gives null
                        // rather than throwing when the key is missing.
                        using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(path))
                        {
                            // The null-conditional turns a missing key into a null array, which
                            // the next line treats the same as a key with no values.
                            string[] values = key?.GetValueNames();
                            if (values == null || values.Length == 0) return false;
                            // A linear scan over every value name using C# string equality, which
                            // is ordinal and case-sensitive, so "theme" does not match a stored
                            // "Theme".
                            for (int i = 0; i < values.Length; i++)
                            {
                                if (values[i] == name) compare = name;
                            }
                            // An empty or null name never counts as found, because compare then
                            // stays at its empty starting value.
                            if (compare == "" || compare == null) return false;
                            return true;
                        }
                    case RegistryMode.CurrentUser:
                        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
                        {
                            string[] values = key?.GetValueNames();
                            if (values == null || values.Length == 0) return false;
                            for (int i = 0; i < values.Length; i++)
                            {
                                if (values[i] == name) compare = name;
                            }
                            if (compare == "" || compare == null) return false;
                            return true;
                        }
                    case RegistryMode.LocalMachine:
                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                        {
                            string[] values = key?.GetValueNames();
                            if (values == null || values.Length == 0) return false;
                            for (int i = 0; i < values.Length; i++)
                            {
                                if (values[i] == name) compare = name;
                            }
                            if (compare == "" || compare == null) return false;
                            return true;
                        }
                    case RegistryMode.Users:
                        using (RegistryKey key = Registry.Users.OpenSubKey(path))
                        {
                            string[] values = key?.GetValueNames();
                            if (values == null || values.Length == 0) return false;
                            for (int i = 0; i < values.Length; i++)
                            {
                                if (values[i] == name) compare = name;
                            }
                            if (compare == "" || compare == null) return false;
                            return true;
                        }
                    case RegistryMode.CurrentConfig:
                        using (RegistryKey key = Registry.CurrentConfig.OpenSubKey(path))
                        {
                            string[] values = key?.GetValueNames();
                            if (values == null || values.Length == 0) return false;
                            for (int i = 0; i < values.Length; i++)
                            {
                                if (values[i] == name) compare = name;
                            }
                            if (compare == "" || compare == null) return false;
                            return true;
                        }
                    // The same five-way mapping as the other methods; any other enum value answers
                    // false.
                    default:
                        return false;
                }
            }
            catch (Exception er)
            {
                // Returning false after the report lets Create go on to attempt its write and
                // makes Delete skip its removal.
                new Notyfication().Loading(er.Message, true, 3500);
                return false;
            }
        }
        /// <summary>
        /// Delete registry item
        /// </summary>
        /// <param name="mode">Registry root key</param>
        /// <param name="name">Item name</param>
        /// <param name="tree">nope, always false</param>
        /// <param name="appman">If true - delete from AppManager Key, else - delete from key specifed in path</param>
        /// <param name="path">Path to key(may not work)</param>
        public static void Delete(RegistryMode mode, string name, bool tree, bool appman, string path = "")
        {
            try
            {
                // The tree argument is not read anywhere in this method; only mode, name, appman
                // and path decide what happens.
                if (appman) path = "Software\\AppManager";
                switch (mode)
                {
                    case RegistryMode.ClassesRoot:
                        // DeleteValue throws when the name is absent, so asking Exist first makes
                        // deleting a missing value a silent no-op.
                        if (Exist(mode, name, appman, path))
                        {
                            // The true argument opens the key writable, which DeleteValue needs;
                            // the key is known to exist because Exist just found a value in it.
                            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(path, true))
                            {
                                // Only the named value goes; the key and its other values stay in
                                // place.
                                key.DeleteValue(name);
                            }
                        }
                        break;
                    case RegistryMode.CurrentUser:
                        if (Exist(mode, name, appman, path))
                        {
                            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true))
                            {
                                key.DeleteValue(name);
                            }
                        }
                        break;
                    case RegistryMode.LocalMachine:
                        if (Exist(mode, name, appman, path))
                        {
                            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path, true))
                            {
                                key.DeleteValue(name);
                            }
                        }
                        break;
                    case RegistryMode.Users:
                        if (Exist(mode, name, appman, path))
                        {
                            using (RegistryKey key = Registry.Users.OpenSubKey(path, true))
                            {
                                key.DeleteValue(name);
                            }
                        }
                        break;
                    case RegistryMode.CurrentConfig:
                        if (Exist(mode, name, appman, path))
                        {
                            using (RegistryKey key = Registry.CurrentConfig.OpenSubKey(path, true))
                            {
                                key.DeleteValue(name);
                            }
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                new Notyfication().Loading(er.Message, true, 3500);
            }
        }
        /// <summary>
        /// Get value of registry item
        /// </summary>
        /// <param name="mode">Registry root key</param>
        /// <param name="name">Item name</param>
        /// <param name="appman">If true - read from AppManager Key, else - read from key specifed in path</param>
        /// <param name="path">Path to key(may not work)</param>
        /// <returns>Object with value</returns>
        public static dynamic GetOpen(RegistryMode mode, string name, bool appman, string path = "")
        {
            // Three kinds of result reach the caller: the stored object, null when the key or
            // value is missing, and "" for an unknown mode or a caught exception.
            try
            {
                if (appman) path = "Software\\AppManager";
                switch (mode)
                {
                    case RegistryMode.ClassesRoot:
                        using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(path))
                        {
                            // GetValue returns null for a name the key does not hold, and the
                            // null-conditional covers a missing key, so neither case throws.
                            return key?.GetValue(name);
                        }
                    case RegistryMode.CurrentUser:
                        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
                        {
                            return key?.GetValue(name);
                        }
                    case RegistryMode.LocalMachine:
                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                        {
                            return key?.GetValue(name);
                        }
                    case RegistryMode.Users:
                        using (RegistryKey key = Registry.Users.OpenSubKey(path))
                        {
                            return key?.GetValue(name);
                        }
                    case RegistryMode.CurrentConfig:
                        using (RegistryKey key = Registry.CurrentConfig.OpenSubKey(path))
                        {
                            return key?.GetValue(name);
                        }
                    default:
                        // An empty string rather than null, which differs from the missing-value
                        // result above.
                        return "";
                }
            }
            catch (Exception er)
            {
                new Notyfication().Loading(er.Message, true, 3500);
                // Callers cannot tell a failed read from a stored empty string, since both return
                // "".
                return "";
            }
        }
        /// <summary>
        /// Set value of registry item
        /// </summary>
        /// <param name="mode">Registry root key</param>
        /// <param name="name">Item name</param>
        /// <param name="value">Item value</param>
        /// <param name="appman">If true - write to AppManager Key, else - write to key specifed in path</param>
        /// <param name="path">Path to key(may not work)</param>
        public static void SetOpen(RegistryMode mode, string name, dynamic value, bool appman, string path = "")
        {
            try
            {
                // Unlike Create, no existence check is made, so an existing value is overwritten
                // and a missing one is added.
                if (appman) path = "Software\\AppManager";
                switch (mode)
                {
                    case RegistryMode.ClassesRoot:
                        // The key is opened for writing, and created first when it is missing (a
                        // first run, or a key that its program has not written yet).
                        using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(path, true))
                        {
                            // SetValue replaces any earlier value of that name, and its kind
                            // follows the new object's type rather than the old entry's.
                            key.SetValue(name, value);
                        }
                        break;
                    case RegistryMode.CurrentUser:
                        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path, true))
                        {
                            key.SetValue(name, value);
                        }
                        break;
                    case RegistryMode.LocalMachine:
                        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path, true))
                        {
                            key.SetValue(name, value);
                        }
                        break;
                    case RegistryMode.Users:
                        using (RegistryKey key = Registry.Users.CreateSubKey(path, true))
                        {
                            key.SetValue(name, value);
                        }
                        break;
                    case RegistryMode.CurrentConfig:
                        using (RegistryKey key = Registry.CurrentConfig.CreateSubKey(path, true))
                        {
                            key.SetValue(name, value);
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                // A failed write, for example to LocalMachine without enough rights, is only
                // reported here and the call returns as if it had succeeded.
                new Notyfication().Loading(er.Message, true, 3500);
            }
        }

        /// <summary>
        /// Selects the root hive; every method maps each member to the Registry field of the same
        /// name in its switch.
        /// </summary>
        public enum RegistryMode
        {
            /// <summary>
            /// Members keep their default values 0 to 4 in this order, so reordering them changes
            /// the number behind any value stored or compared elsewhere.
            /// </summary>
            ClassesRoot, CurrentUser, LocalMachine, Users, CurrentConfig
        }
    }
}
