namespace AppManager.Helpers
{
    using System.IO;

    internal class Instance
    {
        /// <summary>
        /// Held while the program runs: its lock tells other copies that this one is running.
        /// </summary>
        private static FileStream memory;

        /// <summary>
        /// Takes the lock on the first byte of a file in the temp folder. The lock is held by the
        /// process, so a second call in the same process succeeds again.
        /// </summary>
        /// <returns>false when another copy of the program holds it</returns>
        public static bool TakeMemory()
        {
            try
            {
                memory = new FileStream(Path.Combine(Path.GetTempPath(), "AppManager.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                memory.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
