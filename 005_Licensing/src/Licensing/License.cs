/*
 * Holds a license's number, holder, expiry date, allowed station IDs, counties and products, and
 * checks whether it covers the current machine, date, product, namespace and area. Each
 * constructor starts background tasks that take the time from an HTTP response's Date header and
 * compute two hardware identifiers through WMI queries, then resets the fields to demo defaults.
 * BuildDescription and IsValidFor wait until both identifiers have replaced their Text00
 * placeholder. Load parses a file by line prefixes and Save writes the same prefixes back; both
 * pass the text through _Dekoduj_, an XOR with a StringTable key that reverses itself.
 */
namespace Licensing
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Net.Http;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;
    using Localization;
    using MenadzerLicencji;

    public class License
    {
        #region Pola

        /// <summary>
        /// Precyzyjna identyfikacja komputera
        /// </summary>
        private string computerId = StringTable.Text00();
        /// <summary>
        /// Identyfikacja komputera w wersji skróconej
        /// </summary>
        private string computerIdNoBios = StringTable.Text00();

        private string nrLicencji = null;

        private string licencjobiorca = null;

        /// <summary>
        /// MaxValue means no expiry, so the date check in IsValidFor always passes.
        /// </summary>
        private DateTime dataWaznosci = DateTime.MaxValue;

        /// <summary>
        /// The properties hand out these same list instances, so callers change the license's
        /// contents in place.
        /// </summary>
        private readonly List<string> identyfikatoryStanowisk = new List<string>();

        private readonly List<County> powiaty = new List<County>();

        private readonly List<Produkt> produkty = new List<Produkt>();

        private string opis = null;

        /// <summary>
        /// Path given to the last Load call; Save falls back to it when no path is passed, and it
        /// is null until Load runs.
        /// </summary>
        private string lokalizacjaLicencji;

        #endregion Pola

        #region Właściwości

        public string ComputerId => this.computerId;
        public string ComputerIdNoBios => this.computerIdNoBios;

        public string NrLicencji { get => this.nrLicencji; set => this.nrLicencji = value; }

        public string Licencjobiorca { get => this.licencjobiorca; set => this.licencjobiorca = value; }

        public DateTime DataWaznosci { get => this.dataWaznosci; set => this.dataWaznosci = value; }

        public List<string> IdentyfikatoryStanowisk => this.identyfikatoryStanowisk;

        public List<County> Powiaty => this.powiaty;

        public List<Produkt> Produkty => this.produkty;

        public string Opis { get => this.opis; set => this.opis = value; }

        #endregion Właściwości

        #region Konstruktory

        /// <summary>
        /// Starts as the construction-time local clock; _Pozyskaj_date_ overwrites it from a
        /// background task, and IsValidFor reads it without waiting, so an early check compares
        /// against this starting value.
        /// </summary>
        DateTime Data_aplikacji = DateTime.Now;

        public License()
        {
            // The tasks are not awaited; the two identifier tasks set computerId and
            // computerIdNoBios when they finish, which BuildDescription and IsValidFor wait for.
            Task.Run(() => _Pozyskaj_date_());
            Task.Run(() => _Pozyskaj_Id_komputera_());
            Task.Run(() => _Pozyskaj_Id_komputera_bez_biosu_());
            // Runs before any overloaded constructor body, so Load and the field constructor start
            // from the demo defaults.
            Resetuj();
        }

        public License(string lokalizacja) : this()
        {
            Load(lokalizacja);
        }

        /// <summary>
        /// Lists are copied into this license's own lists; a null list leaves its list empty, and
        /// produkty is cleared first to drop the Demo entry added by Resetuj.
        /// </summary>
        public License(string nrLicencji, string licencjobiorca, DateTime dataWaznosci, List<string> identyfikatoryStanowisk, List<County> powiaty, List<Produkt> produkty, string opis) : this()
        {
            this.nrLicencji = nrLicencji;
            this.licencjobiorca = licencjobiorca;
            this.dataWaznosci = dataWaznosci;
            if (identyfikatoryStanowisk != null)
                this.identyfikatoryStanowisk.AddRange(identyfikatoryStanowisk);
            if (powiaty != null)
                this.powiaty.AddRange(powiaty);
            this.produkty.Clear();
            if (produkty != null)
                this.produkty.AddRange(produkty);
            this.opis = opis;
        }

        #endregion Konstruktory

        #region Metody

        /// <summary>
        /// Sets demo defaults: Text01 and Text02 as number and holder, no expiry, empty lists and
        /// only Produkt.Demo. Load treats a number still equal to Text01 as a failed load.
        /// </summary>
        private void Resetuj()
        {
            nrLicencji = null;
            licencjobiorca = null;
            dataWaznosci = DateTime.MaxValue;
            identyfikatoryStanowisk.Clear();
            powiaty.Clear();
            produkty.Clear();
            opis = null;
            nrLicencji = StringTable.Text01();
            licencjobiorca = StringTable.Text02();
            produkty.Add(Produkt.Demo);
        }

        public void Load(string lokalizacja)
        {
            lokalizacjaLicencji = lokalizacja;
            // Only produkty is cleared here, dropping the Demo entry; station IDs and counties
            // keep existing entries, which are empty when Load is reached through the constructor.
            produkty.Clear();
            try
            {
                string encryptedData = File.ReadAllText(lokalizacja);
                string decryptedData = _Dekoduj_(StringTable.Text03(), encryptedData);
                // Save ends each line with AppendLine, which uses Environment.NewLine, so this
                // split recovers them; blank lines are dropped.
                string[] lines = decryptedData.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in lines)
                {
                    // Each line is recognised by its prefix and its value is the line with that
                    // prefix replaced by Text05; lines matching no prefix are ignored, and a later
                    // line of a single-value kind overwrites an earlier one.
                    if (item.StartsWith(StringTable.Text04()))
                        nrLicencji = item.Replace(StringTable.Text04(), StringTable.Text05());
                    else if (item.StartsWith(StringTable.Text06()))
                        licencjobiorca = item.Replace(StringTable.Text06(), StringTable.Text05());
                    else if (item.StartsWith(StringTable.Text07()))
                        dataWaznosci = DateTime.Parse(item.Replace(StringTable.Text07(), StringTable.Text05()));
                    else if (item.StartsWith(StringTable.Text08()))
                        identyfikatoryStanowisk.Add(item.Replace(StringTable.Text08(), StringTable.Text05()));
                    else if (item.StartsWith(StringTable.Text09()))
                        powiaty.Add(County.Parse(item.Replace(StringTable.Text09(), StringTable.Text05())));
                    else if (item.StartsWith(StringTable.Text10()))
                        produkty.Add((Produkt)Enum.Parse(typeof(Produkt), item.Replace(StringTable.Text10(), StringTable.Text05())));
                    else if (item.StartsWith(StringTable.Text11()))
                        opis = item.Replace(StringTable.Text11(), StringTable.Text05());
                }
                // A file without a number line leaves nrLicencji at the Text01 default from
                // Resetuj and is rejected.
                if (string.IsNullOrEmpty(nrLicencji) || nrLicencji == StringTable.Text01())
                {
                    Resetuj();
                    throw new FileLoadException(StringTable.Text12());
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the exception thrown just above, resets to demo defaults
                // and is rethrown as a FileLoadException wrapping the cause.
                Resetuj();
                throw new FileLoadException(StringTable.Text12(), ex);
            }
        }

        public void Save(string lokalizacja = null)
        {
            if (lokalizacja == null)
                lokalizacja = this.lokalizacjaLicencji;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(StringTable.Text04() + nrLicencji);
            sb.AppendLine(StringTable.Text06() + licencjobiorca);
            // DateTime.ToString here and DateTime.Parse in Load both use the current culture, so a
            // file reads back as written only under a compatible culture.
            sb.AppendLine(StringTable.Text07() + dataWaznosci.ToString());
            foreach (var item in identyfikatoryStanowisk)
                sb.AppendLine(StringTable.Text08() + item);
            foreach (var item in powiaty)
                sb.AppendLine(StringTable.Text09() + item.ToString());
            foreach (var item in produkty)
                sb.AppendLine(StringTable.Text10() + item.ToString());
            sb.AppendLine(StringTable.Text11() + opis);

            // Passing plain text through _Dekoduj_ encodes it, since XOR with the same key
            // reverses itself; Load makes the same call to decode.
            File.WriteAllText(lokalizacja, _Dekoduj_(StringTable.Text03(), sb.ToString()));
        }

        /// <summary>
        /// Dostarcza tylko dane wymagane do podpisania - dane informacyjne zignorowane
        /// </summary>
        public string BuildDescription()
        {
            // Waits until both background identifier tasks have replaced the Text00 placeholder.
            while (computerId == StringTable.Text00() || computerIdNoBios == StringTable.Text00())
            {
            }
            string digital = string.Empty;
            // After Resetuj the number is Text01, so the machine identifier branch is taken only
            // when NrLicencji was set to null or empty.
            if (!string.IsNullOrEmpty(nrLicencji))
                digital += StringTable.Text13() + nrLicencji + StringTable.Text14() + licencjobiorca;
            else
                digital += StringTable.Text15() + computerIdNoBios;
            digital += string.Format(StringTable.Text16(), dataWaznosci);
            if (identyfikatoryStanowisk.Count > 0)
            {
                digital += StringTable.Text17();
                digital += string.Join(StringTable.Text18(), identyfikatoryStanowisk);
            }
            if (powiaty.Count > 0)
            {
                digital += StringTable.Text19();
                // Each county contributes Name and PrzestrzenNazw joined by Text40; its teryt and
                // bounding box are left out.
                digital += string.Join(StringTable.Text18(), powiaty.Select(p => string.Join(StringTable.Text40(), new List<string> { p.Name, p.PrzestrzenNazw })));
            }
            if (produkty.Count > 0)
            {
                digital += StringTable.Text20();
                // Products appear by their EnumLabel text, taken through GetLabel.
                digital += string.Join(StringTable.Text18(), produkty.Select(p => EnumLabelAttribute.GetLabel(p)));
            }

            return digital;
        }

        /// <summary>
        /// Sprawdzanie ważności licencji.
        /// </summary>
        public bool IsValidFor(Produkt? atrybut_licencji = null, string przestrzen_nazw = null, BoundingBox poligon_licencji = null)
        {
            // Five independent checks; each passes when the caller gives no argument or the
            // license has no entries for it, and all five must pass.
            bool data = false;
            bool rodzaj_licencji = false;
            bool identyfikatory = false;
            bool powiat = false;
            bool poligon = false;
            if (Data_aplikacji <= dataWaznosci)
                data = true;
            // After Resetuj produkty holds Demo, so any product is accepted by count alone only
            // when the list was emptied, for example by Load finding no product lines.
            if (atrybut_licencji == null || this.produkty.Count == 0)
                rodzaj_licencji = true;
            else
            {
                foreach (var item in this.produkty)
                {
                    if (atrybut_licencji == item)
                    {
                        rodzaj_licencji = true;
                        break;
                    }
                }
            }
            // Same wait as in BuildDescription; the station check below needs both final
            // identifiers.
            while (computerId == StringTable.Text00() || computerIdNoBios == StringTable.Text00())
            {
            }
            // An empty station list allows any machine; otherwise either identifier may match.
            if (identyfikatoryStanowisk.Count == 0)
                identyfikatory = true;
            else
            {
                foreach (var item in identyfikatoryStanowisk)
                {
                    if (item == computerId || item == computerIdNoBios)
                    {
                        identyfikatory = true;
                        break;
                    }
                }
            }
            if (string.IsNullOrEmpty(przestrzen_nazw) || this.powiaty.Count == 0)
                powiat = true;
            else
            {
                foreach (var item in this.powiaty)
                {
                    if (przestrzen_nazw == item.PrzestrzenNazw)
                    {
                        powiat = true;
                        break;
                    }
                }
            }

            // The cast to object makes this a reference test; the overloaded == would read Min
            // from a null box and throw.
            if ((object)poligon_licencji == null || this.powiaty.Count == 0)
                poligon = true;
            else
            {
                foreach (var item in this.powiaty)
                {
                    // Counties are first filtered by the first character of Min.Y's text, e.g.
                    // 5400000.5 and 5123.0 both give '5' while -3.2 gives '-'.
                    if (item.Zakres.Min.Y.ToString().First() == poligon_licencji.Min.Y.ToString().First())
                    {
                        // Passes when the county box equals the requested box or strictly encloses
                        // it, e.g. (0,0,10,10) against (1,1,9,9).
                        if (item.Zakres >= poligon_licencji)
                        {
                            poligon = true;
                            break;
                        }
                    }
                }
            }

            return (data & rodzaj_licencji & identyfikatory & powiat & poligon);
        }

        /// <param name="key">Klucz</param>
        /// <param name="value">Słowo do zaszyfrowania</param>
        private static string _Dekoduj_(string key, string value)
        {
            if (value != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < value.Length; i++)
                {
                    // Each character is XORed with the key character at index i modulo key length,
                    // e.g. 'A' (65) with a key char of 3 gives 66 and applying it again gives 65;
                    // null input returns null.
                    sb.Append((char)(value[i] ^ key[i % key.Length]));
                }
                return sb.ToString();
            }
            return null;
        }

        private static string _Truncuj_(string value)
        {
            // MD5 yields 16 bytes, each formatted with Text41 and concatenated with Text05 between
            // them; a null input is hashed as Text05.
            byte[] hashRaw = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(value ?? StringTable.Text05()));
            return string.Join(StringTable.Text05(), Enumerable.Range(0, hashRaw.Length).Select(x => hashRaw[x].ToString(StringTable.Text41())));
        }

        private static string _Oblicz_Id_komputera_(bool computerIdMB)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // Each searcher runs a WMI query in scope Text21; values from every returned
                // object are appended in order, and a null property adds nothing.
                ManagementObjectSearcher query = new ManagementObjectSearcher(StringTable.Text21(), StringTable.Text22());
                foreach (ManagementObject queryObj in query.Get())
                {
                    sb.Append(queryObj[StringTable.Text23()]);
                    sb.Append(queryObj[StringTable.Text24()]);
                    sb.Append(queryObj[StringTable.Text25()]);
                    sb.Append(queryObj[StringTable.Text26()]);
                }

                // Only the full identifier (true) includes this second query; the computerIdNoBios
                // variant skips it.
                if (computerIdMB)
                {
                    query = new ManagementObjectSearcher(StringTable.Text21(), StringTable.Text27());
                    foreach (ManagementObject queryObj in query.Get())
                    {
                        sb.Append(queryObj[StringTable.Text28()]);
                        sb.Append(queryObj[StringTable.Text29()]);
                        sb.Append(queryObj[StringTable.Text26()]);
                        sb.Append(queryObj[StringTable.Text30()]);
                        sb.Append(queryObj[StringTable.Text31()]);
                    }
                }

                query = new ManagementObjectSearcher(StringTable.Text21(), StringTable.Text32());
                foreach (ManagementObject queryObj in query.Get())
                {
                    sb.Append(queryObj[StringTable.Text33()]);
                    sb.Append(queryObj[StringTable.Text34()]);
                    sb.Append(queryObj[StringTable.Text35()]);
                    sb.Append(queryObj[StringTable.Text36()]);
                }

                return _Truncuj_(sb.ToString());
            }
            catch
            {
                // Any query failure returns the Text37 value instead of throwing, so the
                // background task still assigns an identifier.
                return StringTable.Text37();
            }
        }

        private static DateTimeOffset? _Pozyskaj_date_internet_()
        {
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    // Only the response headers are awaited, and .Result blocks this background
                    // thread; the Date header is null when the server sends none.
                    HttpResponseMessage response = client.GetAsync(StringTable.Text38(), HttpCompletionOption.ResponseHeadersRead).Result;
                    return response.Headers.Date;
                }
                catch
                {
                    // Request errors return null, and _Pozyskaj_date_ then falls back to the local
                    // clock.
                    return null;
                }
            }
        }

        private void _Pozyskaj_date_()
        {
            var tas = _Pozyskaj_date_internet_();
            // Server time is converted to local time, the same basis as the DateTime.Now fallback.
            Data_aplikacji = tas == null
                ? DateTime.Now
                : tas.Value.ToLocalTime().DateTime;
        }

        private string _Pozyskaj_Id_komputera_() => computerId = _Oblicz_Id_komputera_(true);

        private string _Pozyskaj_Id_komputera_bez_biosu_() => computerIdNoBios = _Oblicz_Id_komputera_(false);

        #endregion Metody
    }
}
