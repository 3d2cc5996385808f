/*
 * Downloads a text file and returns only the parts of it that belong to versions newer than the
 * client's version. DownloadFiltered fetches the whole file with WebClient and hands it to
 * GetUpdateMessagesInternal. DownloadFilteredAsync runs that same synchronous path on a background
 * task. The filter splits the text using separator strings from StringTable and treats lines
 * starting with a prefix as version headers. It keeps each header block whose four-part version
 * compares greater than the client's.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace RemoteFilter
{
    using Resources;

    public static class RemoteTextFilter
    {
        /// <summary>
        /// Metoda synchroniczna. Może zawiesić aplikację.
        /// </summary>
        /// <param name="url">Adres statycznego pliku</param>
        /// <param name="version">Wersja programu klienta</param>
        public static string DownloadFiltered(string url, string version)
        {
            // Any failure is swallowed and reported as a null result, including a download error
            // or a null version that makes Split throw.
            try
            {
                string contents = null;

                using (WebClient wc = new WebClient())
                {
                    contents = wc.DownloadString(url);
                }

                return GetUpdateMessagesInternal(contents, version);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda asynchroniczna.
        /// </summary>
        /// <param name="url">Adres statycznego pliku</param>
        /// <param name="version">Wersja programu klienta</param>
        public static async Task<string> DownloadFilteredAsync(string url, string version)
        {
            string ret = await GetDownloadStringAsync(url, version);
            return ret;
        }

        private static Task<string> GetDownloadStringAsync(string url, string version)
        {
            // The blocking download runs on a thread-pool thread. Because DownloadFiltered catches
            // everything, errors arrive as a null result, never as a faulted task.
            return Task.Run(() => DownloadFiltered(url, version));
        }

        private static void GetVersion(string version, out int major, out int minor, out int rev, out int build)
        {
            // Missing parts stay 0, and TryParse sets a part that fails to parse to 0. Parts after
            // the fourth are ignored, so "1.2" gives 1,2,0,0 and "1.x.3" gives 1,0,3,0.
            major = minor = rev = build = 0;

            string[] eles = version.Split(new char[] { '.' });

            for (int i = 0; i < eles.Count(); i++)
            {
                if (i == 0)
                    int.TryParse(eles.ElementAt(i), out major);
                else if (i == 1)
                    int.TryParse(eles.ElementAt(i), out minor);
                else if (i == 2)
                    int.TryParse(eles.ElementAt(i), out rev);
                else if (i == 3)
                    int.TryParse(eles.ElementAt(i), out build);
            }
        }

        private static string GetUpdateMessagesInternal(string msg, string version)
        {
            if (msg == null)
                return null;

            GetVersion(version, out int major, out int minor, out int rev, out int build);
            string messages = null;

            // Empty pieces are dropped, so blank lines never reach the loop.
            string[] lines = msg.Split(new string[] 
            {
                StringTable.GetSeparator1(),
                StringTable.GetSeparator2(),
                StringTable.GetSeparator3()
            }, StringSplitOptions.RemoveEmptyEntries);

            bool afterMatch = false;

            foreach (string rawLine in lines)
            {
                string t = rawLine.Trim();

                // A header opens a block, and every later line belongs to that block until the
                // next header.
                if (t.StartsWith(StringTable.GetPrefix()))
                {
                    string ver = t.Replace(StringTable.GetPrefix(), StringTable.GetReplacement());
                    GetVersion(ver, out int cmajor, out int cminor, out int crev, out int cbuild);

                    if (cmajor > major ||
                        cmajor == major && cminor > minor ||
                        cmajor == major && cminor == minor && crev > rev ||
                        cmajor == major && cminor == minor && crev == rev && cbuild > build)
                    {
                        // This line break sets a matching block apart from the previous one.
                        // Because += on the initial null string treats it as empty, a non-null
                        // result always begins with a line break.
                        messages += Environment.NewLine;
                        afterMatch = true;
                    }
                    else
                        afterMatch = false;
                }

                // This check runs after the header handling, so the matching header line itself is
                // kept along with its body.
                if (afterMatch)
                    messages += t + Environment.NewLine;
            }

            // The result stays null when no header is newer than the client version.
            return messages;
        }
    }
}
