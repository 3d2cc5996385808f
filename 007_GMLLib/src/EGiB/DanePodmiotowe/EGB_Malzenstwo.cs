/*
 * Models a marriage as a registered subject with a status and two natural persons, and converts it
 * to and from GML XML. An instance can be built from person objects, or parsed from an XmlElement;
 * a parsed instance keeps the two persons only as Relation references and leaves the person
 * objects null. CheckConstraints appends the base errors, then checks status, the two persons and
 * the allowed status range. ToXml extends the base element and writes each person link either from
 * the object's Id or, in migrate mode, from the stored relation href.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.ModelPodstawowy;

namespace GMLLib.EGiB.DanePodmiotowe
{
    public class EGB_Malzenstwo : EGB_OgolnyObiekt, IPodmiotNazwany
    {
        /// <summary>
        /// Null means no status was given; CheckErrorBrakStatus reports that case as error 35000.
        /// </summary>
        private EGB_StatusPodmiotuEwid? status;
        private EGB_OsobaFizyczna osobaFizyczna2;
        /// <summary>
        /// The relation fields are filled only by the XML constructor, so an instance built from
        /// objects fails the xml-mode relation checks until they are set.
        /// </summary>
        private Relation osobaFizyczna2_relation;
        private EGB_OsobaFizyczna osobaFizyczna3;
        private Relation osobaFizyczna3_relation;
        #region Properties
        
        public EGB_StatusPodmiotuEwid? Status
        {
            get => status;

            set => status = value;
        }
        public EGB_OsobaFizyczna OsobaFizyczna2
        {
            get => osobaFizyczna2;

            set => osobaFizyczna2 = value;
        }
        public Relation OsobaFizyczna2_relation {get => osobaFizyczna2_relation; set => osobaFizyczna2_relation = value; }
        public EGB_OsobaFizyczna OsobaFizyczna3
        {
            get => osobaFizyczna3;

            set => osobaFizyczna3 = value;
        }
        public Relation OsobaFizyczna3_relation {get => osobaFizyczna3_relation; set => osobaFizyczna3_relation = value; }
        /// <summary>
        /// A null person adds an empty string, so one missing person leaves a leading or trailing
        /// space, and two missing give a single space.
        /// </summary>
        public string Nazwa => OsobaFizyczna2?.Nazwa + " " +  OsobaFizyczna3?.Nazwa;
        #endregion

        #region Constructors

        public EGB_Malzenstwo(string gmlId, Identifier identifier, BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt, EGB_StatusPodmiotuEwid? status, EGB_OsobaFizyczna osobaFizyczna2,
            EGB_OsobaFizyczna osobaFizyczna3, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null,
            EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.status = status;
            this.osobaFizyczna2 = osobaFizyczna2;
            this.osobaFizyczna3 = osobaFizyczna3;
        }

        /// <summary>
        /// The common object elements are skipped here. Any other unrecognised child element is
        /// recorded as error 35004 with its qualified name.
        /// </summary>
        public EGB_Malzenstwo(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason passed by ref to GetEnumFromXml; its value is not used
            // afterwards.
            NilReason? test = null;
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "identifier": break;
                    case "idIIP": break;
                    case "startObiekt": break;
                    case "startWersjaObiekt": break;
                    case "koniecObiekt": break;
                    case "koniecWersjaObiekt": break;
                    case "podstawaPrawnaUtworzeniaWersjiObiektu": break;
                    case "podstawaPrawnaUsunieciaObiektu": break;
                    case "dokument2": break;
                    
                    case "status":
                        status = (EGB_StatusPodmiotuEwid?)item.GetEnumFromXml(ref test,ref bledy);
                        break;
                    case "osobaFizyczna2":
                        // Only the reference is kept; OsobaFizyczna2 stays null, so Nazwa and
                        // ToString show nothing for this person on a parsed instance.
                        osobaFizyczna2_relation = new Relation(item,ref bledy);
                        break;
                    case "osobaFizyczna3":
                        osobaFizyczna3_relation = new Relation(item,ref bledy);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(35004), this, nameof(EGB_Malzenstwo),
                            item.Name));
                        break;
                }
            }
        }
        #endregion

        #region Checkers

        /// <summary>
        /// Errors come in a fixed order: base errors, missing status (35000), missing persons
        /// (35001, 35002), then status out of range (35003). The xml flag selects whether the
        /// relation references or the person objects are checked.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckErrorBrakStatus(bledy);
            CheckRelations(bledy, xml);
            CheckErrorZakresStatusow(bledy);
            return bledy;
        }

        /*
         status != "malzenstwoObywateliPolskich" && status != "malzenstwoJedenCudzoziemiec" ! BladKatalogowy(35003)
         */
        private Blad CheckErrorZakresStatusow(List<Blad> bledy = null)
        {
            Blad blad = null;
            // A null status is skipped here and is reported only by CheckErrorBrakStatus. Any
            // value other than the two marriage statuses yields 35003 with the enum name as its
            // value.
            if (status.HasValue && status.Value != EGB_StatusPodmiotuEwid.malzenstwoObywateliPolskich &&
                status.Value != EGB_StatusPodmiotuEwid.malzenstwoJedenCudzoziemiec)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(35003), this, nameof(status), status.ToString());
                bledy?.Add(blad);
            }

            return blad;
        }

        
        /*
         {status==null} ! BladKatalogowy(35000)
         */
        private Blad CheckErrorBrakStatus(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (!status.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(35000), this, nameof(status), "");
                bledy?.Add(blad);
            }

            return blad;
        }
        // Check Relations
        private List<Blad> CheckRelations(List<Blad> bledy = null, bool xml = false)
        {
            // Errors are collected locally, appended to the caller's list and also returned.
            List<Blad> blady = new List<Blad>();
            // Both branches use codes 35001 and 35002, but the reported member name differs: the
            // relation field in xml mode, the person field otherwise.
            if (xml)
            {
                if (osobaFizyczna2_relation == null)
                {
                    blady.Add(new Blad(KatalogBledow.BladKatalogowy(35001), this, nameof(osobaFizyczna2_relation), ""));
                }

                if (osobaFizyczna3_relation == null)
                {
                    blady.Add(new Blad(KatalogBledow.BladKatalogowy(35002), this, nameof(osobaFizyczna3_relation), ""));
                }
            }
            else
            {
                if (osobaFizyczna2 == null)
                {
                    blady.Add(new Blad(KatalogBledow.BladKatalogowy(35001), this, nameof(osobaFizyczna2), ""));
                }

                if (osobaFizyczna3 == null)
                {
                    blady.Add(new Blad(KatalogBledow.BladKatalogowy(35002), this, nameof(osobaFizyczna3), ""));
                }
            }
            bledy.AddRange(blady);
            return blady;
        }

        #endregion

        #region XmlConverters

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);

            // The base output contains an egb:EGB_OgolnyObiekt element; the first match is renamed
            // to egb:EGB_Malzenstwo, and the renamed node is used for the appends that follow.
            XmlElement xmlContent =
                (XmlElement) xmlElement.GetElementsByTagName("egb:" + nameof(EGB_OgolnyObiekt))[0];
            xmlContent = (XmlElement) xmlContent.RenameNode("egb:" + nameof(EGB_Malzenstwo), "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            xmlContent.AppendXmlElement("egb:" + nameof(status), status);
            // Outside migrate mode the href is built from the person's Id; for example, Id "A1"
            // gives "urn:pzgik:id:A1". A missing person yields an element without an href.
            if (!migrateMode)
            {
                if(OsobaFizyczna2 != null)
                    xmlContent.AppendXmlElement("egb:" + nameof(osobaFizyczna2), null, "xlink:href", "urn:pzgik:id:" + OsobaFizyczna2.Id);
                else
                    xmlContent.AppendXmlElement("egb:" + nameof(osobaFizyczna2));
                
                
                if(OsobaFizyczna3 != null)
                    xmlContent.AppendXmlElement("egb:" + nameof(osobaFizyczna3), null, "xlink:href", "urn:pzgik:id:" + OsobaFizyczna3.Id);
                else
                    xmlContent.AppendXmlElement("egb:" + nameof(osobaFizyczna3));
            }
            else
            {
                // In migrate mode the parsed Href is copied unchanged, so a parsed instance can be
                // written back without resolving the person objects.
                if(osobaFizyczna2_relation != null)
                    xmlContent.AppendXmlElement("egb:" + nameof(osobaFizyczna2), null, "xlink:href", osobaFizyczna2_relation.Href);
                else
                    xmlContent.AppendXmlElement("egb:" + nameof(osobaFizyczna2));
                
                if(osobaFizyczna3_relation !=null)
                    xmlContent.AppendXmlElement("egb:" + nameof(osobaFizyczna3), null, "xlink:href", osobaFizyczna3_relation.Href);
                else
                    xmlContent.AppendXmlElement("egb:" + nameof(osobaFizyczna3));
            }

            // Returns the outer element from the base, which holds the renamed content.
            return xmlElement;
        }

        #endregion

        public override string ToString()
        {
            // A missing person becomes an empty string, so with both persons null the result is "
            // i ".
            return OsobaFizyczna2?.ToString() + " i "+ OsobaFizyczna3?.ToString();
        }
    } 
}
