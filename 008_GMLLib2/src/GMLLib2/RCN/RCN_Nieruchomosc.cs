/*
 * Models the property concerned by a price-register transaction and the parcels, buildings and
 * premises it can consist of, as GML features that read themselves from XML and write themselves
 * back. Each class has a value constructor and an XmlElement constructor that scans direct child
 * elements by local name and ignores unknown ones. ToXmlElement reverses this: the base class
 * builds an element named after NazwaKlasy, each class finds it, renames it into the RCN namespace
 * and appends its fields in a fixed order. Links between objects, such as property to parcel or
 * building to address, are held as Reference or ReferenceList entries rather than direct object
 * fields. Parcels, buildings and premises also expose geometry and a short label as map features,
 * while in this file only the property reports validation entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.RCN
{
    /// <summary>
    /// Nieruchomość: the property a transaction concerns, made of parcels, buildings or premises.
    /// </summary>
    public class RCN_Nieruchomosc : RCN_ObiektReferencyjny, IEntrySource
    {
        /// <summary>
        /// Nullable because it may be missing from the XML; GetEntries reports code 710 when it is
        /// null, and ToXmlElement writes it even then.
        /// </summary>
        private RCN_RodzajNieruchomosci? rodzajNieruchomosci;
        private RCN_RodzajPrawa? rodzajPrawaDoNieruchomosci;
        /// <summary>
        /// Kept as text, not parsed as a number; a value read from XML is never null, so it is
        /// always written back.
        /// </summary>
        private string udzialWPrawieDoNieruchomosci;
        /// <summary>
        /// Area with its precision, parsed by PrecisionValue from the whole child element; omitted
        /// on output when null.
        /// </summary>
        private PrecisionValue polePowierzchniNieruchomosciGruntowej;
        private string opis;
        /// <summary>
        /// Gross price; null means absent, and ToXmlElement then writes no element.
        /// </summary>
        private double? cenaNieruchomosciBrutto;
        private double? kwotaPodatkuVAT;
        /// <summary>
        /// Owned, readonly lists created once per instance, so callers and constructors change only
        /// their contents, never the list object.
        /// </summary>
        private readonly ReferenceList<RCN_Nieruchomosc, RCN_Dzialka> dzialka = new ReferenceList<RCN_Nieruchomosc, RCN_Dzialka>();
        private readonly ReferenceList<RCN_Nieruchomosc, RCN_Budynek> budynek = new ReferenceList<RCN_Nieruchomosc, RCN_Budynek>();
        private readonly ReferenceList<RCN_Nieruchomosc, RCN_Lokal> lokal = new ReferenceList<RCN_Nieruchomosc, RCN_Lokal>();

        /// <summary>
        /// Used both as the element name the base class creates and as the tag ToXmlElement
        /// searches for, so the two always agree.
        /// </summary>
        public override string NazwaKlasy => "RCN_Nieruchomosc";

        public RCN_RodzajNieruchomosci? RodzajNieruchomosci { get => rodzajNieruchomosci; set => rodzajNieruchomosci = value; }

        public RCN_RodzajPrawa? RodzajPrawaDoNieruchomosci { get => rodzajPrawaDoNieruchomosci; set => rodzajPrawaDoNieruchomosci = value; }

        public string UdzialWPrawieDoNieruchomosci { get => udzialWPrawieDoNieruchomosci; set => udzialWPrawieDoNieruchomosci = value; }

        public PrecisionValue PolePowierzchniNieruchomosciGruntowej { get => polePowierzchniNieruchomosciGruntowej; set => polePowierzchniNieruchomosciGruntowej = value; }

        public string Opis { get => opis; set => opis = value; }

        public double? CenaNieruchomosciBrutto { get => cenaNieruchomosciBrutto; set => cenaNieruchomosciBrutto = value; }

        public double? KwotaPodatkuVAT { get => kwotaPodatkuVAT; set => kwotaPodatkuVAT = value; }

        /// <summary>
        /// Returns the live list, so additions by callers appear directly in validation and output.
        /// </summary>
        public ReferenceList<RCN_Nieruchomosc, RCN_Dzialka> Dzialka => dzialka;

        public ReferenceList<RCN_Nieruchomosc, RCN_Budynek> Budynek => budynek;

        public ReferenceList<RCN_Nieruchomosc, RCN_Lokal> Lokal => lokal;

        /// <summary>
        /// The three reference lists default to null, which leaves the owned lists empty; a given
        /// list is copied entry by entry into the owned one and is never stored itself.
        /// </summary>
        public RCN_Nieruchomosc(string gmlId, RCN_RodzajNieruchomosci? rodzajNieruchomosci, RCN_RodzajPrawa? rodzajPrawaDoNieruchomosci, string udzialWPrawieDoNieruchomosci,
            PrecisionValue polePowierzchniNieruchomosciGruntowej, string opis, double? cenaNieruchomosciBrutto, double? kwotaPodatkuVAT,
            ReferenceList<RCN_Nieruchomosc, RCN_Dzialka> dzialka = null, ReferenceList<RCN_Nieruchomosc, RCN_Budynek> budynek = null, ReferenceList<RCN_Nieruchomosc, RCN_Lokal> lokal = null)
            : base(gmlId)
        {
            this.rodzajNieruchomosci = rodzajNieruchomosci;
            this.rodzajPrawaDoNieruchomosci = rodzajPrawaDoNieruchomosci;
            this.udzialWPrawieDoNieruchomosci = udzialWPrawieDoNieruchomosci;
            this.polePowierzchniNieruchomosciGruntowej = polePowierzchniNieruchomosciGruntowej;
            this.opis = opis;
            this.cenaNieruchomosciBrutto = cenaNieruchomosciBrutto;
            this.kwotaPodatkuVAT = kwotaPodatkuVAT;
            this.dzialka.AddRangeIfNotNull(dzialka);
            this.budynek.AddRangeIfNotNull(budynek);
            this.lokal.AddRangeIfNotNull(lokal);
        }

        /// <summary>
        /// Builds the property from its GML element after the base constructor has handled the
        /// common part.
        /// </summary>
        public RCN_Nieruchomosc(XmlElement element)
            : base(element)
        {
            // With a null element every field keeps its default, nulls and empty lists. Matching
            // on LocalName accepts any namespace prefix. A repeated scalar child overwrites the
            // earlier value, while each repeated reference child appends one more entry.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "rodzajNieruchomosci":
                            // ParseEnumValue turns the element text into the enum value; the
                            // result goes into the nullable field.
                            rodzajNieruchomosci = child.ParseEnumValue<RCN_RodzajNieruchomosci>();
                            break;
                        case "rodzajPrawaDoNieruchomosci":
                            rodzajPrawaDoNieruchomosci = child.ParseEnumValue<RCN_RodzajPrawa>();
                            break;
                        case "udzialWPrawieDoNieruchomosci":
                            udzialWPrawieDoNieruchomosci = child.InnerTextOrEmpty();
                            break;
                        case "polePowierzchniNieruchomosciGruntowej":
                            polePowierzchniNieruchomosciGruntowej = new PrecisionValue(child);
                            break;
                        case "opis":
                            opis = child.InnerTextOrEmpty();
                            break;
                        case "cenaNieruchomosciBrutto":
                            cenaNieruchomosciBrutto = child.InnerTextAsDouble();
                            break;
                        case "kwotaPodatkuVAT":
                            kwotaPodatkuVAT = child.InnerTextAsDouble();
                            break;
                        case "dzialka":
                            // Each dzialka child becomes one reference built from the child
                            // element itself, so three such children give three entries.
                            dzialka.Add(new Reference<RCN_Nieruchomosc, RCN_Dzialka>(child));
                            break;
                        case "budynek":
                            budynek.Add(new Reference<RCN_Nieruchomosc, RCN_Budynek>(child));
                            break;
                        case "lokal":
                            lokal.Add(new Reference<RCN_Nieruchomosc, RCN_Lokal>(child));
                            break;
                    }
        }

        /// <summary>
        /// The kind of the property is required, and it must consist of at least one parcel,
        /// building or premises.
        /// </summary>
        public IEnumerable<ValidationError> GetEntries()
        {
            if (!rodzajNieruchomosci.HasValue)
                yield return new ValidationError(710, this, nameof(RodzajNieruchomosci), "Brak rodzaju nieruchomości.");
            // The sum is zero only when all three lists are empty, so one premises alone is enough
            // to pass.
            if (dzialka.Count + budynek.Count + lokal.Count == 0)
                yield return new ValidationError(711, this, nameof(Dzialka), "Nieruchomość bez działki, budynku i lokalu.");
        }

        /// <summary>
        /// Relies on the base element containing a child named after NazwaKlasy; the fields are
        /// appended to that child, and the outer element is returned.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xe = base.ToXmlElement(document);
            // Taken before the rename, while the element still carries the unprefixed class name
            // given by the base class.
            XmlElement obiekt = (XmlElement)xe.GetElementsByTagName(NazwaKlasy)[0];
            // The renamed node is the one returned by RenameElement, so every append below must go
            // to this new reference, not the old one.
            obiekt = (XmlElement)obiekt.RenameElement(RCN_GMLConsts.rcn + ":" + NazwaKlasy, GMLConsts.RCN);
            // Written without a HasValue check, unlike the optional fields that follow.
            obiekt.AppendGmlElement("rodzajNieruchomosci", rodzajNieruchomosci);
            if (rodzajPrawaDoNieruchomosci.HasValue)
                obiekt.AppendGmlElement("rodzajPrawaDoNieruchomosci", rodzajPrawaDoNieruchomosci);
            if (udzialWPrawieDoNieruchomosci != null)
                obiekt.AppendGmlElement("udzialWPrawieDoNieruchomosci", udzialWPrawieDoNieruchomosci);
            if (polePowierzchniNieruchomosciGruntowej != null)
                obiekt.AppendGmlElement("polePowierzchniNieruchomosciGruntowej", polePowierzchniNieruchomosciGruntowej);
            if (opis != null)
                obiekt.AppendGmlElement("opis", opis);
            if (cenaNieruchomosciBrutto.HasValue)
                obiekt.AppendGmlElement("cenaNieruchomosciBrutto", cenaNieruchomosciBrutto);
            if (kwotaPodatkuVAT.HasValue)
                obiekt.AppendGmlElement("kwotaPodatkuVAT", kwotaPodatkuVAT);
            // References come after all scalar fields, parcels first, then buildings, then
            // premises; this loop order sets their order in the output.
            foreach (Reference<RCN_Nieruchomosc, RCN_Dzialka> reference in dzialka)
                obiekt.AppendReference("dzialka", reference);
            foreach (Reference<RCN_Nieruchomosc, RCN_Budynek> reference in budynek)
                obiekt.AppendReference("budynek", reference);
            foreach (Reference<RCN_Nieruchomosc, RCN_Lokal> reference in lokal)
                obiekt.AppendReference("lokal", reference);
            return xe;
        }
    }

    /// <summary>
    /// Działka in a transaction: the parcel with its area, zoning, price and addresses.
    /// </summary>
    public class RCN_Dzialka : RCN_ObiektReferencyjny, IMapFeature
    {
        /// <summary>
        /// Parcel identifier; also the source of Label.
        /// </summary>
        private string idDzialki;
        private PrecisionValue polePowierzchniEwidencyjnej;
        private BuildingSurface geometria;
        private RCN_SposobUzytkowania? sposobUzytkowania;
        /// <summary>
        /// Repeatable: each przeznaczenieWMPZP child adds one entry and each entry is written back
        /// as its own element, so repetition and order survive a round trip.
        /// </summary>
        private readonly List<RCN_PrzeznaczenieWMPZP?> przeznaczenieWMPZP = new List<RCN_PrzeznaczenieWMPZP?>();
        private double? cenaDzialkiEwidencyjnejBrutto;
        private double? kwotaPodatkuVAT;
        private string dodatkoweInformacje;
        private readonly ReferenceList<RCN_Dzialka, RCN_Adres> adresDzialki = new ReferenceList<RCN_Dzialka, RCN_Adres>();

        public override string NazwaKlasy => "RCN_Dzialka";

        public string IdDzialki { get => idDzialki; set => idDzialki = value; }

        public PrecisionValue PolePowierzchniEwidencyjnej { get => polePowierzchniEwidencyjnej; set => polePowierzchniEwidencyjnej = value; }

        public BuildingSurface Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Map-feature view of the geometry; the setter casts to BuildingSurface, so another
        /// Geometry2 type throws InvalidCastException, while null passes.
        /// </summary>
        public Geometry2 Geometry { get => geometria; set => geometria = (BuildingSurface)value; }

        /// <summary>
        /// A new collection on each call: empty without geometry, otherwise holding just the one
        /// surface.
        /// </summary>
        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection { geometria };

        /// <summary>
        /// Last dot-separated part of the identifier, for example "a.b.123/4" gives "123/4"; an
        /// identifier without dots is returned whole, and a null one gives null.
        /// </summary>
        public string Label => idDzialki?.Split('.').Last();

        /// <summary>
        /// Parcels carry no cartographic code, so this is always null.
        /// </summary>
        public KodKarto? KodKarto => null;

        public RCN_SposobUzytkowania? SposobUzytkowania { get => sposobUzytkowania; set => sposobUzytkowania = value; }

        public List<RCN_PrzeznaczenieWMPZP?> PrzeznaczenieWMPZP => przeznaczenieWMPZP;

        public double? CenaDzialkiEwidencyjnejBrutto { get => cenaDzialkiEwidencyjnejBrutto; set => cenaDzialkiEwidencyjnejBrutto = value; }

        public double? KwotaPodatkuVAT { get => kwotaPodatkuVAT; set => kwotaPodatkuVAT = value; }

        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        public ReferenceList<RCN_Dzialka, RCN_Adres> AdresDzialki => adresDzialki;

        /// <summary>
        /// Only the price and the fields before it are required arguments; the purpose list and
        /// addresses are copied into the owned lists and null leaves them empty.
        /// </summary>
        public RCN_Dzialka(string gmlId, string idDzialki, PrecisionValue polePowierzchniEwidencyjnej, BuildingSurface geometria, RCN_SposobUzytkowania? sposobUzytkowania, List<RCN_PrzeznaczenieWMPZP?> przeznaczenieWMPZP,
            double? cenaDzialkiEwidencyjnejBrutto, double? kwotaPodatkuVAT = null, string dodatkoweInformacje = null, ReferenceList<RCN_Dzialka, RCN_Adres> adresDzialki = null)
            : base(gmlId)
        {
            this.idDzialki = idDzialki;
            this.polePowierzchniEwidencyjnej = polePowierzchniEwidencyjnej;
            this.geometria = geometria;
            this.sposobUzytkowania = sposobUzytkowania;
            this.przeznaczenieWMPZP.AddRangeIfNotNull(przeznaczenieWMPZP);
            this.cenaDzialkiEwidencyjnejBrutto = cenaDzialkiEwidencyjnejBrutto;
            this.kwotaPodatkuVAT = kwotaPodatkuVAT;
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.adresDzialki.AddRangeIfNotNull(adresDzialki);
        }

        public RCN_Dzialka(XmlElement element)
            : base(element)
        {
            // Same scan rules as the property: local names only, unknown children ignored, scalars
            // overwritten, list entries appended.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "idDzialki":
                            idDzialki = child.InnerTextOrEmpty();
                            break;
                        case "polePowierzchniEwidencyjnej":
                            polePowierzchniEwidencyjnej = new PrecisionValue(child);
                            break;
                        case "geometria":
                            // The geometry is the first child node of geometria; if that node is
                            // not an element, such as whitespace text, the cast gives null and
                            // null is passed on.
                            geometria = BuildingSurface.FromXmlElement(child.FirstChild as XmlElement);
                            break;
                        case "sposobUzytkowania":
                            sposobUzytkowania = child.ParseEnumValue<RCN_SposobUzytkowania>();
                            break;
                        case "przeznaczenieWMPZP":
                            // Appended, not assigned, so each repeated child adds a purpose.
                            przeznaczenieWMPZP.Add(child.ParseEnumValue<RCN_PrzeznaczenieWMPZP>());
                            break;
                        case "cenaDzialkiEwidencyjnejBrutto":
                            cenaDzialkiEwidencyjnejBrutto = child.InnerTextAsDouble();
                            break;
                        case "kwotaPodatkuVAT":
                            kwotaPodatkuVAT = child.InnerTextAsDouble();
                            break;
                        case "dodatkoweInformacje":
                            dodatkoweInformacje = child.InnerTextOrEmpty();
                            break;
                        case "adresDzialki":
                            adresDzialki.Add(new Reference<RCN_Dzialka, RCN_Adres>(child));
                            break;
                    }
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xe = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)xe.GetElementsByTagName(NazwaKlasy)[0];
            obiekt = (XmlElement)obiekt.RenameElement(RCN_GMLConsts.rcn + ":" + NazwaKlasy, GMLConsts.RCN);
            // The identifier is written unconditionally; the fields after it are written only when
            // set.
            obiekt.AppendGmlElement("idDzialki", idDzialki);
            if (polePowierzchniEwidencyjnej != null)
                obiekt.AppendGmlElement("polePowierzchniEwidencyjnej", polePowierzchniEwidencyjnej);
            if (geometria != null)
                obiekt.AppendGmlElement("geometria", geometria);
            if (sposobUzytkowania.HasValue)
                obiekt.AppendGmlElement("sposobUzytkowania", sposobUzytkowania);
            // Every entry is written, including null ones, one element per entry.
            foreach (RCN_PrzeznaczenieWMPZP? przeznaczenie in przeznaczenieWMPZP)
                obiekt.AppendGmlElement("przeznaczenieWMPZP", przeznaczenie);
            if (cenaDzialkiEwidencyjnejBrutto.HasValue)
                obiekt.AppendGmlElement("cenaDzialkiEwidencyjnejBrutto", cenaDzialkiEwidencyjnejBrutto);
            if (kwotaPodatkuVAT.HasValue)
                obiekt.AppendGmlElement("kwotaPodatkuVAT", kwotaPodatkuVAT);
            if (dodatkoweInformacje != null)
                obiekt.AppendGmlElement("dodatkoweInformacje", dodatkoweInformacje);
            // Address references go last, after all scalar fields.
            foreach (Reference<RCN_Dzialka, RCN_Adres> reference in adresDzialki)
                obiekt.AppendReference("adresDzialki", reference);
            return xe;
        }
    }

    /// <summary>
    /// Budynek in a transaction: the building with its kind, usable area, price and addresses.
    /// </summary>
    public class RCN_Budynek : RCN_ObiektReferencyjny, IMapFeature
    {
        /// <summary>
        /// Building identifier; also the source of Label.
        /// </summary>
        private string idBudynku;
        private RCN_RodzajBudynku? rodzajBudynku;
        private BuildingSurface geometria;
        private PrecisionValue powierzchniaUzytkowaBudynku;
        private double? cenaBudynkuBrutto;
        private double? kwotaPodatkuVAT;
        private string dodatkoweInformacje;
        private readonly ReferenceList<RCN_Budynek, RCN_Adres> adresBudynku = new ReferenceList<RCN_Budynek, RCN_Adres>();

        public override string NazwaKlasy => "RCN_Budynek";

        public string IdBudynku { get => idBudynku; set => idBudynku = value; }

        public RCN_RodzajBudynku? RodzajBudynku { get => rodzajBudynku; set => rodzajBudynku = value; }

        public BuildingSurface Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Setter casts to BuildingSurface, so assigning any other Geometry2 type throws.
        /// </summary>
        public Geometry2 Geometry { get => geometria; set => geometria = (BuildingSurface)value; }

        /// <summary>
        /// Empty collection without geometry, otherwise one holding the surface.
        /// </summary>
        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection { geometria };

        /// <summary>
        /// Last dot-separated segment of the identifier, or null when there is none.
        /// </summary>
        public string Label => idBudynku?.Split('.').Last();

        public KodKarto? KodKarto => null;

        public PrecisionValue PowierzchniaUzytkowaBudynku { get => powierzchniaUzytkowaBudynku; set => powierzchniaUzytkowaBudynku = value; }

        public double? CenaBudynkuBrutto { get => cenaBudynkuBrutto; set => cenaBudynkuBrutto = value; }

        public double? KwotaPodatkuVAT { get => kwotaPodatkuVAT; set => kwotaPodatkuVAT = value; }

        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        public ReferenceList<RCN_Budynek, RCN_Adres> AdresBudynku => adresBudynku;

        /// <summary>
        /// Addresses are copied into the owned list; null leaves it empty.
        /// </summary>
        public RCN_Budynek(string gmlId, string idBudynku, RCN_RodzajBudynku? rodzajBudynku, BuildingSurface geometria, PrecisionValue powierzchniaUzytkowaBudynku, double? cenaBudynkuBrutto,
            double? kwotaPodatkuVAT = null, string dodatkoweInformacje = null, ReferenceList<RCN_Budynek, RCN_Adres> adresBudynku = null)
            : base(gmlId)
        {
            this.idBudynku = idBudynku;
            this.rodzajBudynku = rodzajBudynku;
            this.geometria = geometria;
            this.powierzchniaUzytkowaBudynku = powierzchniaUzytkowaBudynku;
            this.cenaBudynkuBrutto = cenaBudynkuBrutto;
            this.kwotaPodatkuVAT = kwotaPodatkuVAT;
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.adresBudynku.AddRangeIfNotNull(adresBudynku);
        }

        public RCN_Budynek(XmlElement element)
            : base(element)
        {
            // A null element leaves all fields unset; repeated adresBudynku children each add a
            // reference.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "idBudynku":
                            idBudynku = child.InnerTextOrEmpty();
                            break;
                        case "rodzajBudynku":
                            rodzajBudynku = child.ParseEnumValue<RCN_RodzajBudynku>();
                            break;
                        case "geometria":
                            // Geometry comes from the first child node of geometria, read the same
                            // way as for parcels.
                            geometria = BuildingSurface.FromXmlElement(child.FirstChild as XmlElement);
                            break;
                        case "powierzchniaUzytkowaBudynku":
                            powierzchniaUzytkowaBudynku = new PrecisionValue(child);
                            break;
                        case "cenaBudynkuBrutto":
                            cenaBudynkuBrutto = child.InnerTextAsDouble();
                            break;
                        case "kwotaPodatkuVAT":
                            kwotaPodatkuVAT = child.InnerTextAsDouble();
                            break;
                        case "dodatkoweInformacje":
                            dodatkoweInformacje = child.InnerTextOrEmpty();
                            break;
                        case "adresBudynku":
                            adresBudynku.Add(new Reference<RCN_Budynek, RCN_Adres>(child));
                            break;
                    }
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xe = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)xe.GetElementsByTagName(NazwaKlasy)[0];
            obiekt = (XmlElement)obiekt.RenameElement(RCN_GMLConsts.rcn + ":" + NazwaKlasy, GMLConsts.RCN);
            // Identifier and building kind are both appended without a null check.
            obiekt.AppendGmlElement("idBudynku", idBudynku);
            obiekt.AppendGmlElement("rodzajBudynku", rodzajBudynku);
            if (geometria != null)
                obiekt.AppendGmlElement("geometria", geometria);
            if (powierzchniaUzytkowaBudynku != null)
                obiekt.AppendGmlElement("powierzchniaUzytkowaBudynku", powierzchniaUzytkowaBudynku);
            if (cenaBudynkuBrutto.HasValue)
                obiekt.AppendGmlElement("cenaBudynkuBrutto", cenaBudynkuBrutto);
            if (kwotaPodatkuVAT.HasValue)
                obiekt.AppendGmlElement("kwotaPodatkuVAT", kwotaPodatkuVAT);
            if (dodatkoweInformacje != null)
                obiekt.AppendGmlElement("dodatkoweInformacje", dodatkoweInformacje);
            // Addresses are written last, one element per reference.
            foreach (Reference<RCN_Budynek, RCN_Adres> reference in adresBudynku)
                obiekt.AppendReference("adresBudynku", reference);
            return xe;
        }
    }

    /// <summary>
    /// Lokal in a transaction: the premises with its function, areas, rooms, floor and price.
    /// </summary>
    public class RCN_Lokal : RCN_ObiektReferencyjny, IMapFeature
    {
        private string idLokalu;
        private RCN_FunkcjaLokalu? funkcjaLokalu;
        private PrecisionValue powUzytkowaLokalu;
        private PrecisionValue powUzytkowaPomieszczenPrzynal;
        /// <summary>
        /// Counts parsed with InnerTextAsInt; omitted on output when null.
        /// </summary>
        private int? liczbaIzb;
        private int? nrKondygnacji;
        /// <summary>
        /// Point is the Temporal type aliased at the top, not a geometry library point.
        /// </summary>
        private Point georeferencja;
        private double? cenaLokaluBrutto;
        private double? kwotaPodatkuVAT;
        private string dodatkoweInformacje;
        /// <summary>
        /// A single address reference, unlike the lists used by parcels and buildings.
        /// </summary>
        private Reference<RCN_Lokal, RCN_Adres> adresBudynkuZLokalem;

        public override string NazwaKlasy => "RCN_Lokal";

        public string IdLokalu { get => idLokalu; set => idLokalu = value; }

        public RCN_FunkcjaLokalu? FunkcjaLokalu { get => funkcjaLokalu; set => funkcjaLokalu = value; }

        public PrecisionValue PowUzytkowaLokalu { get => powUzytkowaLokalu; set => powUzytkowaLokalu = value; }

        public PrecisionValue PowUzytkowaPomieszczenPrzynal { get => powUzytkowaPomieszczenPrzynal; set => powUzytkowaPomieszczenPrzynal = value; }

        public int? LiczbaIzb { get => liczbaIzb; set => liczbaIzb = value; }

        public int? NrKondygnacji { get => nrKondygnacji; set => nrKondygnacji = value; }

        /// <summary>
        /// A point locating the premises.
        /// </summary>
        public Point Georeferencja { get => georeferencja; set => georeferencja = value; }

        /// <summary>
        /// Map-feature view of the point; the setter casts to Point, so any other Geometry2 type
        /// throws.
        /// </summary>
        public Geometry2 Geometry { get => georeferencja; set => georeferencja = (Point)value; }

        /// <summary>
        /// Empty collection without a point, otherwise one holding the point.
        /// </summary>
        public GeometryCollection GeometryCollection => georeferencja == null ? new GeometryCollection() : new GeometryCollection { georeferencja };

        public string Label => idLokalu?.Split('.').Last();

        public KodKarto? KodKarto => null;

        public double? CenaLokaluBrutto { get => cenaLokaluBrutto; set => cenaLokaluBrutto = value; }

        public double? KwotaPodatkuVAT { get => kwotaPodatkuVAT; set => kwotaPodatkuVAT = value; }

        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        /// <summary>
        /// Before storing the new value the setter calls Detach on the old reference, if any; the
        /// constructors assign the field directly and skip this step.
        /// </summary>
        public Reference<RCN_Lokal, RCN_Adres> AdresBudynkuZLokalem { get => adresBudynkuZLokalem; set { adresBudynkuZLokalem?.Detach(); adresBudynkuZLokalem = value; } }

        /// <summary>
        /// The address reference is stored as given, not copied.
        /// </summary>
        public RCN_Lokal(string gmlId, string idLokalu, RCN_FunkcjaLokalu? funkcjaLokalu, PrecisionValue powUzytkowaLokalu, PrecisionValue powUzytkowaPomieszczenPrzynal, int? liczbaIzb, int? nrKondygnacji,
            Point georeferencja, double? cenaLokaluBrutto, double? kwotaPodatkuVAT = null, string dodatkoweInformacje = null, Reference<RCN_Lokal, RCN_Adres> adresBudynkuZLokalem = null)
            : base(gmlId)
        {
            this.idLokalu = idLokalu;
            this.funkcjaLokalu = funkcjaLokalu;
            this.powUzytkowaLokalu = powUzytkowaLokalu;
            this.powUzytkowaPomieszczenPrzynal = powUzytkowaPomieszczenPrzynal;
            this.liczbaIzb = liczbaIzb;
            this.nrKondygnacji = nrKondygnacji;
            this.georeferencja = georeferencja;
            this.cenaLokaluBrutto = cenaLokaluBrutto;
            this.kwotaPodatkuVAT = kwotaPodatkuVAT;
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.adresBudynkuZLokalem = adresBudynkuZLokalem;
        }

        public RCN_Lokal(XmlElement element)
            : base(element)
        {
            // Scans direct child elements by local name; a null element leaves every field unset.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "idLokalu":
                            idLokalu = child.InnerTextOrEmpty();
                            break;
                        case "funkcjaLokalu":
                            funkcjaLokalu = child.ParseEnumValue<RCN_FunkcjaLokalu>();
                            break;
                        case "powUzytkowaLokalu":
                            powUzytkowaLokalu = new PrecisionValue(child);
                            break;
                        case "powUzytkowaPomieszczenPrzynal":
                            powUzytkowaPomieszczenPrzynal = new PrecisionValue(child);
                            break;
                        case "liczbaIzb":
                            // Room count and floor number are parsed as integers into the nullable
                            // fields.
                            liczbaIzb = child.InnerTextAsInt();
                            break;
                        case "nrKondygnacji":
                            nrKondygnacji = child.InnerTextAsInt();
                            break;
                        case "georeferencja":
                            // The point is built from the first child node of georeferencja, which
                            // must be the point element itself.
                            georeferencja = new Point(child.FirstChild as XmlElement);
                            break;
                        case "cenaLokaluBrutto":
                            cenaLokaluBrutto = child.InnerTextAsDouble();
                            break;
                        case "kwotaPodatkuVAT":
                            kwotaPodatkuVAT = child.InnerTextAsDouble();
                            break;
                        case "dodatkoweInformacje":
                            dodatkoweInformacje = child.InnerTextOrEmpty();
                            break;
                        case "adresBudynkuZLokalem":
                            // A later adresBudynkuZLokalem child replaces an earlier one; being a
                            // field assignment, it does not call Detach.
                            adresBudynkuZLokalem = new Reference<RCN_Lokal, RCN_Adres>(child);
                            break;
                    }
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xe = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)xe.GetElementsByTagName(NazwaKlasy)[0];
            obiekt = (XmlElement)obiekt.RenameElement(RCN_GMLConsts.rcn + ":" + NazwaKlasy, GMLConsts.RCN);
            // Identifier and function are appended unconditionally; everything after them is
            // optional.
            obiekt.AppendGmlElement("idLokalu", idLokalu);
            obiekt.AppendGmlElement("funkcjaLokalu", funkcjaLokalu);
            if (powUzytkowaLokalu != null)
                obiekt.AppendGmlElement("powUzytkowaLokalu", powUzytkowaLokalu);
            if (powUzytkowaPomieszczenPrzynal != null)
                obiekt.AppendGmlElement("powUzytkowaPomieszczenPrzynal", powUzytkowaPomieszczenPrzynal);
            if (liczbaIzb.HasValue)
                obiekt.AppendGmlElement("liczbaIzb", liczbaIzb);
            if (nrKondygnacji.HasValue)
                obiekt.AppendGmlElement("nrKondygnacji", nrKondygnacji);
            if (georeferencja != null)
                obiekt.AppendGmlElement("georeferencja", georeferencja);
            if (cenaLokaluBrutto.HasValue)
                obiekt.AppendGmlElement("cenaLokaluBrutto", cenaLokaluBrutto);
            if (kwotaPodatkuVAT.HasValue)
                obiekt.AppendGmlElement("kwotaPodatkuVAT", kwotaPodatkuVAT);
            if (dodatkoweInformacje != null)
                obiekt.AppendGmlElement("dodatkoweInformacje", dodatkoweInformacje);
            // The single address reference is written last, and only when one is set.
            if (adresBudynkuZLokalem != null)
                obiekt.AppendReference("adresBudynkuZLokalem", adresBudynkuZLokalem);
            return xe;
        }
    }
}
