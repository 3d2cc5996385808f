/*
 * Models a network device with one geometry, network and device codes, optional shape, route,
 * container flag and diameter, and a link to a chamber. The constructor reads the element's
 * children and records an error for any it does not know. CheckConstraints adds the required-field
 * checks to the base and child results. ToXml renames the base element and appends the fields in a
 * fixed order. The chamber is held twice: as the relation read from the file, and as a resolved
 * object that is set from outside.
 */
using GMLLib.GML.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Urządzenie techniczne związane z siecią: a network device shown as a point, line or area,
    /// with its network, kind and shape. WlazKomora names the underground chamber it opens into.
    /// </summary>
    public class GES_UrzadzenieTechniczneZwiazaneZSiecia : GES_ObiektGESUT, IGeom
    {
        private GM_Primitive geometria;
        private GES_RodzSieci? rodzajSieci;
        private GES_Urzadz? rodzajUrzadzenia;
        private GES_KsztaltUrzadz? ksztaltUrzadz;
        private GES_Przebieg? przebieg;
        private bool? zasobnik;
        private int? srednica;
        private NilReason? srednica_nilReason;
        /// <summary>
        /// Stays null after reading; only the relation below is filled by the constructor.
        /// </summary>
        private GES_BudowlaPodziemna wlazKomora;
        private Relation wlazKomora_relation;

        /// <summary>
        /// Yields a collection with the single geometry, or an empty one when none was read.
        /// </summary>
        public GeometryCollection Geom => geometria != null ? new GeometryCollection { geometria } : new GeometryCollection();
        /// <summary>
        /// Hides rather than overrides the base Label, so a caller holding a base-typed reference
        /// gets the base value. It is empty when no device code is set.
        /// </summary>
        public new string Label => rodzajUrzadzenia.HasValue ? Dictionaries.GetValue(rodzajUrzadzenia) : "";

        public GM_Primitive Geometria { get => geometria; set => geometria = value; }
        public GES_RodzSieci? RodzajSieci { get => rodzajSieci; set => rodzajSieci = value; }
        public GES_Urzadz? RodzajUrzadzenia { get => rodzajUrzadzenia; set => rodzajUrzadzenia = value; }
        public GES_KsztaltUrzadz? KsztaltUrzadz { get => ksztaltUrzadz; set => ksztaltUrzadz = value; }
        public GES_Przebieg? Przebieg { get => przebieg; set => przebieg = value; }
        public bool? Zasobnik { get => zasobnik; set => zasobnik = value; }
        public int? Srednica { get => srednica; set => srednica = value; }
        public NilReason? Srednica_nilReason { get => srednica_nilReason; set => srednica_nilReason = value; }
        public GES_BudowlaPodziemna WlazKomora { get => wlazKomora; set => wlazKomora = value; }
        public Relation WlazKomora_relation { get => wlazKomora_relation; set => wlazKomora_relation = value; }

        public GES_UrzadzenieTechniczneZwiazaneZSiecia(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // These names are handled outside this constructor. Listing them keeps them
                    // from reaching the default branch, which would flag them as unknown.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "cyklZyciaObiektu":
                    case "koniecObiekt":
                    case "zrodlo":
                    case "istnienie":
                    case "eksploatacja":
                    case "idMaterialu":
                    case "dataPomiaru":
                    case "przedstawiciel":
                    case "wladajacy":
                    case "idBranzowy":
                    case "idUzgodnienia":
                    case "dokument":
                    case "informacja":
                    case "korytarzPrzesylowy":
                    case "rodzajPunkt":
                        break;
                    case "geometria":
                        // Each child element of geometria is turned into a primitive, and each one
                        // replaces the last, so only the final child is kept.
                        foreach (XmlElement geomXml in item.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Primitive.Create(geomXml, ref nilReason, ref bledy, true, true, false);
                        break;
                    case "rodzajSieci": rodzajSieci = item.GetEnumByNameFromXml<GES_RodzSieci>(ref nilReason, ref bledy, 308001, this, "rodzajSieci"); break;
                    case "rodzajUrzadzenia": rodzajUrzadzenia = item.GetEnumByNameFromXml<GES_Urzadz>(ref nilReason, ref bledy, 308002, this, "rodzajUrzadzenia"); break;
                    case "ksztaltUrzadz": ksztaltUrzadz = item.GetEnumByNameFromXml<GES_KsztaltUrzadz>(ref nilReason, ref bledy, 308003, this, "ksztaltUrzadz"); break;
                    case "przebieg": przebieg = item.GetEnumByNameFromXml<GES_Przebieg>(ref nilReason, ref bledy, 308004, this, "przebieg"); break;
                    case "zasobnik": zasobnik = item.GetBoolFromXml(ref nilReason, ref bledy); break;
                    // Unlike the codes, which share a discarded local, the diameter's nil reason
                    // is stored in its own field.
                    case "srednica": srednica = item.GetIntFromXml(ref srednica_nilReason, ref bledy); break;
                    // Only the reference is recorded here; the WlazKomora object is not looked up.
                    case "wlazKomora": wlazKomora_relation = new Relation(item, ref bledy); break;
                    default:
                        // Any child not listed above is recorded under error 308000 with its
                        // qualified name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(308000), this, nameof(GES_UrzadzenieTechniczneZwiazaneZSiecia), item.Name));
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A new local list that shadows the field, so errors recorded while reading are not
            // part of what is returned.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (wlazKomora_relation != null) bledy.AddRange(wlazKomora_relation.CheckConstraints(xml));
            // Geometry, network kind and device kind are required. Each missing one adds its own
            // error: 308005, 308006 or 308007.
            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(308005), this, "geometria", ""));
            if (!rodzajSieci.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(308006), this, "rodzajSieci", ""));
            if (!rodzajUrzadzenia.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(308007), this, "rodzajUrzadzenia", ""));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // The base writes a generic ges:GES_ObiektGESUT element. It is renamed in the target
            // namespace, and the returned node is kept because appends must go to the renamed
            // element.
            XmlElement element = (XmlElement)result.GetElementsByTagName("ges:GES_ObiektGESUT")[0];
            element = element.RenameNode("ges:GES_UrzadzenieTechniczneZwiazaneZSiecia", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            // The three required fields are written even when unset, so output from an object that
            // failed the checks still carries the elements.
            element.AppendXmlElement("ges:geometria", geometria);
            element.AppendXmlElement("ges:rodzajSieci", Dictionaries.GetName(rodzajSieci));
            element.AppendXmlElement("ges:rodzajUrzadzenia", Dictionaries.GetName(rodzajUrzadzenia));
            if (ksztaltUrzadz.HasValue) element.AppendXmlElement("ges:ksztaltUrzadz", Dictionaries.GetName(ksztaltUrzadz));
            if (przebieg.HasValue) element.AppendXmlElement("ges:przebieg", Dictionaries.GetName(przebieg));
            if (zasobnik.HasValue) element.AppendXmlElement("ges:zasobnik", zasobnik);
            // Written when either the value or a nil reason exists, so a nil diameter still
            // appears with its reason.
            if (srednica.HasValue || srednica_nilReason.HasValue) element.AppendXmlElement("ges:srednica", srednica, nilReason: srednica_nilReason);
            // Normal mode writes the href of the resolved chamber object and nothing when it is
            // unresolved. Migrate mode instead writes the href of the relation read from the file,
            // so a reference read from input is kept there even when it was never resolved.
            if (!migrateMode)
            {
                if (wlazKomora != null) element.AppendXmlElement("ges:wlazKomora", href: wlazKomora.Href);
            }
            else if (wlazKomora_relation != null)
                element.AppendXmlElement("ges:wlazKomora", href: wlazKomora_relation.Href);
            return result;
        }
    }
}
