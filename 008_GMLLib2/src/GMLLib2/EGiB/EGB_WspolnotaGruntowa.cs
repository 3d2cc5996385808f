/*
 * Models an EGB_Podmiot subtype with a name, a status, a single SpolkaZarzadajaca reference and
 * three reference lists for institutions, marriages and natural persons. Objects are built from
 * explicit values or from the direct children of a GML element, and serialized by appending to the
 * inner node of the base class output. The three lists are created at field initialization, so
 * both constructors and ToXmlElement can use them without null checks. GetEntries adds one rule on
 * top of the base entries: the status must equal EGB_StatusPodmiotuEwid.wspolnotaGruntowa.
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
    /// Adds a name, a status and entitled-party references to the data inherited from EGB_Podmiot.
    /// </summary>
    public class EGB_WspolnotaGruntowa : EGB_Podmiot, IEntrySource
    {

        /// <summary>
        /// The class name comes from the string table and overrides the one the base class reports.
        /// </summary>
        public override string NazwaKlasy => StringTable.GetCachedText432();
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        public EGB_StatusPodmiotuEwid? Status
        {
            get { return status; }
            set { status = value; }
        }

        public Reference<EGB_WspolnotaGruntowa, EGB_Instytucja> SpolkaZarzadajaca
        {
            get { return spolkaZarzadajaca; }
            set
            {
                // The previous reference is detached before the new one is stored; when none was
                // set, the null-conditional call skips it.
                spolkaZarzadajaca?.Detach();
                spolkaZarzadajaca = value;
            }
        }
        public ReferenceList<EGB_WspolnotaGruntowa, EGB_Instytucja> PodmiotUprawniony
        {
            get { return podmiotUprawniony; }
            set
            {
               // The assigned list replaces the initialized one as a whole. The XML constructor
               // calls Add on it and ToXmlElement reads its Count directly.
               podmiotUprawniony = value;
            }
        }

        public ReferenceList<EGB_WspolnotaGruntowa, EGB_Malzenstwo> MalzenstwoUprawnione
        {
            get { return malzenstwoUprawnione; }
            set
            {
                malzenstwoUprawnione = value;
            }
        }

        public ReferenceList<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna> OsobaFizycznaUprawniona
        {
            get { return osobaFizycznaUprawniona; }
            set
            {
                osobaFizycznaUprawniona = value;
            }
        }

        private string nazwa;
        private EGB_StatusPodmiotuEwid? status;
        private Reference<EGB_WspolnotaGruntowa, EGB_Instytucja> spolkaZarzadajaca;
        /// <summary>
        /// The lists start empty, so reading XML can append to them and serializing can count them
        /// immediately.
        /// </summary>
        private ReferenceList<EGB_WspolnotaGruntowa, EGB_Instytucja> podmiotUprawniony = new ReferenceList<EGB_WspolnotaGruntowa, EGB_Instytucja>();
        private ReferenceList<EGB_WspolnotaGruntowa, EGB_Malzenstwo> malzenstwoUprawnione = new ReferenceList<EGB_WspolnotaGruntowa, EGB_Malzenstwo>();
        private ReferenceList<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna> osobaFizycznaUprawniona = new ReferenceList<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna>();

        /// <summary>
        /// The references are copied into the existing lists through AddRangeIfNotNull, so a null
        /// argument simply leaves the matching list empty. The status is required and positional;
        /// the name defaults to null.
        /// </summary>
        public EGB_WspolnotaGruntowa(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? poczatekWersjiObiektu, DateTime? poczatekWersjiObiektu_NOT_NULL, EGB_StatusPodmiotuEwid? status, string nazwa = null, DateTime? koniecWersjiObiektu = null, DateTime? koniecWersjiObiektu_NOT_NULL = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> izbaPrzyjetychDokumentow1 = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> izbaPrzyjetychDokumentow2 = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> punktZmianWersjiObiektu_Poczatek = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> punktZmianWersjiObiektu_Koniec = null, Reference<EGB_WspolnotaGruntowa, EGB_Instytucja> spolkaZarzadajaca = null, ReferenceList<EGB_WspolnotaGruntowa, EGB_Instytucja> podmiotUprawniony = null, ReferenceList<EGB_WspolnotaGruntowa, EGB_Malzenstwo> malzenstwoUprawnione = null, ReferenceList<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna> osobaFizycznaUprawniona = null) : base(identyfikatorIIP, poczatekWersjiObiektu, poczatekWersjiObiektu_NOT_NULL, koniecWersjiObiektu, koniecWersjiObiektu_NOT_NULL, izbaPrzyjetychDokumentow1, izbaPrzyjetychDokumentow2, punktZmianWersjiObiektu_Poczatek, punktZmianWersjiObiektu_Koniec)
        {
            this.nazwa = nazwa;
            this.status = status;
            this.spolkaZarzadajaca = spolkaZarzadajaca;
            GmlXmlExtensions.AddRangeIfNotNull(this.podmiotUprawniony, podmiotUprawniony);
            GmlXmlExtensions.AddRangeIfNotNull(this.malzenstwoUprawnione, malzenstwoUprawnione);
            GmlXmlExtensions.AddRangeIfNotNull(this.osobaFizycznaUprawniona, osobaFizycznaUprawniona);
        }

        /// <summary>
        /// After the base constructor, only direct child elements are examined. A repeated
        /// single-valued element overwrites the earlier one, while list elements accumulate one
        /// reference each.
        /// </summary>
        public EGB_WspolnotaGruntowa(XmlElement wezelWyjsciowy) : base(wezelWyjsciowy)
        {
            if (wezelWyjsciowy != null)
            {
                foreach (XmlElement zlozowyWezelPotomny in wezelWyjsciowy.ChildNodes.OfType<XmlElement>())
                {
                    switch (zlozowyWezelPotomny.LocalName)
                    {
                        case var value when value == StringTable.CachedText1143():
                            // InnerTextOrEmpty is used here, so a present but empty element yields
                            // a non-null name.
                            Nazwa = GmlXmlExtensions.InnerTextOrEmpty(zlozowyWezelPotomny);
                            break;
                        case var value when value == StringTable.CachedText856():
                            Status = GmlXmlExtensions.ParseEnumValue<EGB_StatusPodmiotuEwid>(zlozowyWezelPotomny);
                            break;
                        case var value when value == StringTable.CachedText1144():
                            // Goes through the setter, so a reference parsed earlier from a
                            // repeated element is detached before being replaced.
                            SpolkaZarzadajaca = new Reference<EGB_WspolnotaGruntowa, EGB_Instytucja>(zlozowyWezelPotomny);
                            break;
                        case var value when value == StringTable.CachedText1145():
                            PodmiotUprawniony.Add(new Reference<EGB_WspolnotaGruntowa, EGB_Instytucja>(zlozowyWezelPotomny));
                            break;
                        case var value when value == StringTable.CachedText1146():
                            MalzenstwoUprawnione.Add(new Reference<EGB_WspolnotaGruntowa, EGB_Malzenstwo>(zlozowyWezelPotomny));
                            break;
                        // Two different element names feed the same natural-person list.
                        case var value when value == StringTable.CachedText1147():
                        case var value2 when value2 == StringTable.CachedText1148():
                            OsobaFizycznaUprawniona.Add(new Reference<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna>(zlozowyWezelPotomny));
                            break;

                    }
                }
            }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            foreach (var item in base.GetEntries())
                yield return item.WithSource(this);
            // Status is nullable, so a missing status also differs from wspolnotaGruntowa and is
            // reported. For a null status, the error carries code 130 and a null value text.
            if (status != EGB_StatusPodmiotuEwid.wspolnotaGruntowa)
                yield return new ValidationError(130, this, StringTable.CachedText856(), status?.ToString());
        }

        public override XmlElement ToXmlElement(XmlDocument xmlDocument)
        {
            XmlElement wezelWyjsciowy = base.ToXmlElement(xmlDocument);
            // Takes the first descendant with this tag name; it is the node that receives all the
            // fields below.
            XmlElement wezelObiektuGeoprzestrzennego = (XmlElement)wezelWyjsciowy.GetElementsByTagName(StringTable.CachedText895())[0];
            wezelObiektuGeoprzestrzennego = (XmlElement)GmlXmlExtensions.RenameElement(wezelObiektuGeoprzestrzennego, StringTable.CachedText1149(), StringTable.GetCachedText029());
            // The name is written only when set, while the status is passed even when null.
            if (nazwa != null)
                GmlXmlExtensions.AppendGmlElement(wezelObiektuGeoprzestrzennego, StringTable.CachedText1150(), nazwa);
            GmlXmlExtensions.AppendGmlElement(wezelObiektuGeoprzestrzennego, StringTable.CachedText1151(), status);
            if (spolkaZarzadajaca != null)
                GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego, StringTable.CachedText1152(), spolkaZarzadajaca);
            // Each reference in a list becomes its own element under the same name, so three
            // institutions produce three sibling elements.
            if (podmiotUprawniony.Count > 0)
            {
                foreach (Reference<EGB_WspolnotaGruntowa, EGB_Instytucja> item in podmiotUprawniony)
                    GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego, StringTable.CachedText1153(), item);
            }
            if (malzenstwoUprawnione.Count > 0)
            {
                foreach (Reference<EGB_WspolnotaGruntowa, EGB_Malzenstwo> item in malzenstwoUprawnione)
                    GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego, StringTable.CachedText1154(), item);
            }
            if (osobaFizycznaUprawniona.Count > 0)
            {
                foreach (Reference<EGB_WspolnotaGruntowa, EGB_OsobaFizyczna> item in osobaFizycznaUprawniona)
                    GmlXmlExtensions.AppendReference(wezelObiektuGeoprzestrzennego, StringTable.CachedText1155(), item);
            }
            // The outer element built by the base class is returned, with the inner node extended
            // in place.
            return wezelWyjsciowy;
        }
    }
}
