/*
 * Holds one validation error found while reading or checking GML data. Each error records its
 * catalogue number, category, severity, details, description and remarks, plus the object the
 * error concerns and the names and values of the attributes involved. A Blad is built either from
 * explicit values or from a BladKatalogowy catalogue entry, whose number, category, severity,
 * details, full description and remarks are copied in. The other classes shown create errors this
 * way and gather them in Bledy lists. BladGeneric<T> rewraps an existing Blad so that object can
 * be read as T.
 */
using System.Collections.Generic;

namespace GMLLib
{
    /// <summary>
    /// </summary>
    public class Blad
    {
        /// <summary>
        /// May be null, for example after the parameterless constructor; ToString then prints
        /// nothing after "Błąd nr ".
        /// </summary>
        protected int? nrBledu;

        protected KategoriaBledu? kategoriaBledu;
        protected WagaBledu? wagaBledu;
        protected string szczegolyBledu;
        /// <summary>
        /// The object the error concerns, typed only as object. Callers shown pass either an
        /// XmlElement or the model object itself, and KlasaObiektu reports its runtime type.
        /// </summary>
        protected object obiekt;
        /// <summary>
        /// Attribute names, with blednaWartosc holding the matching wrong values. The single-string
        /// constructors make one-element lists, the list constructors keep the caller's lists, and
        /// the parameterless constructor leaves both null.
        /// </summary>
        protected List<string> blednyAtrybut;
        protected List<string> blednaWartosc;
        protected string opis;
        protected string uwagi;
        /// <summary>
        /// 
        /// </summary>
        public int? NrBledu
        {
            get
            {
                return this.nrBledu;
            }
            set
            {
                this.nrBledu = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public object BlednyObiekt
        {
            get
            {
                return this.obiekt;
            }
            set
            {
                this.obiekt = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public List<string> BlednyAtrybut
        {
            get
            {
                // Returns the stored list itself, so a caller that adds to it changes this error.
                return this.blednyAtrybut;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string BledneAtrybuty
        {
            get
            {
                // Joins the attribute names with "; " and then cuts the last two characters, which
                // are the trailing separator. For ["a", "b"] the loop builds "a; b; " and the
                // result is "a; b"; for [""] it builds "; " and the result is "". The list must
                // not be null, as it is after the parameterless constructor, or foreach throws.
                string bledneAtrybuty = "";
                foreach (var a in blednyAtrybut)
                    bledneAtrybuty += a + "; ";

                if (bledneAtrybuty != "")
                    bledneAtrybuty = bledneAtrybuty.Substring(0, bledneAtrybuty.Length - 2);
                return bledneAtrybuty;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public List<string> BlednaWartosc
        {
            get
            {
                return blednaWartosc;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string BledneWartosci
        {
            get
            {
                // Same joining and trimming as BledneAtrybuty, applied to the wrong values.
                string bledneWartosci = "";
                foreach (var a in blednaWartosc)
                    bledneWartosci += a + "; ";

                if (bledneWartosci != "")
                    bledneWartosci = bledneWartosci.Substring(0, bledneWartosci.Length - 2);
                return bledneWartosci;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string KlasaObiektu
        {
            get
            {
                // Gives the short runtime type name, for example "XmlElement" when the object is a
                // parsed node, or null when no object was given.
                if (this.obiekt != null)
                {
                    return obiekt.GetType().Name;
                }
                else return null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public KategoriaBledu? KategoriaBledu
        {
            get
            {
                return this.kategoriaBledu;
            }
            set
            {
                this.kategoriaBledu = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public WagaBledu? WagaBledu
        {
            get
            {
                return this.wagaBledu;
            }
            set
            {
                this.wagaBledu = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string SzczegolyBledu
        {
            get
            {
                return this.szczegolyBledu;
            }
            set
            {
                this.szczegolyBledu = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Opis
        {
            get
            {
                return this.opis;
            }
            set
            {
                this.opis = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Uwagi
        {
            get
            {
                return this.uwagi;
            }
            set
            {
                this.uwagi = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nrBledu"></param>
        /// <param name="blednyObiekt"></param>
        /// <param name="blednyAtrybut"></param>
        /// <param name="blednaWartosc"></param>
        /// <param name="kategoriaBledu"></param>
        /// <param name="wagaBledu"></param>
        /// <param name="szczegolyBledu"></param>
        /// <param name="opis"></param>
        /// <param name="uwagi"></param>
        public Blad(int? nrBledu, object blednyObiekt, string blednyAtrybut, string blednaWartosc, KategoriaBledu? kategoriaBledu, WagaBledu? wagaBledu, string szczegolyBledu, string opis = null, string uwagi = null)
        {
            // Wraps the single attribute and value in one-element lists, so BledneAtrybuty and
            // BledneWartosci return them as given.
            this.nrBledu = nrBledu;
            this.obiekt = blednyObiekt;
            this.blednyAtrybut = new List<string>() { blednyAtrybut };
            this.blednaWartosc = new List<string>() { blednaWartosc };
            this.kategoriaBledu = kategoriaBledu;
            this.wagaBledu = wagaBledu;
            this.szczegolyBledu = szczegolyBledu;
            this.opis = opis;
            this.uwagi = uwagi;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nrBledu"></param>
        /// <param name="blednyObiekt"></param>
        /// <param name="blednyAtrybut"></param>
        /// <param name="blednaWartosc"></param>
        /// <param name="kategoriaBledu"></param>
        /// <param name="wagaBledu"></param>
        /// <param name="szczegolyBledu"></param>
        /// <param name="opis"></param>
        /// <param name="uwagi"></param>
        public Blad(int? nrBledu, object blednyObiekt, List<string> blednyAtrybut, List<string> blednaWartosc, KategoriaBledu? kategoriaBledu, WagaBledu? wagaBledu, string szczegolyBledu, string opis = null, string uwagi = null)
        {
            // Keeps the caller's lists by reference; later changes to them show in this error.
            this.nrBledu = nrBledu;
            this.obiekt = blednyObiekt;
            this.blednyAtrybut = blednyAtrybut;
            this.blednaWartosc = blednaWartosc;
            this.kategoriaBledu = kategoriaBledu;
            this.wagaBledu = wagaBledu;
            this.szczegolyBledu = szczegolyBledu;
            this.opis = opis;
            this.uwagi = uwagi;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="bladKatalogowy"></param>
        /// <param name="blednyObiekt"></param>
        /// <param name="blednyAtrybut"></param>
        /// <param name="blednaWartosc"></param>
        public Blad(BladKatalogowy bladKatalogowy, object blednyObiekt, string blednyAtrybut, string blednaWartosc)
        {
            // Only the object, attribute and value come from the caller; everything else is read
            // from the catalogue entry, whose opisPelnyBledu becomes Opis.
            this.nrBledu = bladKatalogowy.nrBledu;
            this.obiekt = blednyObiekt;
            this.blednyAtrybut = new List<string>() { blednyAtrybut };
            this.blednaWartosc = new List<string>() { blednaWartosc };
            this.kategoriaBledu = bladKatalogowy.kategoriaBledu;
            this.wagaBledu = bladKatalogowy.wagaBledu;
            this.szczegolyBledu = bladKatalogowy.szczegolyBledu;
            this.opis = bladKatalogowy.opisPelnyBledu;
            this.uwagi = bladKatalogowy.uwagi;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="bladKatalogowy"></param>
        /// <param name="blednyObiekt"></param>
        /// <param name="blednyAtrybut"></param>
        /// <param name="blednaWartosc"></param>
        public Blad(BladKatalogowy bladKatalogowy, object blednyObiekt, List<string> blednyAtrybut, List<string> blednaWartosc)
        {
            // Same copy from the catalogue entry, but the caller's attribute and value lists are
            // kept by reference.
            this.nrBledu = bladKatalogowy.nrBledu;
            this.obiekt = blednyObiekt;
            this.blednyAtrybut = blednyAtrybut;
            this.blednaWartosc = blednaWartosc;
            this.kategoriaBledu = bladKatalogowy.kategoriaBledu;
            this.wagaBledu = bladKatalogowy.wagaBledu;
            this.szczegolyBledu = bladKatalogowy.szczegolyBledu;
            this.opis = bladKatalogowy.opisPelnyBledu;
            this.uwagi = bladKatalogowy.uwagi;
        }
        /// <summary>
        /// Catalogue form for callers that give fewer values or name them: the attribute and value
        /// default to empty strings. The class name, when given, is not stored, because
        /// KlasaObiektu already takes it from the object.
        /// </summary>
        public Blad(BladKatalogowy bladKatalogowy, object obiekt, string atrybut = "", string wartosc = "", string klasa = null)
            : this(bladKatalogowy, obiekt, atrybut, wartosc)
        {
        }
        /// <summary>
        /// Leaves every field at its default, including null lists, so BledneAtrybuty and
        /// BledneWartosci throw until a subclass sets the protected fields. BladGeneric&lt;T&gt;
        /// calls this constructor implicitly.
        /// </summary>
        public Blad()
        {
        }
        public override string ToString()
        {
            // Null parts such as a missing number or severity are concatenated as empty text. The
            // category appears twice: as its integer value and as its description from
            // Dictionaries.GetDescription. Opis, the object and the attribute lists are left out.
            return "Błąd nr " + nrBledu + "; " + wagaBledu + "; " + (int?)kategoriaBledu + ": " + Dictionaries.GetDescription(kategoriaBledu) + "; " + szczegolyBledu + "; " + uwagi;
        }
    }
    /// <summary>
    /// The wrapped object must be a T, or null when T can hold null, or the cast in the constructor
    /// throws.
    /// </summary>
    public class BladGeneric<T>: Blad
    {
        /// <summary>
        /// 
        /// </summary>
        protected T blednyObiekt;
        public BladGeneric (Blad b)
        {
            this.nrBledu = b.NrBledu;
            // The object goes into this class's own blednyObiekt field and the inherited obiekt
            // stays null. As a result, KlasaObiektu and BlednyObiekt read through a Blad reference
            // return null.
            this.blednyObiekt = (T)b.BlednyObiekt;
            // The attribute and value lists are shared with the source Blad, not copied.
            this.blednyAtrybut = b.BlednyAtrybut;
            this.blednaWartosc = b.BlednaWartosc;
            this.kategoriaBledu = b.KategoriaBledu;
            this.wagaBledu = b.WagaBledu;
            this.szczegolyBledu = b.SzczegolyBledu;
            this.opis = b.Opis;
            this.uwagi = b.Uwagi;
        }
        /// <summary>
        /// 
        /// </summary>
        public T BlednyObiekt
        {
            // Hides Blad.BlednyObiekt, so the typed value comes back only through a BladGeneric<T>
            // reference; there is no setter.
            get
            {
                return this.blednyObiekt;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public object GenericBlednyObiekt
        {
            get
            {
                // The same stored value as BlednyObiekt, boxed as object, for callers that do not
                // know T.
                return this.blednyObiekt;
            }
        }
    }
}
