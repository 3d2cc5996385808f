/*
 * Reads a building from a GML element, checks it against catalogue rules 50000 to 50007, and
 * writes it back as an EGB_Budynek element. The constructor matches child elements by local name.
 * Scalar values and areas are parsed into fields, repeatable values accumulate in lists, and links
 * to addresses, parcels and the register unit are kept only as relations. CheckConstraints runs
 * the base, geometry, area and relation checks before this type's own rules. ToXml appends to the
 * renamed base element, writing relation links in migrate mode and links of the object fields
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB.Adres;
using GMLLib.EGiB.PrawaDoNieruchomosci;
using GMLLib.GML.Geometry;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Budynek. Reading from GML fills only the *_relation fields; Manager resolves them into the
    /// object fields, which ToXml writes outside migrate mode.
    /// </summary>
    public class EGB_Budynek : EGiB.OgolnyObiekt.EGB_OgolnyObiekt, IGeom
    {
        #region Private Fields

        /// <summary>
        /// Its text after the last dot is Label: 1.2.5 gives 5, a value with no dot gives itself,
        /// and null gives null.
        /// </summary>
        private string idBudynku;
        private GM_Surface geometria;
        private EGB_RodzajWgKST? rodzajWgKST;
        private int? liczbaKondygnacjiNadziemnych;
        private int? liczbaKondygnacjiPodziemnych;
        private Area powZabudowy;
        private Area lacznaPowUzytkowaLokaliWyodrebnionych;
        private Area lacznaPowUzytkLokaliNiewyodrebnionych;
        private Area powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali;
        /// <summary>
        /// All list fields start empty and their setters replace null with a new list, so the loops
        /// in CheckConstraints and ToXml never meet a null list.
        /// </summary>
        private List<string> numerKW = new List<string>();
        private List<string> numerElektronicznejKW = new List<string>();
        private string dodatkoweInformacje;

        /// <summary>
        /// Address and parcel links are held twice: objects in one list and the relations read from
        /// GML in the parallel _relation list. Nothing in this class copies between the two.
        /// </summary>
        private List<EGB_Adres> adresBudynku = new List<EGB_Adres>();
        private List<Relation> adresBudynku_relation = new List<Relation>();
        private List<EGB_DzialkaEwidencyjna> dzialkaZabudowanaBudynkiem = new List<EGB_DzialkaEwidencyjna>();
        private List<Relation> dzialkaZabudowanaBudynkiem_relation = new List<Relation>();
        private EGB_JednostkaRejestrowaBudynkow jRdlaBudynku;
        private Relation jRdlaBudynku_relation;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Built anew on each call, holding the one surface, or empty when there is no geometry.
        /// Changes to the returned collection are not kept.
        /// </summary>
        public GeometryCollection Geom => geometria != null ? new GeometryCollection { geometria } : new GeometryCollection();

        /// <summary>
        /// The building number, the part of idBudynku after the last dot.
        /// </summary>
        public new string Label => idBudynku?.Split('.').Last();

        public string IdBudynku { get => idBudynku; set => idBudynku = value; }
        public GM_Surface Geometria { get => geometria; set => geometria = value; }
        public EGB_RodzajWgKST? RodzajWgKST { get => rodzajWgKST; set => rodzajWgKST = value; }
        public int? LiczbaKondygnacjiNadziemnych { get => liczbaKondygnacjiNadziemnych; set => liczbaKondygnacjiNadziemnych = value; }
        public int? LiczbaKondygnacjiPodziemnych { get => liczbaKondygnacjiPodziemnych; set => liczbaKondygnacjiPodziemnych = value; }
        public Area PowZabudowy { get => powZabudowy; set => powZabudowy = value; }
        public Area LacznaPowUzytkowaLokaliWyodrebnionych { get => lacznaPowUzytkowaLokaliWyodrebnionych; set => lacznaPowUzytkowaLokaliWyodrebnionych = value; }
        public Area LacznaPowUzytkLokaliNiewyodrebnionych { get => lacznaPowUzytkLokaliNiewyodrebnionych; set => lacznaPowUzytkLokaliNiewyodrebnionych = value; }
        public Area PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali { get => powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali; set => powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali = value; }
        public List<string> NumerKW { get => numerKW; set => numerKW = value ?? new List<string>(); }
        public List<string> NumerElektronicznejKW { get => numerElektronicznejKW; set => numerElektronicznejKW = value ?? new List<string>(); }
        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        public List<EGB_Adres> AdresBudynku { get => adresBudynku; set => adresBudynku = value ?? new List<EGB_Adres>(); }
        public List<Relation> AdresBudynku_relation { get => adresBudynku_relation; set => adresBudynku_relation = value ?? new List<Relation>(); }
        public List<EGB_DzialkaEwidencyjna> DzialkaZabudowanaBudynkiem { get => dzialkaZabudowanaBudynkiem; set => dzialkaZabudowanaBudynkiem = value ?? new List<EGB_DzialkaEwidencyjna>(); }
        public List<Relation> DzialkaZabudowanaBudynkiem_relation { get => dzialkaZabudowanaBudynkiem_relation; set => dzialkaZabudowanaBudynkiem_relation = value ?? new List<Relation>(); }
        public EGB_JednostkaRejestrowaBudynkow JRdlaBudynku { get => jRdlaBudynku; set => jRdlaBudynku = value; }
        public Relation JRdlaBudynku_relation { get => jRdlaBudynku_relation; set => jRdlaBudynku_relation = value; }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// nilReason is one local passed by reference to every read, so a value left by one read
        /// reaches the next.
        /// </summary>
        public EGB_Budynek(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;

            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        break;
                    case "idBudynku": idBudynku = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "geometria":
                        // Every element child of geometria is parsed, and each result overwrites
                        // the last, so with several children only the final surface is kept.
                        foreach (var geomXml in item.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(geomXml, ref nilReason, ref bledy, true, true, false);
                        break;
                    case "rodzajWgKST": rodzajWgKST = (EGB_RodzajWgKST?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    // Negative floor counts are reported later by CheckConstraints with 50005.
                    case "liczbaKondygnacjiNadziemnych": liczbaKondygnacjiNadziemnych = item.GetIntFromXml(ref nilReason, ref bledy); break;
                    case "liczbaKondygnacjiPodziemnych": liczbaKondygnacjiPodziemnych = item.GetIntFromXml(ref nilReason, ref bledy); break;
                    case "powZabudowy": powZabudowy = new Area(item, ref nilReason, ref bledy); break;
                    case "lacznaPowUzytkowaLokaliWyodrebnionych": lacznaPowUzytkowaLokaliWyodrebnionych = new Area(item, ref nilReason, ref bledy); break;
                    case "lacznaPowUzytkLokaliNiewyodrebnionych": lacznaPowUzytkLokaliNiewyodrebnionych = new Area(item, ref nilReason, ref bledy); break;
                    case "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali": powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali = new Area(item, ref nilReason, ref bledy); break;
                    // Repeated numerKW and numerElektronicznejKW elements accumulate in document
                    // order instead of overwriting each other.
                    case "numerKW": numerKW.AddIfNotNull(item.GetStringFromXml(ref nilReason, ref bledy)); break;
                    case "numerElektronicznejKW": numerElektronicznejKW.AddIfNotNull(item.GetStringFromXml(ref nilReason, ref bledy)); break;
                    case "dodatkoweInformacje": dodatkoweInformacje = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    // Each adresBudynku or dzialkaZabudowanaBudynkiem element adds a relation.
                    // JRdlaBudynku is single, so a later one replaces an earlier one.
                    case "adresBudynku": adresBudynku_relation.Add(new Relation(item, ref bledy)); break;
                    case "dzialkaZabudowanaBudynkiem": dzialkaZabudowanaBudynkiem_relation.Add(new Relation(item, ref bledy)); break;
                    case "JRdlaBudynku": jRdlaBudynku_relation = new Relation(item, ref bledy); break;
                    default:
                        // Unmatched local names, including case variants of known ones, add
                        // catalogue error 50007 with the element's prefixed name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50007), this, nameof(EGB_Budynek), item.Name)); break;
                }
            }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// The local bledy hides the base field, so reading errors are not merged here. Nested
        /// checks come first, then this type's rules. The xml flag decides which parcel list must
        /// be non-empty: the relations when true, the parcel objects otherwise.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            // Each of the four areas is checked only when it was read or set.
            foreach (var area in new[] { powZabudowy, lacznaPowUzytkowaLokaliWyodrebnionych, lacznaPowUzytkLokaliNiewyodrebnionych, powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali })
                if (area != null) bledy.AddRange(area.CheckConstraints(xml));
            // Every address and parcel relation is checked, addresses first; JRdlaBudynku follows
            // when present.
            foreach (var relation in adresBudynku_relation.Concat(dzialkaZabudowanaBudynkiem_relation))
                bledy.AddRange(relation.CheckConstraints(xml));
            if (jRdlaBudynku_relation != null) bledy.AddRange(jRdlaBudynku_relation.CheckConstraints(xml));

            // Missing geometry gives 50000. A null idBudynku gives 50001 and an empty one gives
            // 50006, never both.
            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50000), this, nameof(geometria), ""));
            if (idBudynku == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50001), this, nameof(idBudynku), ""));
            if (idBudynku != null && idBudynku == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50006), this, nameof(idBudynku), ""));
            // The KST type and the above-ground floor count are required; the below-ground count
            // may be absent.
            if (!rodzajWgKST.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50002), this, nameof(rodzajWgKST), ""));
            if (!liczbaKondygnacjiNadziemnych.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50003), this, nameof(liczbaKondygnacjiNadziemnych), ""));
            // A building stands on at least one parcel.
            if (xml ? dzialkaZabudowanaBudynkiem_relation.Count == 0 : dzialkaZabudowanaBudynkiem.Count == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50004), this, nameof(dzialkaZabudowanaBudynkiem), ""));
            // Comparisons with a null count are false, so absent counts pass. With -1 floors above
            // ground and none given below, 50005 carries the text -1/.
            if (liczbaKondygnacjiPodziemnych < 0 || liczbaKondygnacjiNadziemnych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(50005), this, nameof(liczbaKondygnacjiNadziemnych), $"{liczbaKondygnacjiNadziemnych}/{liczbaKondygnacjiPodziemnych}"));

            return bledy;
        }

        /// <summary>
        /// The first egb:EGB_OgolnyObiekt element in the base result is renamed. parent takes the
        /// node that RenameNode returns, so later appends land in it.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var result = base.ToXml(xmlDocument, migrateMode);
            XmlElement parent = (XmlElement)result.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            parent = parent.RenameNode("egb:EGB_Budynek", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // idBudynku, geometry, KST type and above-ground floors are passed even when null; the
            // remaining values are written only when present.
            parent.AppendXmlElement("egb:idBudynku", idBudynku);
            parent.AppendXmlElement("egb:geometria", geometria);
            parent.AppendXmlElement("egb:rodzajWgKST", rodzajWgKST);
            parent.AppendXmlElement("egb:liczbaKondygnacjiNadziemnych", liczbaKondygnacjiNadziemnych);
            if (liczbaKondygnacjiPodziemnych.HasValue) parent.AppendXmlElement("egb:liczbaKondygnacjiPodziemnych", liczbaKondygnacjiPodziemnych);
            if (powZabudowy != null) parent.AppendXmlElement("egb:powZabudowy", powZabudowy);
            if (lacznaPowUzytkowaLokaliWyodrebnionych != null) parent.AppendXmlElement("egb:lacznaPowUzytkowaLokaliWyodrebnionych", lacznaPowUzytkowaLokaliWyodrebnionych);
            if (lacznaPowUzytkLokaliNiewyodrebnionych != null) parent.AppendXmlElement("egb:lacznaPowUzytkLokaliNiewyodrebnionych", lacznaPowUzytkLokaliNiewyodrebnionych);
            if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null) parent.AppendXmlElement("egb:powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali);
            // One element is written per list entry, in list order; an empty list writes nothing.
            foreach (var item in numerKW) parent.AppendXmlElement("egb:numerKW", item);
            foreach (var item in numerElektronicznejKW) parent.AppendXmlElement("egb:numerElektronicznejKW", item);
            if (dodatkoweInformacje != null) parent.AppendXmlElement("egb:dodatkoweInformacje", dodatkoweInformacje);

            // Outside migrate mode, links come from the object lists. A building only read from
            // GML, with those lists still empty, therefore writes no address, parcel or unit
            // links. Migrate mode writes the relations as they were read.
            if (!migrateMode)
            {
                foreach (var item in adresBudynku) parent.AppendXmlElement("egb:adresBudynku", href: item.Href);
                foreach (var item in dzialkaZabudowanaBudynkiem) parent.AppendXmlElement("egb:dzialkaZabudowanaBudynkiem", href: item.Href);
                if (jRdlaBudynku != null) parent.AppendXmlElement("egb:JRdlaBudynku", href: jRdlaBudynku.Href);
            }
            else
            {
                foreach (var item in adresBudynku_relation) parent.AppendXmlElement("egb:adresBudynku", href: item.Href);
                foreach (var item in dzialkaZabudowanaBudynkiem_relation) parent.AppendXmlElement("egb:dzialkaZabudowanaBudynkiem", href: item.Href);
                if (jRdlaBudynku_relation != null) parent.AppendXmlElement("egb:JRdlaBudynku", href: jRdlaBudynku_relation.Href);
            }

            return result;
        }

        /// <summary>
        /// Returns the building identifier, or an empty string when it is null.
        /// </summary>
        public override string ToString()
        {
            return idBudynku ?? "";
        }

        #endregion Public Methods
    }
}
