/*
 * Records a path, whether a file existed there when the object was made, and its length, and shows
 * that length in units of 1024.
 */
using System;
using System.IO;

namespace ExControls
{
    /// <summary>
    /// Plik na liście plików (BatchFile). Publiczne właściwości są kolumnami siatki.
    /// </summary>
    public class Plik
    {
        public Plik(string path)
        {
            FileName = path;
            FileInfo info = new FileInfo(path);
            OK = info.Exists;
            // A missing file gets size 0, the same as an empty one.
            Size = OK ? info.Length : 0;
        }

        public bool OK { get; private set; }

        public long Size { get; private set; }

        public string SizeSimple
        {
            get
            {
                string[] units = { "B", "KB", "MB", "GB", "TB" };
                double size = Size;
                int unit = 0;
                // Example: 1536 bytes divides once to 1.5 and shows as 1.5 KB. Division stops at
                // TB, so larger sizes stay in TB.
                while (size >= 1024 && unit < units.Length - 1)
                {
                    size /= 1024;
                    unit++;
                }
                return string.Format("{0:0.#} {1}", size, units[unit]);
            }
        }

        public string FileName { get; private set; }
    }
}
