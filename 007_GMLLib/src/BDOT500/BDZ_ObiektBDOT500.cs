/*
 * Models the attributes shared by BDOT500 topographic objects on top of the versioned-object
 * layer: source, measurement date, documents, notes, material ids and linked height points. An
 * object is built either from arguments or from an XML element. The XML path fills
 * rodzajPunkt_relation with link records, while the argument path and the setter fill rodzajPunkt
 * with point objects. CheckConstraints runs the base checks first and then appends this level's
 * errors. ToXml takes the element produced by the parent, renames it to this type and appends this
 * level's children after the parent's, and subclasses repeat that pattern one level down.
 */
using GMLLib.BDOT500.RzezbaTerenu;
using GMLLib.GML;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.BDOT500
{
    public abstract class BDZ_ObiektBDOT500 : BDZ_ObiektWersjonowany
    {
        /// <summary>
        /// The list fields start empty, and the constructors replace them only with non-null
        /// arguments. After construction they are therefore non-null unless a setter assigns null;
        /// only RodzajPunkt's setter turns null into an empty list.
        /// </summary>
        protected List<string> dokument = new List<string>();
        protected List<BT_IdMaterialu> idMaterialu = new List<BT_IdMaterialu>();
        protected List<string> informacja = new List<string>();
        protected BDZ_Zrodlo? zrodlo;
        protected DateTime? dataPomiaru;
        protected NilReason? dataPomiaru_nilReason;
        /// <summary>
        /// Holds resolved point objects, which ToXml writes outside migrate mode. The XML
        /// constructor does not fill this list.
        /// </summary>
        public List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = new List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci>();
        /// <summary>
        /// Holds link records read from XML. CheckConstraints validates these, and ToXml writes
        /// them in migrate mode.
        /// </summary>
        public List<Relation> rodzajPunkt_relation = new List<Relation>();
        public List<string> Dokument { get => dokument; set => dokument = value; }
        public List<BT_IdMaterialu> IdMaterialu { get => idMaterialu; set => idMaterialu = value; }
        public List<string> Informacja { get => informacja; set => informacja = value; }
        public BDZ_Zrodlo? Zrodlo { get => zrodlo; set => zrodlo = value; }
        public DateTime? DataPomiaru { get => dataPomiaru; set => dataPomiaru = value; }
        public NilReason? DataPomiaru_nilReason { get => dataPomiaru_nilReason; set => dataPomiaru_nilReason = value; }
        public List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> RodzajPunkt { get => rodzajPunkt; set { if (value == null) value = new List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci>(); rodzajPunkt = value; } }
        public List<Relation> RodzajPunkt_relation { get => rodzajPunkt_relation; set => rodzajPunkt_relation = value; }

        public BDZ_ObiektBDOT500(string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            BT_CyklZyciaInfo cyklZyciaObiektu,
           
            BDZ_Zrodlo? zrodlo = null,
            DateTime? dataPomiaru = null, 
            NilReason? dataPomiaru_nilReason = null,
            DateTime? koniecObiekt = null,
            List<string> dokument = null,
            List<BT_IdMaterialu> idMaterialu = null,
            List<string> informacja = null,
            List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, koniecObiekt)
        {
            this.zrodlo = zrodlo;
            this.dataPomiaru_nilReason = dataPomiaru_nilReason;
            this.dataPomiaru = dataPomiaru;
            // A null argument keeps the empty list from the field initializer.
            if (dokument != null)
                this.dokument = dokument;
            if (idMaterialu != null)
                this.idMaterialu = idMaterialu;
            if (informacja != null)
                this.informacja = informacja;
            if (rodzajPunkt != null)
                this.rodzajPunkt = rodzajPunkt;
        }

        /// <summary>
        /// The base constructors have already read the same element. This loop picks out only this
        /// level's child names and ignores the rest, so subclasses can report unknown names.
        /// </summary>
        public BDZ_ObiektBDOT500(XmlElement xmlElement) : base(xmlElement)
        {
            // The string and enum readers share this nil-reason scratch, and it is dropped when
            // the constructor ends. Only dataPomiaru keeps its nil reason, in its own field.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "dokument":
                        // Each occurrence adds one entry, so repeated elements become a list in
                        // document order.
                        dokument.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "idMaterialu":
                        idMaterialu.Add(new BT_IdMaterialu(element, ref bledy));
                        break;
                    case "informacja":
                        informacja.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "dataPomiaru":
                        dataPomiaru = element.GetDateTimeFromXml(ref dataPomiaru_nilReason, ref bledy);
                        break;
                    case "zrodlo":
                        zrodlo = element.GetEnumByNameFromXml<BDZ_Zrodlo>(ref nilReason, ref bledy, 400001, this, "zrodlo");
                        break;
                    case "rodzajPunkt":
                        // Links are stored as Relation records; no point object is looked up here.
                        rodzajPunkt_relation.Add(new Relation(element, ref bledy));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Errors come back in this order: inherited checks, each link record, each non-null
        /// material id, then the missing-source, empty-document, empty-note and measurement-date
        /// checks.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // Only the link records are checked here; point objects in rodzajPunkt are not
            // validated.
            if (rodzajPunkt_relation != null)
            {
                foreach (Relation rzednaDolu in rodzajPunkt_relation)
                    bledy.AddRange(rzednaDolu.CheckConstraints(xml));
            }
            if (idMaterialu != null)
            {
                foreach (BT_IdMaterialu idMaterialu in idMaterialu)
                    if (idMaterialu != null)
                        bledy.AddRange(idMaterialu.CheckConstraints(xml));
            }
            CheckErrorPusteZrodlo(bledy);
            CheckErrorPusteDokumenty(bledy);
            CheckErrorPusteInformacje(bledy);
            CheckErrorDataPomiaru(bledy);
            return bledy;
        }

        /// <summary>
        /// Adds one error for each null or empty note, so two blank entries give two errors. Each
        /// error goes into the optional caller list and also into the returned list, so the helper
        /// works standalone as well.
        /// </summary>
        protected List<Blad> CheckErrorPusteInformacje(List<Blad> bledy = null)
        {
            List<Blad> result = new List<Blad>();
            foreach (string info in informacja)
            {
                // The flag is true in the failing case.
                bool goodCondition = string.IsNullOrEmpty(info);
                if (goodCondition)
                {
                    Blad error = new Blad(KatalogBledow.BladKatalogowy(400004), this, "informacja", "");
                    bledy?.Add(error);
                    result.Add(error);
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as the note check, applied to document entries: one error for
        /// each null or empty entry.
        /// </summary>
        protected List<Blad> CheckErrorPusteDokumenty(List<Blad> bledy = null)
        {
            List<Blad> result = new List<Blad>();
            foreach (string doc in dokument)
            {
                bool goodCondition = string.IsNullOrEmpty(doc);
                if (goodCondition)
                {
                    Blad error = new Blad(KatalogBledow.BladKatalogowy(400003), this, "dokument", "");
                    bledy?.Add(error);
                    result.Add(error);
                }
            }
            return result;
        }

        /// <summary>
        /// A measurement date is required only when the source is pomiarNaOsnowe. For example, that
        /// source with no date yields one error, while any other source, or no source, yields none.
        /// A nil reason alone does not satisfy the check.
        /// </summary>
        protected Blad CheckErrorDataPomiaru(List<Blad> bledy = null)
        {
            bool goodCondition = zrodlo is BDZ_Zrodlo.pomiarNaOsnowe && dataPomiaru == null;
            if (goodCondition)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(400005), this, "dataPomiaru", "");
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        /// <summary>
        /// Returns the error, or null when a source is set.
        /// </summary>
        protected Blad CheckErrorPusteZrodlo(List<Blad> bledy = null)
        {
            if (zrodlo == null)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(400002), this, "zrodlo", "");
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        /// <summary>
        /// Relies on the parent having emitted an element named bdz:BDZ_ObiektWersjonowany. That
        /// element is renamed, and this level's children follow the inherited ones.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = base.ToXml(xmlDocument, migrateMode);
            XmlElement feature = (XmlElement)xml.GetElementsByTagName("bdz:BDZ_ObiektWersjonowany")[0];
            feature = (XmlElement)feature.RenameNode("bdz:BDZ_ObiektBDOT500", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            if (zrodlo != null)
                feature.AppendXmlElement("bdz:zrodlo", Dictionaries.GetName(zrodlo));
            if (idMaterialu != null)
            {
                foreach (BT_IdMaterialu id in idMaterialu)
                    feature.AppendXmlElement("bdz:idMaterialu", id);
            }
            // A date that has only a nil reason is still written, carrying that reason instead of
            // a value.
            if (dataPomiaru != null || dataPomiaru_nilReason != null)
            {
                feature.AppendXmlElement("bdz:dataPomiaru", dataPomiaru.Krotka(), nilReason: dataPomiaru_nilReason);
            }
            if (dokument != null)
            {
                foreach (string doc in dokument)
                    feature.AppendXmlElement("bdz:dokument", doc);
            }
            if (informacja != null)
            {
                foreach (string info in informacja)
                    feature.AppendXmlElement("bdz:informacja", info);
            }
            // Outside migrate mode, link targets come from the point objects' Id, so a linked
            // point whose version has ended gets its version appended. In migrate mode, the Ids of
            // the stored relation records are used.
            if (!migrateMode)
            {
                if (rodzajPunkt != null)
                {
                    foreach (BDZ_PunktOOkreslonejWysokosci rzednaGory in rodzajPunkt)
                        feature.AppendXmlElement("bdz:rodzajPunkt", null, "xlink:href", "urn:pzgik:id:" + rzednaGory.Id);
                }
            }
            else
            {
                if (rodzajPunkt_relation != null)
                {
                    foreach (Relation rzednaDolu_relation in rodzajPunkt_relation)
                        feature.AppendXmlElement("bdz:rodzajPunkt", null, "xlink:href", "urn:pzgik:id:" + rzednaDolu_relation.Id);
                }
            }
            // Returns the featureMember wrapper, not the renamed feature.
            return xml;
        }
    }
}
