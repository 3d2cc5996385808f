/*
 * Builds a lookup of catalog errors keyed by error number, filled once the first time the class is
 * used. The static constructor loads the CSV text. ReadCSV splits it into semicolon-separated
 * rows, and AddBladKatalogowy turns each row into a BladKatalogowy stored in the shared
 * dictionary. Callers then query that dictionary through ContainsKey and BladKatalogowy.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace GMLLib
{
    public static class KatalogBledow
    {
        static readonly Dictionary<int, BladKatalogowy> katalogBledow = new Dictionary<int, BladKatalogowy>();
        /// <summary>
        /// Throws KeyNotFoundException for an unknown number, so call ContainsKey first when the
        /// number may be absent.
        /// </summary>
        public static BladKatalogowy BladKatalogowy(int key)
        {
            return katalogBledow[key];
        }
        public static bool ContainsKey(int key)
        {
            return katalogBledow.ContainsKey(key);
        }

        /// <summary>
        /// Any parse or duplicate-key error here surfaces as a TypeInitializationException on first
        /// use and leaves the class unusable. Because false is passed, the embedded resource is
        /// read and the computed path is never opened.
        /// </summary>
        static KatalogBledow()
        {
            katalogBledow.Clear();

            string fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", "")), @"KatalogBledow\KatalogBledow.csv");

            LoadFromCSV(fileName, false);
        }


        /// <summary>
        /// The rows are lazy: each is parsed only as the caller enumerates, so the reader must stay
        /// open until the loop ends.
        /// </summary>
        private static IEnumerable<string[]> ReadCSV(TextReader textReader)
        {
            string[] separators = { ";" };
            TextFieldParser parser =
                new TextFieldParser(textReader);
            parser.SetDelimiters(separators);
            while (!parser.EndOfData)
                yield return parser.ReadFields();
        }

        /// <summary>
        /// Expects at least seven columns: number, category, severity, class, details, full
        /// description and remarks. Enum.Parse rejects unknown names, and a repeated number makes
        /// Dictionary.Add throw.
        /// </summary>
        private static void AddBladKatalogowy(string[] fields)
        {
            int nrBledu = int.Parse(fields[0]);
            KategoriaBledu kategoriaBledu = (KategoriaBledu)Enum.Parse(typeof(KategoriaBledu), fields[1]);
            WagaBledu wagaBledu = (WagaBledu)Enum.Parse(typeof(WagaBledu), fields[2]);
            string klasaObiektu = fields[3];
            string szczegolyBledu = fields[4];
            string opisPelnyBledu = fields[5];
            string uwagi = fields[6];
            katalogBledow.Add(nrBledu, new BladKatalogowy(nrBledu, kategoriaBledu, wagaBledu, klasaObiektu, szczegolyBledu, opisPelnyBledu, uwagi));
        }

        private static void LoadFromCSV(string fileName, bool zPliku = false)
        {
            TextReader textReader;
            MemoryStream memStream = new MemoryStream();

            // A file is read in the system default code page. The resource string is written to
            // memory as UTF-8 and read back as UTF-8, so those two encodings match.
            if (zPliku == true)
            {
                textReader = new StreamReader(fileName, Encoding.Default);
            }
            else
            {
                string testString = Properties.Resources.KatalogBledow;
                StreamWriter streamWriter = new StreamWriter(memStream);
                streamWriter.Write(testString);
                streamWriter.Flush();
                memStream.Position = 0;
                textReader = new StreamReader(memStream, Encoding.UTF8);
            }

            // Discards the header row so it is not parsed as an error number.
            textReader.ReadLine(); //tytuły kolumn

            foreach (var field in ReadCSV(textReader))
                AddBladKatalogowy(field);
            textReader.Close();
            memStream.Close();
        }
    }
}
