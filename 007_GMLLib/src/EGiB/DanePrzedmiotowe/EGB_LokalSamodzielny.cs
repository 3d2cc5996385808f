/*
 * Holds one separate premises unit: the constructor reads it from a GML element, CheckConstraints
 * lists the violated rules and ToXml writes it back. As in the parcel class, links to other
 * objects are read only as Relation values, while the object fields are filled from elsewhere. The
 * xml and migrateMode flags decide whether the relations or the linked objects are checked and
 * written. Links here have no nil-reason handling; every written link carries an href.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB.Adres;
using GMLLib.EGiB.PrawaDoNieruchomosci;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Lokal samodzielny. Reading from GML fills only the *_relation fields; Manager resolves them
    /// into the object fields, which ToXml writes outside migrate mode.
    /// </summary>
    public class EGB_LokalSamodzielny : EGiB.OgolnyObiekt.EGB_OgolnyObiekt
    {
        #region Private Fields

        private string idLokalu;
        private EGB_RodzajLokalu? rodzajLokalu;
        private Area powUzytkowaLokalu;
        /// <summary>
        /// Optional; stays null when the element is absent, and ToXml then omits it.
        /// </summary>
        private int? nrKondygnacji;
        private int? liczbaPomieszczenPrzynaleznych;
        private Area powPomieszczenPrzynaleznychDoLokalu;
        private List<string> numerKW = new List<string>();
        private List<string> numerElektronicznejKW = new List<string>();
        private string dodatkoweInformacje;

        private EGB_Adres adresLokalu;
        private Relation adresLokalu_relation;
        /// <summary>
        /// Required link; its absence is reported as catalogue error 54005 in either checking mode.
        /// </summary>
        private EGB_JednostkaRejestrowaLokali jRdlaLokalu;
        private Relation jRdlaLokalu_relation;
        /// <summary>
        /// Required link; its absence is reported as catalogue error 54004 in either checking mode.
        /// </summary>
        private EGB_Budynek budynekZWyodrebnionymLokalem;
        private Relation budynekZWyodrebnionymLokalem_relation;
        private List<EGB_PomieszczeniePrzynalezneDoLokalu> pomieszczeniePrzynalezne2 = new List<EGB_PomieszczeniePrzynalezneDoLokalu>();
        /// <summary>
        /// Repeatable link: one Relation per pomieszczeniePrzynalezne2 element, kept in file order.
        /// </summary>
        private List<Relation> pomieszczeniePrzynalezne2_relation = new List<Relation>();

        #endregion Private Fields

        #region Public Properties

        public string IdLokalu { get => idLokalu; set => idLokalu = value; }
        public EGB_RodzajLokalu? RodzajLokalu { get => rodzajLokalu; set => rodzajLokalu = value; }
        public Area PowUzytkowaLokalu { get => powUzytkowaLokalu; set => powUzytkowaLokalu = value; }
        public int? NrKondygnacji { get => nrKondygnacji; set => nrKondygnacji = value; }
        public int? LiczbaPomieszczenPrzynaleznych { get => liczbaPomieszczenPrzynaleznych; set => liczbaPomieszczenPrzynaleznych = value; }
        public Area PowPomieszczenPrzynaleznychDoLokalu { get => powPomieszczenPrzynaleznychDoLokalu; set => powPomieszczenPrzynaleznychDoLokalu = value; }
        /// <summary>
        /// The list setters turn null into an empty list, so ToXml and CheckConstraints can loop
        /// without null tests.
        /// </summary>
        public List<string> NumerKW { get => numerKW; set => numerKW = value ?? new List<string>(); }
        public List<string> NumerElektronicznejKW { get => numerElektronicznejKW; set => numerElektronicznejKW = value ?? new List<string>(); }
        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        public EGB_Adres AdresLokalu { get => adresLokalu; set => adresLokalu = value; }
        public Relation AdresLokalu_relation { get => adresLokalu_relation; set => adresLokalu_relation = value; }
        public EGB_JednostkaRejestrowaLokali JRdlaLokalu { get => jRdlaLokalu; set => jRdlaLokalu = value; }
        public Relation JRdlaLokalu_relation { get => jRdlaLokalu_relation; set => jRdlaLokalu_relation = value; }
        public EGB_Budynek BudynekZWyodrebnionymLokalem { get => budynekZWyodrebnionymLokalem; set => budynekZWyodrebnionymLokalem = value; }
        public Relation BudynekZWyodrebnionymLokalem_relation { get => budynekZWyodrebnionymLokalem_relation; set => budynekZWyodrebnionymLokalem_relation = value; }
        public List<EGB_PomieszczeniePrzynalezneDoLokalu> PomieszczeniePrzynalezne2 { get => pomieszczeniePrzynalezne2; set => pomieszczeniePrzynalezne2 = value ?? new List<EGB_PomieszczeniePrzynalezneDoLokalu>(); }
        public List<Relation> PomieszczeniePrzynalezne2_relation { get => pomieszczeniePrzynalezne2_relation; set => pomieszczeniePrzynalezne2_relation = value ?? new List<Relation>(); }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// One nil reason is shared by all attributes read in this loop, passed by ref to every
        /// parser call, the same way as in the parcel constructor.
        /// </summary>
        public EGB_LokalSamodzielny(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;

            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // These elements are skipped so they do not reach the unknown-element error in
                    // default.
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
                    case "idLokalu": idLokalu = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    // The enum value is cast from the untyped result of GetEnumFromXml; a null
                    // result leaves rodzajLokalu without a value, which CheckConstraints reports
                    // as 54002.
                    case "rodzajLokalu": rodzajLokalu = (EGB_RodzajLokalu?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "powUzytkowaLokalu": powUzytkowaLokalu = new Area(item, ref nilReason, ref bledy); break;
                    case "nrKondygnacji": nrKondygnacji = item.GetIntFromXml(ref nilReason, ref bledy); break;
                    case "liczbaPomieszczenPrzynaleznych": liczbaPomieszczenPrzynaleznych = item.GetIntFromXml(ref nilReason, ref bledy); break;
                    case "powPomieszczenPrzynaleznychDoLokalu": powPomieszczenPrzynaleznychDoLokalu = new Area(item, ref nilReason, ref bledy); break;
                    case "numerKW": numerKW.AddIfNotNull(item.GetStringFromXml(ref nilReason, ref bledy)); break;
                    case "numerElektronicznejKW": numerElektronicznejKW.AddIfNotNull(item.GetStringFromXml(ref nilReason, ref bledy)); break;
                    case "dodatkoweInformacje": dodatkoweInformacje = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    // Only the Relation is stored; adresLokalu and the other linked objects remain
                    // unset after reading.
                    case "adresLokalu": adresLokalu_relation = new Relation(item, ref bledy); break;
                    case "JRdlaLokalu": jRdlaLokalu_relation = new Relation(item, ref bledy); break;
                    case "budynekZWyodrebnionymLokalem": budynekZWyodrebnionymLokalem_relation = new Relation(item, ref bledy); break;
                    case "pomieszczeniePrzynalezne2": pomieszczeniePrzynalezne2_relation.Add(new Relation(item, ref bledy)); break;
                    default:
                        // An unexpected child adds catalogue error 54007 with its qualified name,
                        // and reading continues with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(54007), this, nameof(EGB_LokalSamodzielny), item.Name)); break;
                }
            }
        }

        #endregion Public Constructors

        #region Public Methods

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Starts from a new list, so errors found by the constructor are not repeated here.
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Both areas are checked only when present; a missing useful area is reported
            // separately as 54003 below.
            foreach (var area in new[] { powUzytkowaLokalu, powPomieszczenPrzynaleznychDoLokalu })
                if (area != null) bledy.AddRange(area.CheckConstraints(xml));
            // The single relations sit in an array so null ones are skipped in the same loop as
            // the list of room relations.
            foreach (var relation in new[] { adresLokalu_relation, jRdlaLokalu_relation, budynekZWyodrebnionymLokalem_relation }.Concat(pomieszczeniePrzynalezne2_relation))
                if (relation != null) bledy.AddRange(relation.CheckConstraints(xml));

            // Null gives 54001, while an empty string gives 54006 through the next test; the two
            // are never raised together.
            if (idLokalu == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(54001), this, nameof(idLokalu), ""));
            if (idLokalu != null && idLokalu == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(54006), this, nameof(idLokalu), ""));
            if (!rodzajLokalu.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(54002), this, nameof(rodzajLokalu), ""));
            if (powUzytkowaLokalu == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(54003), this, nameof(powUzytkowaLokalu), ""));
            // The flag picks which field must be set: the relation read from GML when xml is true,
            // the linked building otherwise. The error names the object field either way.
            if (xml ? budynekZWyodrebnionymLokalem_relation == null : budynekZWyodrebnionymLokalem == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(54004), this, nameof(budynekZWyodrebnionymLokalem), ""));
            if (xml ? jRdlaLokalu_relation == null : jRdlaLokalu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(54005), this, nameof(jRdlaLokalu), ""));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var result = base.ToXml(xmlDocument, migrateMode);
            // The base output is found by its general-object tag and renamed to the premises type
            // in the egb namespace before the premises elements are appended.
            XmlElement parent = (XmlElement)result.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            parent = parent.RenameNode("egb:EGB_LokalSamodzielny", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            parent.AppendXmlElement("egb:idLokalu", idLokalu);
            // The type and useful area are required, so they are passed without a presence test,
            // unlike the optional values below.
            parent.AppendXmlElement("egb:rodzajLokalu", rodzajLokalu);
            parent.AppendXmlElement("egb:powUzytkowaLokalu", powUzytkowaLokalu);
            // Optional numbers are written only when they have a value, so an unset number
            // produces no element at all.
            if (nrKondygnacji.HasValue) parent.AppendXmlElement("egb:nrKondygnacji", nrKondygnacji);
            if (liczbaPomieszczenPrzynaleznych.HasValue) parent.AppendXmlElement("egb:liczbaPomieszczenPrzynaleznych", liczbaPomieszczenPrzynaleznych);
            if (powPomieszczenPrzynaleznychDoLokalu != null) parent.AppendXmlElement("egb:powPomieszczenPrzynaleznychDoLokalu", powPomieszczenPrzynaleznychDoLokalu);
            foreach (var item in numerKW) parent.AppendXmlElement("egb:numerKW", item);
            foreach (var item in numerElektronicznejKW) parent.AppendXmlElement("egb:numerElektronicznejKW", item);
            if (dodatkoweInformacje != null) parent.AppendXmlElement("egb:dodatkoweInformacje", dodatkoweInformacje);

            // Normal mode writes the hrefs of the linked objects; migrate mode writes the hrefs
            // kept from the file, so it still works before any linking.
            if (!migrateMode)
            {
                if (adresLokalu != null) parent.AppendXmlElement("egb:adresLokalu", href: adresLokalu.Href);
                if (jRdlaLokalu != null) parent.AppendXmlElement("egb:JRdlaLokalu", href: jRdlaLokalu.Href);
                if (budynekZWyodrebnionymLokalem != null) parent.AppendXmlElement("egb:budynekZWyodrebnionymLokalem", href: budynekZWyodrebnionymLokalem.Href);
                foreach (var item in pomieszczeniePrzynalezne2) parent.AppendXmlElement("egb:pomieszczeniePrzynalezne2", href: item.Href);
            }
            else
            {
                if (adresLokalu_relation != null) parent.AppendXmlElement("egb:adresLokalu", href: adresLokalu_relation.Href);
                if (jRdlaLokalu_relation != null) parent.AppendXmlElement("egb:JRdlaLokalu", href: jRdlaLokalu_relation.Href);
                if (budynekZWyodrebnionymLokalem_relation != null) parent.AppendXmlElement("egb:budynekZWyodrebnionymLokalem", href: budynekZWyodrebnionymLokalem_relation.Href);
                // Every stored room relation is written in read order, including any whose href is
                // empty.
                foreach (var item in pomieszczeniePrzynalezne2_relation) parent.AppendXmlElement("egb:pomieszczeniePrzynalezne2", href: item.Href);
            }

            return result;
        }

        public override string ToString()
        {
            // Returns "" for a premises unit without an identifier, so callers never receive null.
            return idLokalu ?? "";
        }

        #endregion Public Methods
    }
}
