/*
 * Models a share in ownership: the type of right, the numerator and denominator of the share
 * fraction, an optional acquisition date, and three references to a subject, a registration unit
 * and another share. It can be built from explicit values or read from the direct child elements
 * of a GML element. It is written back by extending the element that the base class produces. The
 * reference setters detach the previous reference before storing a new one, but both constructors
 * assign the fields directly, so nothing is detached there. GetEntries adds no checks of its own;
 * it only re-sources the base class entries to this object.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// klasa reprezentujaca udzial we wlasnosci
    /// </summary>
    public class EGB_UdzialWeWlasnosci : EGB_OgolnyObiekt, IEntrySource
    {
        /// <summary>
        /// The class name comes from the string table instead of a literal, and overrides the one
        /// the base class reports.
        /// </summary>
        public override string NazwaKlasy => StringTable.GetCachedText433();


        /// <summary>
        /// rodzaj prawa, w oparciu o ktore figuruje podmiot w pozycji wlasnosci
        /// </summary>
        public EGB_RodzajPrawa? RodzajPrawa
        {
            get { return _rodzajPrawa; }
            set { _rodzajPrawa = value; }
        }

        /// <summary>
        /// licznik ulamka, ktory okresla wartosc udzialu podmiotu we wlasnosci obiektu prawa
        /// </summary>
        public int? LicznikUlamkaOkreslajacegoWartoscUdzialu
        {
            get { return _licznikUlamkaOkreslajacegoWartoscUdzialu; }
            set { _licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }

        /// <summary>
        /// mianownik ulamka, ktory okresla wartosc udzialu podmiotu we wlasnosci obiektu prawa
        /// </summary>
        public int? MianownikUlamkaOkreslajacegoWartoscUdzialu
        {
            get { return _mianownikUlamkaOkreslajacegoWartoscUdzialu; }
            set { _mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }

        /// <summary>
        /// informacja o dacie nabycia, ktora wynika z zapisow dokumentu stanowiacego podstawe ujawienia udzialow we wlasnosci
        /// </summary>
        public DateTime? DataNabycia
        {
            get { return _dataNabycia; }
            set { _dataNabycia = value; }
        }

        /// <summary>
        /// skojarzenie z klasa EGB_Podmiot
        /// </summary>
        public Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot> PodmiotUdzialuWlasnosci
        {
            get { return _podmiotUdzialuWlasnosci; }
            set {
                // Detach is called on the reference being replaced, not on the incoming one; when
                // no reference was set yet, the null-conditional call does nothing.
                _podmiotUdzialuWlasnosci?.Detach();
                _podmiotUdzialuWlasnosci = value;
            }
        }

        /// <summary>
        /// skojarzenie z klasa EGB_JednostkaRejestrowa
        /// </summary>
        public Reference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa> PrzedmiotUdzialuWlasnosci
        {
            get { return _przedmiotUdzialuWlasnosci; }
            set
            {
                _przedmiotUdzialuWlasnosci?.Detach();
                _przedmiotUdzialuWlasnosci = value;
            }
        }

        /// <summary>
        /// skojarzenie z klasa EGB_UdzialWeWlasnosci
        /// </summary>
        public Reference<EGB_UdzialWeWlasnosci, EGB_UdzialWeWlasnosci> UdzialWNieruchomosciWspolnej
        {
            get { return _udzialWNieruchomosciWspolnej; }
            set
            {
                _udzialWNieruchomosciWspolnej?.Detach();
                _udzialWNieruchomosciWspolnej = value;
            }
        }

        /// <summary>
        /// rodzaj prawa, w oparciu o ktore figuruje podmiot w pozycji wlasnosci
        /// </summary>
        private EGB_RodzajPrawa? _rodzajPrawa;

        /// <summary>
        /// licznik ulamka, ktory okresla wartosc udzialu podmiotu we wlasnosci obiektu prawa
        /// </summary>
        private int? _licznikUlamkaOkreslajacegoWartoscUdzialu;

        /// <summary>
        /// mianownik ulamka, ktory okresla wartosc udzialu podmiotu we wlasnosci obiektu prawa
        /// </summary>
        private int? _mianownikUlamkaOkreslajacegoWartoscUdzialu;

        /// <summary>
        /// informacja o dacie nabycia, ktora wynika z zapisow dokumentu stanowiacego podstawe ujawienia udzialow we wlasnosci
        /// </summary>
        private DateTime? _dataNabycia;

        /// <summary>
        /// skojarzenie z klasa EGB_Podmiot
        /// </summary>
        private Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot> _podmiotUdzialuWlasnosci;

        /// <summary>
        /// skojarzenie z klasa EGB_JednostkaRejestrowa
        /// </summary>
        private Reference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa> _przedmiotUdzialuWlasnosci;

        /// <summary>
        /// skojarzenie z klasa EGB_UdzialWeWlasnosci
        /// </summary>
        private Reference<EGB_UdzialWeWlasnosci, EGB_UdzialWeWlasnosci> _udzialWNieruchomosciWspolnej;


        /// <summary>
        /// Shared versioning and document data go to the base constructor, and the remaining values
        /// are written straight into the fields. The setters are bypassed, so no Detach runs. The
        /// subject and registration unit references are required positional parameters, while the
        /// acquisition date and the common-property share default to null.
        /// </summary>
        public EGB_UdzialWeWlasnosci(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? poczatekWersjiObiektu, DateTime? poczatekWersjiObiektu_NOT_NULL, EGB_RodzajPrawa? rodzajPrawa, int? licznikUlamkaOkreslajacegoWartoscUdzialu, int? mianownikUlamkaOkreslajacegoWartoscUdzialu, Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot> podmiotUdzialuWlasnosci, Reference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa> przedmiotUdzialuWlasnosci, DateTime? koniecWersjiObiektu = null, DateTime? koniecWersjiObiektu_NOT_NULL = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> izbaPrzyjetychDokumentow1 = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> izbaPrzyjetychDokumentow2 = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> punktZmianWersjiObiektu_Poczatek = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> punktZmianWersjiObiektu_Koniec = null, DateTime? dataNabycia = null, Reference<EGB_UdzialWeWlasnosci, EGB_UdzialWeWlasnosci> udzialWNieruchomosciWspolnej = null) : base(identyfikatorIIP, poczatekWersjiObiektu, poczatekWersjiObiektu_NOT_NULL, koniecWersjiObiektu, koniecWersjiObiektu_NOT_NULL, izbaPrzyjetychDokumentow1, izbaPrzyjetychDokumentow2, punktZmianWersjiObiektu_Poczatek, punktZmianWersjiObiektu_Koniec)
        {
            _rodzajPrawa = rodzajPrawa;
            _licznikUlamkaOkreslajacegoWartoscUdzialu = licznikUlamkaOkreslajacegoWartoscUdzialu;
            _mianownikUlamkaOkreslajacegoWartoscUdzialu = mianownikUlamkaOkreslajacegoWartoscUdzialu;
            _dataNabycia = dataNabycia;
            _podmiotUdzialuWlasnosci = podmiotUdzialuWlasnosci;
            _przedmiotUdzialuWlasnosci = przedmiotUdzialuWlasnosci;
            _udzialWNieruchomosciWspolnej = udzialWNieruchomosciWspolnej;
        }
        /// <summary>
        /// The base constructor reads the shared content first. This loop then visits only direct
        /// child elements, because OfType drops text and comment nodes. Unknown local names fall
        /// through the switch untouched, and when a name repeats, the later element wins because
        /// every case overwrites.
        /// </summary>
        public EGB_UdzialWeWlasnosci(XmlElement wezelWyjsciowy) : base(wezelWyjsciowy)
        {
            if (wezelWyjsciowy != null)
            {
                foreach (XmlElement zlozowyWezelPotomny in wezelWyjsciowy.ChildNodes.OfType<XmlElement>())
                {
                    switch (zlozowyWezelPotomny.LocalName)
                    {
                        // Each case uses a `when` guard because the expected names come from
                        // StringTable calls, not compile-time constants, which a plain case label
                        // would require.
                        case var value when value == StringTable.CachedText909():
                            RodzajPrawa = GmlXmlExtensions.ParseEnumValue<EGB_RodzajPrawa>(zlozowyWezelPotomny);
                            break;
                        case var value when value == StringTable.CachedText897():
                            // Numerator and denominator are parsed independently; a share of 1/4
                            // ends up as numerator 1 and denominator 4.
                            LicznikUlamkaOkreslajacegoWartoscUdzialu = GmlXmlExtensions.InnerTextAsInt(zlozowyWezelPotomny);
                            break;
                        case var value when value == StringTable.CachedText898():
                            MianownikUlamkaOkreslajacegoWartoscUdzialu = GmlXmlExtensions.InnerTextAsInt(zlozowyWezelPotomny);
                            break;
                        case var value when value == StringTable.CachedText910():
                            DataNabycia = GmlXmlExtensions.InnerTextAsDateTime(zlozowyWezelPotomny);
                            break;
                        case var value when value == StringTable.CachedText911():
                            // Three shapes are accepted. An element with no children is itself the
                            // reference source. An element whose first child has children yields
                            // that child's last child. Otherwise its first child is used. For
                            // example, given x containing A, which contains B and C, the reference
                            // is built from C.
                            if(zlozowyWezelPotomny.FirstChild == null)
                                _podmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot>(zlozowyWezelPotomny);
                            else if (zlozowyWezelPotomny.FirstChild.FirstChild!=null)
                                _podmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot>((XmlElement)zlozowyWezelPotomny.FirstChild.LastChild);
                            else
                                _podmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot>((XmlElement)zlozowyWezelPotomny.FirstChild);
                            
                            break;
                        // Uses the same three-way shape handling as the subject reference above,
                        // and also assigns the field directly without detaching.
                        case var value when value == StringTable.CachedText912():
                            if (zlozowyWezelPotomny.FirstChild == null)
                                _przedmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>(zlozowyWezelPotomny);
                            else if (zlozowyWezelPotomny.FirstChild.FirstChild != null)
                                _przedmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>((XmlElement)zlozowyWezelPotomny.FirstChild.LastChild);
                            else
                                _przedmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>((XmlElement)zlozowyWezelPotomny.FirstChild);

                            break;
                        case var value when value == StringTable.CachedText913():
                            // Unlike the two cases above, this goes through the property setter,
                            // so any reference already held is detached first.
                            UdzialWNieruchomosciWspolnej = new Reference<EGB_UdzialWeWlasnosci, EGB_UdzialWeWlasnosci>(zlozowyWezelPotomny);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Every entry produced by the base class is yielded with this object set as its source; no
        /// further rules are checked at this level.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            foreach (var item in base.GetEntries())
                yield return item.WithSource(this);
        }

        /// <summary>
        /// Relies on the base class to build the outer element and then fills in the share-specific
        /// content inside it.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument xmlDocument)
        {
            XmlElement wezelWyjsciowy =base.ToXmlElement(xmlDocument);
            // Takes the first descendant with the given tag name. The share fields are appended to
            // this inner node, not to the outer element.
            XmlElement wezelObiektuGeoprzestrzennego = (XmlElement)wezelWyjsciowy.GetElementsByTagName(StringTable.CachedText843())[0];

            // The result of RenameElement is kept because all following appends must target the
            // renamed node.
            wezelObiektuGeoprzestrzennego = (XmlElement)GmlXmlExtensions.RenameElement(wezelObiektuGeoprzestrzennego, StringTable.CachedText914(), StringTable.GetCachedText029());
            // The elements are appended in a fixed order. Right type, numerator and denominator
            // are passed even when null, leaving their handling to AppendGmlElement.
            GmlXmlExtensions.AppendGmlElement(wezelObiektuGeoprzestrzennego, StringTable.CachedText915(), _rodzajPrawa);
            GmlXmlExtensions.AppendGmlElement(wezelObiektuGeoprzestrzennego, StringTable.CachedText904(), _licznikUlamkaOkreslajacegoWartoscUdzialu);
            GmlXmlExtensions.AppendGmlElement(wezelObiektuGeoprzestrzennego, StringTable.CachedText905(), _mianownikUlamkaOkreslajacegoWartoscUdzialu);
            // The acquisition date is written only when set, formatted through ToXmlDateString.
            if (_dataNabycia.HasValue)
                GmlXmlExtensions.AppendGmlElement(wezelObiektuGeoprzestrzennego, StringTable.CachedText916(), GmlXmlExtensions.ToXmlDateString(_dataNabycia));
            // Without a subject reference, a reference is still written, carrying an XLink built
            // from a string-table value and null as its second argument, so this element is always
            // present.
            if(_podmiotUdzialuWlasnosci != null)
                GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego, StringTable.CachedText917(), _podmiotUdzialuWlasnosci);
            else
                GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego, StringTable.CachedText917(), new Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot>(new XLink(StringTable.GetCachedText000()), null));

            // The registration unit reference follows the same rule: it is always emitted, with a
            // string-table XLink when no reference is set.
            if(_przedmiotUdzialuWlasnosci != null)
                GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego, StringTable.CachedText918(), _przedmiotUdzialuWlasnosci);
            else
                GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego, StringTable.CachedText918(), new Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot>(new XLink(StringTable.GetCachedText000()), null));

            // The common-property share is the only reference left out entirely when it is null.
            if(_udzialWNieruchomosciWspolnej !=null)
                GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego,StringTable.CachedText919(), _udzialWNieruchomosciWspolnej);
            
            // The outer element is returned; the inner renamed node stays inside it.
            return wezelWyjsciowy;
        }
    }
}
