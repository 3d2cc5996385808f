/*
 * Accumulates text in a StringBuilder that can later be read through Text or written to a file.
 * Separate logs can be merged with Append.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace GMLLib
{
    public class Log
    {
        public string Text
        {
            get { return text.ToString(); }
            set { text = new StringBuilder(value); }
        }
        StringBuilder text = new StringBuilder();

        public void Write(string text)
        {
            this.text.Append(text);
        }

        public void WriteLine(string text)
        {
            Write(text + Environment.NewLine);
        }

        public void WriteLine()
        {
            Write(Environment.NewLine);
        }


        /// <summary>
        /// Copies the other log's current content, so later writes to that log do not show up here.
        /// </summary>
        public void Append(Log log)
        {
            text.Append(log.text);
        }

        public void Clear()
        {
            text = new StringBuilder();
        }

        /// <summary>
        /// Creates the file or overwrites it, writing UTF-8 text.
        /// </summary>
        public void Save(string fileName)
        {
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.Write(text.ToString());
            }
        }
    }
}
