using App.Geometry;
using GMLLib2.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace GMLLib2.RCN
{
    /// <summary>
    /// Transakcja zawierająca informacje o nieruchomości będąca
    /// obiektem obserwacji prowadzonej przez rzeczoznawcę majątkowego
    /// i faktyczną transakcję
    /// </summary>
    public class RCN_Transakcja : RCN_ObiektReferencyjnyIIP
    {
        #region Private fields

        /// <summary>
        /// Identyfikator RCN
        /// </summary>
        private RCN_IdentyfikatorIIP idRCN;

        /// <summary>
        /// Unikalne oznaczenie transakcji nadane przez rzeczoznawcę majątkowego
        /// </summary>
        private string oznaczenieTransakcji;

        /// <summary>
        /// Rodzaj transakcji
        /// </summary>
        private RCN_RodzajTransakcji? rodzajTransakcji;

        /// <summary>
        /// Rodzaj rynku
        /// </summary>
        private RCN_RodzajRynku? rodzajRynku;

        /// <summary>
        /// Strona sprzedająca
        /// </summary>
        private RCN_StronaSprzedajacaKupujaca? stronaSprzedajaca;

        /// <summary>
        /// Strona kupująca
        /// </summary>
        private RCN_StronaSprzedajacaKupujaca? stronaKupujaca;

        /// <summary>
        /// Cena transakcji brutto równa w przybliżeniu łącznej wartości dóbr podlegających obrotowi w ramach transakcji
        /// </summary>
        private double? cenaTransakcjiBrutto;

        /// <summary>
        /// Kwota podatku VAT
        /// </summary>
        private double? kwotaPodatkuVAT;

        /// <summary>
        /// Odwołanie do dokumentu, o którym mowa w art. 4b ustawy o kształtowaniu ustroju rolnego - (An047UstawaOUstroju), 
        /// będącego podstawą prawną dokonania transakcji lub standardowego wzorca umowy. Jeżeli brak danych, wartość „brak wartości” z listy odpowiedniej tej umowy lub wzorca
        /// </summary>
        private Reference<RCN_Transakcja, RCN_Dokument> podstawaPrawna;
                
        #endregion

        #region Public properties

        public override string NazwaKlasy => "RCN_Transakcja";

        /// <summary>
        /// Identyfikator RCN
        /// </summary>
        public RCN_IdentyfikatorIIP IdRCN
        {
            get
            {
                return idRCN ?? idIIP;
            }
            set
            {
                idRCN = value;
            }
        }

        /// <summary>
        /// Unikalne oznaczenie transakcji nadane przez rzeczoznawcę majątkowego
        /// </summary>
        public string OznaczenieTransakcji
        {
            get
            {
                return oznaczenieTransakcji;
            }
            set
            {
                oznaczenieTransakcji = value;
            }
        }

        /// <summary>
        /// Rodzaj transakcji
        /// </summary>
        public RCN_RodzajTransakcji? RodzajTransakcji
        {
            get
            {
                return rodzajTransakcji;
            }
            set
            {
                rodzajTransakcji = value;
            }
        }

        /// <summary>
        /// Rodzaj rynku
        /// </summary>
        public RCN_RodzajRynku? RodzajRynku
        {
            get
            {
                return rodzajRynku;
            }
            set
            {
                rodzajRynku = value;
            }
        }

        /// <summary>
        /// Strona sprzedająca
        /// </summary>
        public RCN_StronaSprzedajacaKupujaca? StronaSprzedajaca
        {
            get
            {
                return stronaSprzedajaca;
            }
            set
            {
                stronaSprzedajaca = value;
            }
        }

        /// <summary>
        /// Strona kupująca
        /// </summary>
        public RCN_StronaSprzedajacaKupujaca? StronaKupujaca
        {
            get
            {
                return stronaKupujaca;
            }
            set
            {
                stronaKupujaca = value;
            }
        }

        /// <summary>
        /// Cena transakcji brutto równa w przybliżeniu łącznej wartości dóbr podlegających obrotowi w ramach transakcji
        /// </summary>
        public double? CenaTransakcjiBrutto
        {
            get
            {
                return cenaTransakcjiBrutto;
            }
            set
            {
                cenaTransakcjiBrutto = value;
            }
        }

        /// <summary>
        /// Kwota podatku VAT
        /// </summary>
        public double? KwotaPodatkuVAT
        {
            get
            {
                return kwotaPodatkuVAT;
            }
            set
            {
                kwotaPodatkuVAT = value;
            }
        }

        /// <summary>
        /// Odwołanie do dokumentu, o którym mowa w art. 4b ustawy o kształtowaniu ustroju rolnego - (An047UstawaOUstroju), 
        /// będącego podstawą prawną dokonania transakcji lub standardowego wzorca umowy. Jeżeli brak danych, wartość „brak wartości” z listy odpowiedniej tej umowy lub wzorca
        /// </summary>
        public Reference<RCN_Transakcja, RCN_Dokument> PodstawaPrawna
        {
            get 
            {
                return podstawaPrawna; 
            }
            set
            {
                // The previous reference is unlinked before the new one is stored, so a replaced
                // document reference does not stay linked to this transaction. The
                // null-conditional call lets the first assignment through when nothing was set
                // yet.
                podstawaPrawna?.Detach();
                podstawaPrawna = value;
            }
        }

        /// <summary>
        /// The list is created here and never replaced, so Nieruchomosc is never null. Callers
        /// change its contents instead of assigning a new list.
        /// </summary>
        private readonly ReferenceList<RCN_Transakcja, RCN_Nieruchomosc> nieruchomosc = new ReferenceList<RCN_Transakcja, RCN_Nieruchomosc>();

        /// <summary>
        /// Odwołanie do nieruchomości, z którą wiąże się prowadzona obserwacja
        /// </summary>
        public ReferenceList<RCN_Transakcja, RCN_Nieruchomosc> Nieruchomosc 
        { 
            get 
            { 
                return nieruchomosc; 
            } 
        }

        #endregion

        #region Constructors

        public RCN_Transakcja(string gmlID, RCN_IdentyfikatorIIP idRCN, string oznaczenieTransakcji,
            RCN_RodzajTransakcji? rodzajTransakcji, RCN_StronaSprzedajacaKupujaca? stronaSprzedajaca, 
            RCN_StronaSprzedajacaKupujaca? stronaKupujaca, double? cenaTransakcjiBrutto,
            Reference<RCN_Transakcja, RCN_Dokument> podstawaPrawna, RCN_RodzajRynku? rodzajRynku = null, 
            double? kwotaPodatkuVAT = null, 
            ReferenceList<RCN_Transakcja, RCN_Nieruchomosc> nieruchomosc = null)
            : base(idRCN, false)
        {
            this.idRCN = idRCN;
            this.oznaczenieTransakcji = oznaczenieTransakcji;
            this.rodzajTransakcji = rodzajTransakcji;
            this.stronaSprzedajaca = stronaSprzedajaca;
            this.stronaKupujaca = stronaKupujaca;
            this.cenaTransakcjiBrutto = cenaTransakcjiBrutto;
            this.podstawaPrawna = podstawaPrawna;
            this.rodzajRynku = rodzajRynku;
            this.kwotaPodatkuVAT = kwotaPodatkuVAT;

            // The given references are added to this object's own list. The caller's list object
            // is not kept, so later changes to it are not seen here.
            this.nieruchomosc.AddRangeIfNotNull(nieruchomosc);
        }

        public RCN_Transakcja(XmlElement element) : base (element)
        {
            if (element != null)
            {
                // Unknown child elements are ignored and fields with no matching element stay
                // null. A repeated scalar element overwrites the earlier value. Each nieruchomosc
                // element adds one more reference.
                foreach (XmlElement gmlChild in element.ChildNodes.OfType<XmlElement>())
                {
                    switch (gmlChild.LocalName)
                    {
                        case RCN_GMLConsts.oznaczenieTransakcji:
                            this.oznaczenieTransakcji = gmlChild.InnerTextOrEmpty();
                            break;
                        case RCN_GMLConsts.rodzajTransakcji:
                            this.rodzajTransakcji = gmlChild.ParseEnumValue<RCN_RodzajTransakcji>();
                            break;
                        case RCN_GMLConsts.rodzajRynku:
                            this.rodzajRynku = gmlChild.ParseEnumValue<RCN_RodzajRynku>();
                            break;
                        case RCN_GMLConsts.stronaSprzedajaca:
                            this.stronaSprzedajaca = gmlChild.ParseEnumValue<RCN_StronaSprzedajacaKupujaca>();
                            break;
                        case RCN_GMLConsts.stronaKupujaca:
                            this.stronaKupujaca = gmlChild.ParseEnumValue<RCN_StronaSprzedajacaKupujaca>();
                            break;
                        case RCN_GMLConsts.cenaTransakcjiBrutto:
                            this.cenaTransakcjiBrutto = gmlChild.InnerTextAsDouble();
                            break;
                        case RCN_GMLConsts.kwotaPodatkuVAT:
                            this.kwotaPodatkuVAT = gmlChild.InnerTextAsDouble();
                            break;
                        case RCN_GMLConsts.podstawaPrawna:
                            this.podstawaPrawna = new Reference<RCN_Transakcja, RCN_Dokument>(gmlChild);
                            break;
                        case RCN_GMLConsts.nieruchomosc:
                            this.nieruchomosc.Add(new Reference<RCN_Transakcja, RCN_Nieruchomosc>(gmlChild));
                            break;
                    }
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// base.ToXml builds the enclosing GML object. This method only finds the transaction
        /// element inside it, renames it into the RCN namespace and appends the transaction's own
        /// properties.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument xmldoc)
        {
            XmlElement obiektGML = base.ToXmlElement(xmldoc);

            // RCN_Transakcja
            XmlElement transakcja = (XmlElement)obiektGML.GetElementsByTagName(RCN_GMLConsts.RCN_Transakcja)[0];

            // The rest of the method appends to the element returned by the rename, not the one
            // found above. Appending to the earlier variable would put the children on the element
            // that was renamed away.
            transakcja = (XmlElement)transakcja.RenameElement(RCN_GMLConsts.rcn + ":" + RCN_GMLConsts.RCN_Transakcja, GMLConsts.RCN);

            // Oznaczenie transakcji
            transakcja.AppendGmlElement(RCN_GMLConsts.oznaczenieTransakcji, oznaczenieTransakcji);

            // Rodzaj transakcji
            transakcja.AppendGmlElement(RCN_GMLConsts.rodzajTransakcji, rodzajTransakcji);

            // Rodzaj rynku
            if (rodzajRynku.HasValue)
                transakcja.AppendGmlElement(RCN_GMLConsts.rodzajRynku, rodzajRynku);

            // Strona sprzedająca
            transakcja.AppendGmlElement(RCN_GMLConsts.stronaSprzedajaca, stronaSprzedajaca);

            // Strona kupująca
            transakcja.AppendGmlElement(RCN_GMLConsts.stronaKupujaca, stronaKupujaca);

            // Cena transakcji brutto
            transakcja.AppendGmlElement(RCN_GMLConsts.cenaTransakcjiBrutto, cenaTransakcjiBrutto);

            // Kwota podatku VAT
            if (kwotaPodatkuVAT.HasValue)
                transakcja.AppendGmlElement(RCN_GMLConsts.kwotaPodatkuVAT, kwotaPodatkuVAT);

            // Podstawa prawna
            transakcja.AppendReference(RCN_GMLConsts.podstawaPrawna, podstawaPrawna);

            // Nieruchomosc
            if (nieruchomosc.Count > 0)
            {
                // References are written in list order, one nieruchomosc element each.
                foreach (Reference<RCN_Transakcja, RCN_Nieruchomosc> reference in nieruchomosc)
                    transakcja.AppendReference(RCN_GMLConsts.nieruchomosc, reference);
            }
            else
                transakcja.AppendReference(RCN_GMLConsts.nieruchomosc, new Reference<RCN_Transakcja, RCN_Nieruchomosc>(new XLink(RCN_GMLConsts.nil_nc)));

            return obiektGML;
        }

        #endregion
    }

    /// <summary>
    /// Element służący odwołaniu się do innego obiektu w zbiorze danych przestrzennych i danych związanych.
    /// Identyfikacja obiektu odbywa się przez przypisany mu, w sposób jednoznaczny, lokalny identyfikator.
    /// </summary>
    public class RCN_IdentyfikatorIIP : IIdentifiable, IXmlExportable, IEntrySource
    {
        /// <summary>
        /// Kod wyróżnika obiektu przypisany przez producenta (nie może być pusty)
        /// </summary>
        private string lokalnyId;

        /// <summary>
        /// Przestrzeń nazw identyfikująca producenta obiektu:
        ///     "PL." oraz oznaczenie terytorium właściwości twórcy identyfikatora obiektu
        /// </summary>
        private string przestrzenNazw;

        /// <summary>
        /// Wersja identyfikatora informująca o jego dacie pojawienia się
        /// </summary>
        private DateTime? wersjaId;

        #region Properties

        /// <summary>
        /// Kod wyróżnika obiektu przypisany przez producenta (nie może być pusty)
        /// </summary>
        public string LokalnyId
        {
            get
            {
                return lokalnyId;
            }
            set
            {
                lokalnyId = value;
            }
        }

        /// <summary>
        /// Przestrzeń nazw identyfikująca producenta obiektu:
        ///     "PL." oraz oznaczenie terytorium właściwości twórcy identyfikatora obiektu
        /// </summary>
        public string PrzestrzenNazw
        {
            get
            {
                return przestrzenNazw;
            }
            set
            {
                przestrzenNazw = value;
            }
        }

        /// <summary>
        /// Wersja identyfikatora informująca o jego dacie pojawienia się
        /// </summary>
        public DateTime? WersjaId
        {
            get
            {
                return wersjaId;
            }
            set
            {
                wersjaId = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Values are stored as given, without checks. Format problems are reported only through
        /// GetEntries.
        /// </summary>
        public RCN_IdentyfikatorIIP(string lokalnyId,
            string przestrzenNazw, DateTime? wersjaId = null)
        {
            this.lokalnyId = lokalnyId;
            this.przestrzenNazw = przestrzenNazw;
            this.wersjaId = wersjaId;
        }

        /// <summary>
        /// A null element leaves all three fields null. Missing children leave their fields null as
        /// well.
        /// </summary>
        public RCN_IdentyfikatorIIP(XmlElement element)
        {
            if (element != null)
            {
                foreach (XmlElement gmlChild in element.ChildNodes.OfType<XmlElement>())
                {
                    switch (gmlChild.LocalName)
                    {
                        case GMLConsts.localId:
                            this.lokalnyId = gmlChild.InnerTextOrEmpty();
                            break;
                        case GMLConsts.nameSpace:
                            this.przestrzenNazw = gmlChild.InnerTextOrEmpty();
                            // The namespace read from XML is rewritten by two fixed substitutions.
                            // PrzestrzenNazw can therefore differ from the input text, and
                            // ToXmlElement writes out the rewritten value. The ?. short-circuits
                            // the whole Replace chain when the value is null.
                            this.przestrzenNazw = 
                                this.przestrzenNazw?.Replace(GMLConsts_X.PrzestrzenNazw_Talbedex, GMLConsts_X.PrzestrzenNazw_Welteren)
                                .Replace(GMLConsts_X.PrzestrzenNazw_ePRG_Talbedex_pl, GMLConsts_X.PrzestrzenNazw_ePRG_Welteren_pl);
                            break;
                        case GMLConsts.versionId:
                            this.wersjaId = gmlChild.InnerTextAsDateTime();
                            break;
                    }
                }
            }
        }
        #endregion

        #region IEntrySource

        public IEnumerable<ValidationError> GetEntries()
        {
            // Regex.Match returns the first match only. Comparing its Value with the whole string
            // accepts a value only when that first match covers all of it. Null values are skipped
            // and yield no error. The method is an iterator, so the checks run only when the
            // result is enumerated.
            if (lokalnyId != null && !Regex.Match(lokalnyId, GMLRegex.RegexFII).Value.Equals(lokalnyId))
                yield return new ValidationError(700, null, GMLConsts.localId, lokalnyId);
            if (przestrzenNazw != null && !Regex.Match(przestrzenNazw, GMLRegex.RegexPrzestrzenNazw).Value.Equals(przestrzenNazw))
                yield return new ValidationError(701, null, GMLConsts.nameSpace, przestrzenNazw);
        }

        #endregion

        /// <summary>
        /// The result is przestrzenNazw, separator, lokalnyId. The version is added as a third part
        /// only when IncludeVersion is true and WersjaId is set; the 'T' of its XML date-time text
        /// is replaced by the slashed separator. For przestrzenNazw "A", lokalnyId "B" and
        /// separator S, the result is "A" + S + "B". A null part is concatenated as an empty
        /// string.
        /// </summary>
        public string ResolveLocalId(bool IncludeVersion)
        {
            return IncludeVersion && WersjaId != null ? przestrzenNazw + GMLConsts.PrzestrzenIGML + lokalnyId + GMLConsts.PrzestrzenIGML + WersjaId.ToXmlDateTimeString().Replace(GMLConsts.T, GMLConsts.PrzestrzenIGMLZUkosnikiem) : przestrzenNazw + GMLConsts.PrzestrzenIGML + lokalnyId;
        }

        /// <summary>
        /// Zwraca obiekt Identifier
        /// </summary>
        /// <param name="includeVersion">Uwzględnia wersję identyfikatora</param>
        public Identifier GetIdentifier(bool includeVersion)
        {
            return new Identifier(this, includeVersion);
        }

        public string GetXLinkTypeName(XLinkType? xlinkTypeAttribute = null)
        {
            // Only XLinkType.simple yields the versioned identifier. A null argument or any other
            // type gives the form without the version.
            return xlinkTypeAttribute != null && xlinkTypeAttribute == XLinkType.simple ? ResolveLocalId(true) : ResolveLocalId(false);
        }

        #region Public methods

        public XmlElement ToXmlElement(XmlDocument xmldoc)
        {
            // The element is named after the class, in the RCN namespace with the rcn prefix. Its
            // children are appended below in the order localId, namespace, versionId.
            XmlElement obiektGML = xmldoc.CreateElement(RCN_GMLConsts.rcn, RCN_GMLConsts.RCN_IdentyfikatorIIP, GMLConsts.RCN);
            obiektGML.AppendGmlElement(RCN_GMLConsts.localId, lokalnyId);

            obiektGML.AppendGmlElement(RCN_GMLConsts.nameSpace, przestrzenNazw);

            // versionId is written only when a version is set. localId and namespace are always
            // passed on, even when null.
            if (WersjaId != null)
                obiektGML.AppendGmlElement(RCN_GMLConsts.versionId, wersjaId);

            return obiektGML;
        }

        #endregion
    }

    /// <summary>
    /// Dokument obejmuje elektroniczną reprezentację danych tekstowych i
    /// rastrowych oraz ich opisów, a zatem reprezentację podlegającą łatwemu przetwarzaniu przez
    /// komputer
    /// </summary>
    public class RCN_Dokument : RCN_ObiektReferencyjny
    {
        #region Private fields

        /// <summary>
        /// Jednoznaczne oznaczenie dokumentu nadawane przez podmiot będący twórcą dokumentu
        /// </summary>
        private string oznaczenieDokumentu;

        /// <summary>
        /// Data sporządzenia dokumentu
        /// </summary>
        private DateTime? dataSporzadzeniaDokumentu;

        /// <summary>
        /// Podmiot będący twórcą dokumentu
        /// </summary>
        private string tworcaDokumentu;

        #endregion

        #region Public properties

        public override string NazwaKlasy => "RCN_Dokument";

        /// <summary>
        /// Jednoznaczne oznaczenie dokumentu nadawane przez podmiot będący twórcą dokumentu
        /// </summary>
        public string OznaczenieDokumentu
        {
            get
            {
                return oznaczenieDokumentu;
            }
            set
            {
                oznaczenieDokumentu = value;
            }
        }

        /// <summary>
        /// Data sporządzenia dokumentu
        /// </summary>
        public DateTime? DataSporzadzeniaDokumentu
        {
            get
            {
                return dataSporzadzeniaDokumentu;
            }
            set
            {
                dataSporzadzeniaDokumentu = value;
            }
        }

        /// <summary>
        /// Podmiot będący twórcą dokumentu
        /// </summary>
        public string TworcaDokumentu
        {
            get
            {
                return tworcaDokumentu;
            }
            set
            {
                tworcaDokumentu = value;
            }
        }

        #endregion

        #region Constructors

        public RCN_Dokument(string gmlID,
            string oznaczenieDokumentu, DateTime? dataSporzadzeniaDokumentu, string tworcaDokumentu)
            : base(gmlID)
        {
            this.oznaczenieDokumentu = oznaczenieDokumentu;
            this.dataSporzadzeniaDokumentu = dataSporzadzeniaDokumentu;
            this.tworcaDokumentu = tworcaDokumentu;
        }

        public RCN_Dokument(XmlElement element)
            : base(element)
        {
            if (element != null)
            {
                // Same reading rules as the transaction constructor: unknown children are ignored,
                // repeats overwrite earlier values, and absent fields stay null.
                foreach (XmlElement gmlChild in element.ChildNodes.OfType<XmlElement>())
                {
                    switch (gmlChild.LocalName)
                    {
                        case RCN_GMLConsts.oznaczenieDokumentu:
                            this.oznaczenieDokumentu = gmlChild.InnerTextOrEmpty();
                            break;
                        case RCN_GMLConsts.dataSporzadzeniaDokumentu:
                            this.dataSporzadzeniaDokumentu = gmlChild.InnerTextAsDateTime();
                            break;
                        case RCN_GMLConsts.tworcaDokumentu:
                            this.tworcaDokumentu = gmlChild.InnerTextOrEmpty();
                            break;
                    }
                }
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Follows the same steps as RCN_Transakcja.ToXml: find the element built by the base,
        /// rename it into the RCN namespace, then append the fields in schema order.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument xmldoc)
        {
            XmlElement obiektGML = base.ToXmlElement(xmldoc);

            // RCN_Dokument
            XmlElement dokument = (XmlElement)obiektGML.GetElementsByTagName(RCN_GMLConsts.RCN_Dokument)[0];

            // As in RCN_Transakcja.ToXml, the appends below target the element returned by the
            // rename.
            dokument = (XmlElement)dokument.RenameElement(RCN_GMLConsts.rcn + ":" + RCN_GMLConsts.RCN_Dokument, GMLConsts.RCN);

            // Oznaczenie dokumentu
            dokument.AppendGmlElement(RCN_GMLConsts.oznaczenieDokumentu, oznaczenieDokumentu);

            // Data sporządzenia dokumentu
            dokument.AppendGmlElement(RCN_GMLConsts.dataSporzadzeniaDokumentu, dataSporzadzeniaDokumentu?.ToXmlDate());

            // Wytowrca dokumentu
            dokument.AppendGmlElement(RCN_GMLConsts.tworcaDokumentu, tworcaDokumentu);

            return obiektGML;
        }

        #endregion
    }
}
