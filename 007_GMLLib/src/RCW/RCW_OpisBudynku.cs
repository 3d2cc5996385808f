/*
 * Holds one building description and converts it between objects and GML XML. The XmlElement
 * constructor reads child elements once. It stores scalar values with their own nil reasons and
 * keeps each address only as a Relation. The argument constructor takes resolved EGB_Adres objects
 * instead. ToXml builds on the base output, renames the node, and appends the building's children
 * in a fixed order, writing address links from EGB_Adres Id values normally or from Relation Href
 * values in migrate mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using GMLLib.EGiB.Adres;
using GMLLib.EGiB.DanePrzedmiotowe;

namespace GMLLib.RCW
{
    /// <summary>
    /// Alfa: Klasa zawierająca informacje opisowe o budynkach.
    /// </summary>
    public sealed class RCW_OpisBudynku : RCW_OgolnyObiekt
    {
        /// <summary>
        /// Written by ToXml even when null, since the append there has no null check.
        /// </summary>
        private string idBudynku;

        /// <summary>
        /// One entry per innaFunkcjaBudynku element in document order; ToXml converts each through
        /// Dictionaries.GetValue before writing.
        /// </summary>
        private List<EGB_FunkcjaBudynku?> innaFunkcjaBudynku = new List<EGB_FunkcjaBudynku?>();
     
        private Area powierzchniaUzytkowaBudynkuZObmiarow;

        /// <summary>
        /// Addresses exist twice: resolved EGB_Adres objects read by ToXml in normal mode, and
        /// Relation entries that only the XML constructor fills, read in migrate mode.
        /// </summary>
        private List<EGB_Adres> adresBudynku = new List<EGB_Adres>();
        private List<Relation> adresBudynku_relation = new List<Relation>();

        private double? cenaBudynku;

        private NilReason? cenaBudynku_nilreason;

        private EGB_FunkcjaBudynku? glownaFunkcjaBudynku;

        private NilReason? glownaFunkcjaBudynku_nilreason;

        private double? stawkaPodatkuVat;

        private NilReason? stawkaPodatkuVat_nilreason;

        /// <summary>
        /// Filled only from uzbrojenieIstniejace elements with non-empty text; the paired nil
        /// reason is shared by all of them and is written only when this list is empty.
        /// </summary>
        private List<RCW_UzbrojenieBudynkuLokalu?> uzbrojenieIstniejace = new List<RCW_UzbrojenieBudynkuLokalu?>();

        private NilReason? uzbrojenieIstniejace_nilreason;

        private double? wartoscBudynku;

        private NilReason? wartoscBudynku_nilreason;
        
        public string IdBudynku { get => idBudynku; set => idBudynku = value; }
        public List<EGB_FunkcjaBudynku?> InnaFunkcjaBudynku { get => innaFunkcjaBudynku; set => innaFunkcjaBudynku = value; }
        public Area PowierzchniaUzytkowaBudynkuZObmiarow { get => powierzchniaUzytkowaBudynkuZObmiarow; set => powierzchniaUzytkowaBudynkuZObmiarow = value; }
        /// <summary>
        /// Alfa: Wartość wypełniana jeśli migrateMode == false
        /// </summary>
        public List<EGB_Adres> AdresBudynku { get => adresBudynku; set => adresBudynku = value; }
        /// <summary>
        /// Alfa: Wartość wypełniana jeśli migrateMode == true
        /// </summary>
        public List<Relation> AdresBudynku_relation { get => adresBudynku_relation; set => adresBudynku_relation = value; }
        public double? CenaBudynku { get => cenaBudynku; set => cenaBudynku = value; }
        public NilReason? CenaBudynku_nilreason { get => cenaBudynku_nilreason; set => cenaBudynku_nilreason = value; }
        public EGB_FunkcjaBudynku? GlownaFunkcjaBudynku { get => glownaFunkcjaBudynku; set => glownaFunkcjaBudynku = value; }
        public NilReason? GlownaFunkcjaBudynku_nilreason { get => glownaFunkcjaBudynku_nilreason; set => glownaFunkcjaBudynku_nilreason = value; }
        public double? StawkaPodatkuVat { get => stawkaPodatkuVat; set => stawkaPodatkuVat = value; }
        public NilReason? StawkaPodatkuVat_nilreason { get => stawkaPodatkuVat_nilreason; set => stawkaPodatkuVat_nilreason = value; }
        public List<RCW_UzbrojenieBudynkuLokalu?> UzbrojenieIstniejace { get => uzbrojenieIstniejace; set => uzbrojenieIstniejace = value; }
        public NilReason? UzbrojenieIstniejace_nilreason { get => uzbrojenieIstniejace_nilreason; set => uzbrojenieIstniejace_nilreason = value; }
        public double? WartoscBudynku { get => wartoscBudynku; set => wartoscBudynku = value; }
        public NilReason? WartoscBudynku_nilreason { get => wartoscBudynku_nilreason; set => wartoscBudynku_nilreason = value; }

        /// <summary>
        /// Alfa: Konstruktor z argumentami.
        /// </summary>
        public RCW_OpisBudynku(string   gmlId,
                              Identifier         identifier,
                              ModelPodstawowy.BT_Identyfikator idIIP,
                              DateTime?          startObiekt,
                              DateTime?          startWersjaObiekt,
                              string             idBudynku,
                              List<EGB_FunkcjaBudynku?> innaFunkcjaBudynku,
                              Area               powierzchniaUzytkowaBudynkuZObmiarow,
                              List<EGB_Adres>      adresBudynku,
                              DateTime?          koniecObiekt       = null,
                              DateTime?          koniecWersjaObiekt = null,
                              double?            cenaBudynku = null,
                              NilReason?         cenaBudynku_nilreason = null,
                              EGB_FunkcjaBudynku? glownaFunkcjaBudynku = null, NilReason? glownaFunkcjaBudynku_nilreason = null,
                              double? stawkaPodatkuVat  = null,
                              NilReason?              stawkaPodatkuVat_nilreason = null, 
                              List<RCW_UzbrojenieBudynkuLokalu?> uzbrojenieIstniejace = null, 
                              NilReason?              uzbrojenieIstniejace_nilreason  = null,
                              double? wartoscBudynku = null,
                              NilReason?          wartoscBudynku_nilreason = null
            )
            : base(gmlId,
                  identifier,
                  idIIP,
                  startObiekt,
                  startWersjaObiekt,
                  koniecObiekt,
                  koniecWersjaObiekt)
        {
            this.idBudynku = idBudynku;
            // Null list arguments become empty lists here and for adresBudynku and
            // uzbrojenieIstniejace, so the properties start as empty collections rather than null.
            this.innaFunkcjaBudynku = innaFunkcjaBudynku ?? new List<EGB_FunkcjaBudynku?>();
            this.powierzchniaUzytkowaBudynkuZObmiarow = powierzchniaUzytkowaBudynkuZObmiarow;
            this.adresBudynku = adresBudynku ?? new List<EGB_Adres>();
            this.cenaBudynku = cenaBudynku;
            this.cenaBudynku_nilreason = cenaBudynku_nilreason;
            this.glownaFunkcjaBudynku = glownaFunkcjaBudynku;
            this.glownaFunkcjaBudynku_nilreason = glownaFunkcjaBudynku_nilreason;
            this.stawkaPodatkuVat = stawkaPodatkuVat;
            this.stawkaPodatkuVat_nilreason = stawkaPodatkuVat_nilreason;
            this.uzbrojenieIstniejace = uzbrojenieIstniejace ?? new List<RCW_UzbrojenieBudynkuLokalu?>();
            this.uzbrojenieIstniejace_nilreason = uzbrojenieIstniejace_nilreason;
            this.wartoscBudynku = wartoscBudynku;
            this.wartoscBudynku_nilreason = wartoscBudynku_nilreason;
        }

        /// <summary>
        /// Alfa: konstruktor klasy przyjmujący element XmlElement.
        /// </summary>
        public RCW_OpisBudynku(XmlElement xmlElement) : base(xmlElement)
        {
            // Receives nil markers for idBudynku, innaFunkcjaBudynku and the area, and is dropped
            // after the loop; values with their own _nilreason field are read into that field
            // instead.
            NilReason? nilReason = null;
            // Only element children are visited, matched by LocalName regardless of prefix.
            foreach (var e in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    // Versioned-object properties are listed only to keep them out of the default
                    // error branch.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                        break;
                    case "idBudynku":
                        idBudynku = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "innaFunkcjaBudynku":
                        // Each element appends one value, whatever the enum reader returns; read
                        // problems go into bledy under catalogue code 602001.
                        innaFunkcjaBudynku.Add(e.GetEnumByValueFromXml<EGB_FunkcjaBudynku>(ref nilReason, ref bledy, 602001, this, "innaFunkcjaBudynku"));
                        break;
                    case "powierzchniaUzytkowaBudynkuZObmiarow":
                        powierzchniaUzytkowaBudynkuZObmiarow = new Area(e, ref nilReason, ref bledy);
                        break;
                    case "adresBudynku":
                        // Addresses are recorded only as Relation references; adresBudynku stays
                        // empty after XML reading, so these links are written back only in migrate
                        // mode.
                        adresBudynku_relation.Add(new Relation(e, ref bledy));
                        break;
                    case "cenaBudynku":
                        cenaBudynku = e.GetDoubleFromXml(ref cenaBudynku_nilreason, ref bledy);
                        break;
                    case "glownaFunkcjaBudynku":
                        glownaFunkcjaBudynku = e.GetEnumByValueFromXml<EGB_FunkcjaBudynku>(ref glownaFunkcjaBudynku_nilreason, ref bledy,
                            602002, this, "glownaFunkcjaBudynku");
                        break;
                    // The element name ends in upper-case VAT, and ToXml writes the same spelling,
                    // so a read-then-write round trip keeps it.
                    case "stawkaPodatkuVAT":
                        stawkaPodatkuVat = e.GetDoubleFromXml(ref stawkaPodatkuVat_nilreason, ref bledy);
                        break;
                    case "uzbrojenieIstniejace":
                        // The text is read first; an empty or nil element adds no entry but may
                        // still set uzbrojenieIstniejace_nilreason through that read.
                        if (!string.IsNullOrEmpty(e.GetStringFromXml(ref uzbrojenieIstniejace_nilreason, ref bledy)))
                        {
                            uzbrojenieIstniejace.Add(e.GetEnumByValueFromXml<RCW_UzbrojenieBudynkuLokalu>(ref uzbrojenieIstniejace_nilreason, ref bledy, 602003, this, "uzbrojenieIstniejace"));
                        }
                        break;
                    case "wartoscBudynku":
                        wartoscBudynku = e.GetDoubleFromXml(ref wartoscBudynku_nilreason, ref bledy);
                        break;
                    // Unknown children are reported with catalogue code 602000, the class name and
                    // the element's qualified Name, and reading continues.
                    default:
                        bledy.Add(
                            new Blad(KatalogBledow.BladKatalogowy(
                                            602000),
                                     this,
                                     "RCW_OpisBudynku",
                                     e.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Alfa: Sprawdza ograniczenia na elementach.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // No building-specific checks; returns a new list holding only the base results.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            return bledy;
        }

        /// <summary>
        /// Patrz klasa bazowa GmlFile.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {

            // After the base call, the node is already named rcw:RCW_OgolnyObiekt by
            // RCW_OgolnyObiekt.ToXml, which the lookup below relies on.
            XmlElement xmlElem = base.ToXml(xmlDocument, migrateMode);

            XmlElement objectElement = (XmlElement)xmlElem.GetElementsByTagName("rcw:RCW_OgolnyObiekt")[0];
            // The returned element replaces objectElement so the appends below go to the renamed
            // node.
            objectElement = objectElement.RenameNode("rcw:RCW_OpisBudynku", "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0");

            objectElement.AppendXmlElement(
                "rcw:idBudynku", idBudynku);


            // Function codes pass through Dictionaries.GetValue before writing, while
            // uzbrojenieIstniejace items below are passed as the enum values themselves.
            if (innaFunkcjaBudynku != null)
                foreach (var item in innaFunkcjaBudynku)
                    objectElement.AppendXmlElement(
                        "rcw:innaFunkcjaBudynku", Dictionaries.GetValue(item));

            objectElement.AppendXmlElement(
                "rcw:glownaFunkcjaBudynku", Dictionaries.GetValue(glownaFunkcjaBudynku), null, null, null, null, glownaFunkcjaBudynku_nilreason);

            // Three cases: one element per installation; otherwise one element carrying the nil
            // reason; otherwise one bare element, so uzbrojenieIstniejace always appears at least
            // once.
            if (uzbrojenieIstniejace != null && uzbrojenieIstniejace.Count > 0)
            {
                foreach (var item in uzbrojenieIstniejace)
                    objectElement.AppendXmlElement(
                        "rcw:uzbrojenieIstniejace", item);
            }
            else
            if (uzbrojenieIstniejace_nilreason != null)
            {
                objectElement.AppendXmlElement(
                   "rcw:uzbrojenieIstniejace", null, null, null, null, null, uzbrojenieIstniejace_nilreason);
            }
            else
                objectElement.AppendXmlElement(
                   "rcw:uzbrojenieIstniejace");

            // Price, VAT rate and value are always appended, each with its own nil reason, so a
            // missing number can still be written with that reason.
            objectElement.AppendXmlElement(
                "rcw:cenaBudynku", cenaBudynku, null, null, null, null, cenaBudynku_nilreason);

            objectElement.AppendXmlElement(
                "rcw:stawkaPodatkuVAT", stawkaPodatkuVat, null, null, null, null, stawkaPodatkuVat_nilreason);

            objectElement.AppendXmlElement(
                "rcw:wartoscBudynku", wartoscBudynku, null, null, null, null, wartoscBudynku_nilreason);

            // The usable floor area is the only optional child here, skipped when null.
            if (powierzchniaUzytkowaBudynkuZObmiarow != null)
                objectElement.AppendXmlElement(
                    "rcw:powierzchniaUzytkowaBudynkuZObmiarow", powierzchniaUzytkowaBudynkuZObmiarow);

            // An empty address group still produces one bare rcw:adresBudynku element. Normal mode
            // builds each href as urn:pzgik:id: plus the address Id, so Id 7 gives urn:pzgik:id:7.
            if (!migrateMode)
            {
                if (adresBudynku != null && adresBudynku.Count > 0)
                    foreach (EGB_Adres adres in adresBudynku)
                        objectElement.AppendXmlElement(
                            "rcw:adresBudynku", null, "xlink:href", "urn:pzgik:id:" + adres.Id);
                else
                    objectElement.AppendXmlElement(
                        "rcw:adresBudynku");
            }
            else
            {
                // Migrate mode copies each Relation's Href as read, falling back to a bare element
                // when none were collected.
                if (adresBudynku_relation != null && adresBudynku_relation.Count > 0)
                    foreach (Relation r in adresBudynku_relation)
                        objectElement.AppendXmlElement(
                            "rcw:adresBudynku", null, "xlink:href", r.Href);
                else
                    objectElement.AppendXmlElement(
                        "rcw:adresBudynku");
            }

            // The outer element from the base call is returned; it contains the renamed building
            // node with all appended children.
            return xmlElem;
        }
    }
}
