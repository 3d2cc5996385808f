/*
 * Holds an address as six strings with no geometry and converts it to and from GML XML. The XML
 * constructor copies recognised child elements into the fields. ToXmlElement lets the base build
 * the common tree, locates a nested element produced there, renames it and appends the address
 * fields into it in a fixed order.
 */
using System;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using App.Localization;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// EGB_AdresPodmiotu. Wersja obiektu: D4DE4528-2964-4CA6-A412-73485DC72CED
    /// </summary>
    public class EGB_AdresPodmiotu : EGB_OgolnyObiekt
    {
        private string kraj;

        private string miejscowosc;

        private string kodPocztowy;

        private string ulica;

        private string numerPorzadkowy;

        private string numerLokalu;

        public override string NazwaKlasy { get => StringTable.GetCachedText418(); }

        /// <summary>
        /// Adres. Kraj.
        /// </summary>
        public string Kraj { get => kraj; set => kraj = value; }

        /// <summary>
        /// Adres. Nazwa miejscowości.
        /// </summary>
        public string Miejscowosc { get => miejscowosc; set => miejscowosc= value; }

        /// <summary>
        /// Adres. Kod pocztowy.
        /// </summary>
        public string KodPocztowy { get => kodPocztowy; set => kodPocztowy = value; }

        /// <summary>
        /// Adres. Nazwa ulicy.
        /// </summary>
        public string Ulica { get => ulica; set => ulica = value; }

        /// <summary>
        /// Adres. Numer porządkowy.
        /// </summary>
        public string NumerPorzadkowy { get => numerPorzadkowy; set => numerPorzadkowy = value; }

        /// <summary>
        /// Adres. Numer lokalu.
        /// </summary>
        public string NumerLokalu { get => numerLokalu; set => numerLokalu = value; }



        /// <summary>
        /// The parameter order differs from the field order: numerPorzadkowy comes before
        /// kodPocztowy and ulica, so positional callers must follow the signature. Every field is
        /// optional here, but ToXmlElement writes kraj, miejscowosc and numerPorzadkowy whether or
        /// not they were given.
        /// </summary>
        public EGB_AdresPodmiotu(EGB_IdentyfikatorIIP idIIP, DateTime? poczatekWersjiObiektu, DateTime? waznoscOd, DateTime? waznoscDo = null, DateTime? zakonczenieWersjiObiektu = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> daneZrodlowe = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operaty = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zdarzenieZrodlowePowstania = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zdarzenieZrodloweLikwidacji = null, string kraj = null, string miejscowosc = null, string numerPorzadkowy = null, string kodPocztowy = null, string ulica = null, string numerLokalu = null)
            : base(idIIP, poczatekWersjiObiektu, waznoscOd, waznoscDo, zakonczenieWersjiObiektu, daneZrodlowe, operaty, zdarzenieZrodlowePowstania, zdarzenieZrodloweLikwidacji)
        {
            this.kraj = kraj;
            this.miejscowosc = miejscowosc;
            this.kodPocztowy = kodPocztowy;
            this.ulica = ulica;
            this.numerPorzadkowy = numerPorzadkowy;
            this.numerLokalu = numerLokalu;
        }

        /// <summary>
        /// Base parsing runs first; direct children are then matched by local name, a repeated name
        /// keeps the last value, unknown children are skipped and fields with no child stay null.
        /// The numerPorzadkowy and numerLokalu entries are the same ones EGB_AdresNieruchomosci
        /// reads.
        /// </summary>
        public EGB_AdresPodmiotu(XmlElement xe)
            : base(xe)
        {
            if (xe != null)
                foreach (var item in xe.ChildNodes.OfType<XmlElement>())
                    switch (item.LocalName)
                    {
                        case string name when name == StringTable.CachedText887():
                            kraj = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText682():
                            miejscowosc = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText888():
                            kodPocztowy = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText683():
                            ulica = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText684():
                            numerPorzadkowy = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText879():
                            numerLokalu = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;
                        default:
                            break;
                    }
        }

        /// <summary>
        /// Relies on the base tree holding an element with the CachedText843 name and uses the
        /// first one in document order; the element returned by RenameElement replaces the old
        /// reference before any append.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var xe = base.ToXmlElement(document);
            var daneAdresowe = (XmlElement)xe.GetElementsByTagName(StringTable.CachedText843())[0];
            daneAdresowe = (XmlElement)GmlXmlExtensions.RenameElement(daneAdresowe, StringTable.CachedText889(), StringTable.GetCachedText029());
            // kraj and miejscowosc are appended unconditionally, even when null; kodPocztowy and
            // ulica are appended only when set.
            GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText890(), kraj);
            GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText891(), miejscowosc);

            if (kodPocztowy != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText892(), kodPocztowy);

            if (ulica != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText893(), ulica);

            // numerPorzadkowy is also unconditional and sits between the optional street and the
            // optional unit number, so the output order is fixed regardless of the input order.
            GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText885(), numerPorzadkowy);

            if (numerLokalu != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText886(), numerLokalu);

            return xe;
        }
    }
}
