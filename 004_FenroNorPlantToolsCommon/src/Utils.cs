using System.IO;
using System.Threading;

namespace FenroNor.PlantToolsCommon
{
    public static class Utils
    {
        /// <summary>
        /// Waits until the file can be opened exclusively, that is until a copy or write to it has
        /// finished. Gives up after timeoutMs and returns false then; a missing file returns false
        /// at once.
        /// </summary>
        public static bool WaitForFile(string filePath, int timeoutMs = 10000)
        {
            for (int waited = 0; File.Exists(filePath); waited += 100)
            {
                try
                {
                    using (new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        return true;
                    }
                }
                catch (IOException)
                {
                    if (waited >= timeoutMs)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
            }
            return false;
        }
    }
}
