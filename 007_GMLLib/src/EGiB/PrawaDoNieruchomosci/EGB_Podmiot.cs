/*
 * Wraps one of four alternative objects (osobaFizyczna5, malzenstwo4, podmiotGrupowy1,
 * instytucja3) behind one set of versioned-object properties, so callers can read and write shared
 * attributes without knowing which alternative is filled. Each delegating property checks the
 * fields in a fixed order and uses the first non-null one: instytucja3, then osobaFizyczna5, then
 * malzenstwo4, then podmiotGrupowy1. An instance built from XML holds only Relation references for
 * the alternatives, while one built in code holds the alternative objects themselves. ToXml writes
 * from the objects normally and from the relations in migrate mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using GMLLib.ModelPodstawowy;
using GMLLib.EGiB.DanePodmiotowe;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.EGiB.PrawaDoNieruchomosci;

namespace GMLLib.EGiB.PrawaDoNieruchomosci
{
    public class EGB_Podmiot : IToXml, GML.IObiektWersjonowany, GML.IReferencyjnyObiektPrzestrzenny, GML.IObiektPrzestrzenny
    {
        /// <summary>
        /// Each alternative is an object plus a Relation. The XML constructor fills only the
        /// Relation and the object constructor only the object, so which of each pair is populated
        /// depends on how the instance was created.
        /// </summary>
        private EGB_OsobaFizyczna osobaFizyczna5;
		private Relation osobaFizyczna5_relation;
		private EGB_Malzenstwo malzenstwo4;
		private Relation malzenstwo4_relation;
		private EGB_PodmiotGrupowy podmiotGrupowy1;
		private Relation podmiotGrupowy1_relation;
		private EGB_Instytucja instytucja3;
		private Relation instytucja3_relation;
		public EGB_OsobaFizyczna OsobaFizyczna5 { get => osobaFizyczna5; set => osobaFizyczna5 = value; }
		public Relation OsobaFizyczna5_relation { get => osobaFizyczna5_relation; set => osobaFizyczna5_relation = value; }
		public EGB_Malzenstwo Malzenstwo4 { get => malzenstwo4; set => malzenstwo4 = value; }
		public Relation Malzenstwo4_relation { get => malzenstwo4_relation; set => malzenstwo4_relation = value; }
		public EGB_PodmiotGrupowy PodmiotGrupowy1 { get => podmiotGrupowy1; set => podmiotGrupowy1 = value; }
		public Relation PodmiotGrupowy1_relation { get => podmiotGrupowy1_relation; set => podmiotGrupowy1_relation = value; }
		public EGB_Instytucja Instytucja3 { get => instytucja3; set => instytucja3 = value; }
		public Relation Instytucja3_relation { get => instytucja3_relation; set => instytucja3_relation = value; }
		
		public List<Blad> Bledy { get => bledy; }
		/// <summary>
		/// If all four alternatives are null, the result is null. That is the case after XML
		/// parsing until the objects are assigned through their properties.
		/// </summary>
		public EGB_StatusPodmiotuEwid? Status
		{
			get
			{
				EGB_StatusPodmiotuEwid? _status = null;
				if (instytucja3 != null)
					_status = instytucja3.Status;
				else if (osobaFizyczna5 != null)
					_status = osobaFizyczna5.Status;
				else if (malzenstwo4 != null)
					_status = malzenstwo4.Status;
				else if (podmiotGrupowy1 != null)
					_status = podmiotGrupowy1.Status;
				return _status;
			}
		}
		/// <summary>
		/// Uses the same lookup order as Status and returns null when no alternative object is set.
		/// </summary>
		public string Id
		{
			get
			{
				string _id = null;
				if (instytucja3 != null)
					_id = instytucja3.Id;
				else if (osobaFizyczna5 != null)
					_id = osobaFizyczna5.Id;
				else if (malzenstwo4 != null)
					_id = malzenstwo4.Id;
				else if (podmiotGrupowy1 != null)
					_id = podmiotGrupowy1.Id;
				return _id;
			}
		}
		/// <summary>
		/// The getter and the setter both go to the first non-null alternative. If none is set,
		/// assignment has no effect and the getter keeps returning null. If two are set, only the
		/// higher-priority one is touched: with instytucja3 and osobaFizyczna5 both present, only
		/// instytucja3.Identifier is read or changed.
		/// </summary>
		public Identifier Identifier
		{
			get
			{
				Identifier _identifier = null;
				if (instytucja3 != null)
					_identifier = instytucja3.Identifier;
				else if (osobaFizyczna5 != null)
					_identifier = osobaFizyczna5.Identifier;
				else if (malzenstwo4 != null)
					_identifier = malzenstwo4.Identifier;
				else if (podmiotGrupowy1 != null)
					_identifier = podmiotGrupowy1.Identifier;
				return _identifier;
			}
			set
			{
				if (instytucja3 != null)
					instytucja3.Identifier = value;
				else if (osobaFizyczna5 != null)
					osobaFizyczna5.Identifier = value;
				else if (malzenstwo4 != null)
					malzenstwo4.Identifier = value;
				else if (podmiotGrupowy1 != null)
					podmiotGrupowy1.Identifier = value;
			}
		}
		public List<BT_ZbiorDanychPrzestrzennych> Zbior
		{
			get
			{
				List<BT_ZbiorDanychPrzestrzennych> _zbior = null;
				if (instytucja3 != null)
					_zbior = instytucja3.Zbior;
				else if (osobaFizyczna5 != null)
					_zbior = osobaFizyczna5.Zbior;
				else if (malzenstwo4 != null)
					_zbior = malzenstwo4.Zbior;
				else if (podmiotGrupowy1 != null)
					_zbior = podmiotGrupowy1.Zbior;
				return _zbior;
			}
			set
			{
				if (instytucja3 != null)
					instytucja3.Zbior = value;
				else if (osobaFizyczna5 != null)
					osobaFizyczna5.Zbior = value;
				else if (malzenstwo4 != null)
					malzenstwo4.Zbior = value;
				else if (podmiotGrupowy1 != null)
					podmiotGrupowy1.Zbior = value;
			}
		}
		public List<Relation> Zbior_relation
		{
			get
			{
				List<Relation> _zbior_relation = null;
				if (instytucja3 != null)
					_zbior_relation = instytucja3.Zbior_relation;
				else if (osobaFizyczna5 != null)
					_zbior_relation = osobaFizyczna5.Zbior_relation;
				else if (malzenstwo4 != null)
					_zbior_relation = malzenstwo4.Zbior_relation;
				else if (podmiotGrupowy1 != null)
					_zbior_relation = podmiotGrupowy1.Zbior_relation;
				return _zbior_relation;
			}
			set
			{
				if (instytucja3 != null)
					instytucja3.Zbior_relation = value;
				else if (osobaFizyczna5 != null)
					osobaFizyczna5.Zbior_relation = value;
				else if (malzenstwo4 != null)
					malzenstwo4.Zbior_relation = value;
				else if (podmiotGrupowy1 != null)
					podmiotGrupowy1.Zbior_relation = value;
			}
		}
		public BT_Identyfikator IdIIP
		{
			get
			{
				BT_Identyfikator _idIIP = null;
				if (instytucja3 != null)
					_idIIP = instytucja3.IdIIP;
				else if (osobaFizyczna5 != null)
					_idIIP = osobaFizyczna5.IdIIP;
				else if (malzenstwo4 != null)
					_idIIP = malzenstwo4.IdIIP;
				else if (podmiotGrupowy1 != null)
					_idIIP = podmiotGrupowy1.IdIIP;
				return _idIIP;
			}
			set
			{
				if (instytucja3 != null)
					instytucja3.IdIIP = value;
				else if (osobaFizyczna5 != null)
					osobaFizyczna5.IdIIP = value;
				else if (malzenstwo4 != null)
					malzenstwo4.IdIIP = value;
				else if (podmiotGrupowy1 != null)
					podmiotGrupowy1.IdIIP = value;
			}
		}
		public BT_CyklZyciaInfo CyklZycia
		{
			get
			{
				BT_CyklZyciaInfo _cyklZycia = null;
				if (instytucja3 != null)
					_cyklZycia = instytucja3.CyklZycia;
				else if (osobaFizyczna5 != null)
					_cyklZycia = osobaFizyczna5.CyklZycia;
				else if (malzenstwo4 != null)
					_cyklZycia = malzenstwo4.CyklZycia;
				else if (podmiotGrupowy1 != null)
					_cyklZycia = podmiotGrupowy1.CyklZycia;
				return _cyklZycia;
			}
			set
			{
				if (instytucja3 != null)
					instytucja3.CyklZycia = value;
				else if (osobaFizyczna5 != null)
					osobaFizyczna5.CyklZycia = value;
				else if (malzenstwo4 != null)
					malzenstwo4.CyklZycia = value;
				else if (podmiotGrupowy1 != null)
					podmiotGrupowy1.CyklZycia = value;
			}
		}
		public DateTime? StartObiekt
		{
			get
			{
				DateTime? _startObiekt = null;
				if (instytucja3 != null)
					_startObiekt = instytucja3.StartObiekt;
				else if (osobaFizyczna5 != null)
					_startObiekt = osobaFizyczna5.StartObiekt;
				else if (malzenstwo4 != null)
					_startObiekt = malzenstwo4.StartObiekt;
				else if (podmiotGrupowy1 != null)
					_startObiekt = podmiotGrupowy1.StartObiekt;
				return _startObiekt;
			}
			set
			{
				if (instytucja3 != null)
					instytucja3.StartObiekt = value;
				else if (osobaFizyczna5 != null)
					osobaFizyczna5.StartObiekt = value;
				else if (malzenstwo4 != null)
					malzenstwo4.StartObiekt = value;
				else if (podmiotGrupowy1 != null)
					podmiotGrupowy1.StartObiekt = value;
			}
		}
		public DateTime? KoniecObiekt
		{
			get
			{
				DateTime? _koniecObiekt = null;
				if (instytucja3 != null)
					_koniecObiekt = instytucja3.KoniecObiekt;
				else if (osobaFizyczna5 != null)
					_koniecObiekt = osobaFizyczna5.KoniecObiekt;
				else if (malzenstwo4 != null)
					_koniecObiekt = malzenstwo4.KoniecObiekt;
				else if (podmiotGrupowy1 != null)
					_koniecObiekt = podmiotGrupowy1.KoniecObiekt;
				return _koniecObiekt;
			}
			set
			{
				if (instytucja3 != null)
					instytucja3.KoniecObiekt = value;
				else if (osobaFizyczna5 != null)
					osobaFizyczna5.KoniecObiekt = value;
				else if (malzenstwo4 != null)
					malzenstwo4.KoniecObiekt = value;
				else if (podmiotGrupowy1 != null)
					podmiotGrupowy1.KoniecObiekt = value;
			}
		}
		/// <summary>
		/// Unlike the nullable properties, this falls back to false when no alternative is set, so
		/// an empty wrapper reads as not archival. It has only a getter, so the archival state
		/// cannot be changed through the wrapper.
		/// </summary>
		public bool Archiwalny
		{
			get
			{
				bool _archiwalny = false;
				if (instytucja3 != null)
					_archiwalny = instytucja3.Archiwalny;
				else if (osobaFizyczna5 != null)
					_archiwalny = osobaFizyczna5.Archiwalny;
				else if (malzenstwo4 != null)
					_archiwalny = malzenstwo4.Archiwalny;
				else if (podmiotGrupowy1 != null)
					_archiwalny = podmiotGrupowy1.Archiwalny;
				return _archiwalny;
			}

		}

		/// <summary>
		/// Collects this instance's parse errors; the XML constructor also copies them into the
		/// caller's list.
		/// </summary>
		private List<Blad> bledy = new List<Blad>();

		/// <summary>
		/// Every parameter is optional. For example, new EGB_Podmiot(instytucja3: x) gives a
		/// wrapper whose delegating properties all resolve to x. All relations stay null, so in
		/// migrate mode ToXml writes no children for such an instance.
		/// </summary>
		public EGB_Podmiot(EGB_OsobaFizyczna osobaFizyczna5 = null, EGB_Malzenstwo malzenstwo4 = null, EGB_PodmiotGrupowy podmiotGrupowy1 = null, EGB_Instytucja instytucja3 = null)
        {

            this.osobaFizyczna5 = osobaFizyczna5;
            this.malzenstwo4 = malzenstwo4;
            this.podmiotGrupowy1 = podmiotGrupowy1;
            this.instytucja3 = instytucja3;
        }

        /// <summary>
        /// Reads two levels down: for each child element of the given element, it looks at that
        /// child's own child elements. Only the Relation fields are filled, and the alternative
        /// objects remain null until they are assigned.
        /// </summary>
        public EGB_Podmiot(XmlElement xmlElement, ref List<Blad> bledy)
        {
            foreach (XmlElement xElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                foreach (XmlElement element in xElement.ChildNodes.OfType<XmlElement>())
                {
                    // A repeated reference element overwrites the earlier Relation, so the last
                    // occurrence wins.
                    switch (element.LocalName)
                    {
                        case "osobaFizyczna5":
                            this.osobaFizyczna5_relation = new Relation(element, ref this.bledy);
                            break;
                        case "malzenstwo4":
                            this.malzenstwo4_relation = new Relation(element, ref this.bledy);
                            break;
                        case "podmiotGrupowy1":
                            this.podmiotGrupowy1_relation = new Relation(element, ref this.bledy);
                            break;
                        case "instytucja3":
                            this.instytucja3_relation = new Relation(element, ref this.bledy);
                            break;
                        // Any other element name is recorded as catalogue error 10027 with the
                        // element's qualified name, and parsing continues with the next element.
                        default:
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10027), this, "EGB_Podmiot", element.Name));
                            break;
                    }
                }
            }
            // Here bledy is the caller's list passed by ref, not the field. Errors gathered in
            // this.bledy are appended to it, and the field keeps its own entries for the Bledy
            // property.
            bledy.AddRange(this.bledy);
        }

        public List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            return bledy;
        }

        /// <summary>
        /// Builds an EGB_Podmiot element in the egb namespace and adds one xlink:href child per
        /// filled alternative. Outside migrate mode the href is "urn:pzgik:id:" followed by the
        /// alternative's Id, so an instytucja3 with Id "X" gives "urn:pzgik:id:X". In migrate mode
        /// the stored Relation Href is written as it is.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var p = xmlDocument.CreateElement("egb", "EGB_Podmiot", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // An instance parsed from XML has only relations, so without migrate mode it produces
            // an element with no children.
            if (!migrateMode)
            {
                if (osobaFizyczna5 != null)
                    p.AppendXmlElement("egb:osobaFizyczna5", null, "xlink:href", "urn:pzgik:id:" + osobaFizyczna5.Id);
                if (malzenstwo4 != null)
                    p.AppendXmlElement("egb:malzenstwo4", null, "xlink:href", "urn:pzgik:id:" + malzenstwo4.Id);
                if (podmiotGrupowy1 != null)
                    p.AppendXmlElement("egb:podmiotGrupowy1", null, "xlink:href", "urn:pzgik:id:" + podmiotGrupowy1.Id);
                if (instytucja3 != null)
                    p.AppendXmlElement("egb:instytucja3", null, "xlink:href", "urn:pzgik:id:" + instytucja3.Id);
            }
            else
            {
                if (osobaFizyczna5_relation != null)
                    p.AppendXmlElement("egb:osobaFizyczna5", null, "xlink:href", osobaFizyczna5_relation.Href);
                if (malzenstwo4_relation != null)
                    p.AppendXmlElement("egb:malzenstwo4", null, "xlink:href", malzenstwo4_relation.Href);
                if (podmiotGrupowy1_relation != null)
                    p.AppendXmlElement("egb:podmiotGrupowy1", null, "xlink:href", podmiotGrupowy1_relation.Href);
                if (instytucja3_relation != null)
                    p.AppendXmlElement("egb:instytucja3", null, "xlink:href", instytucja3_relation.Href);
            }
            return p;
        }

        /// <summary>
        /// Uses a different priority from the properties: instytucja3, then malzenstwo4, then
        /// osobaFizyczna5, then podmiotGrupowy1. An empty wrapper yields an empty string.
        /// </summary>
        public override string ToString()
        {
            string s = "";
            if (Instytucja3 != null)
                s += Instytucja3.ToString();
            else if (Malzenstwo4 != null)
                s += Malzenstwo4.ToString();
            else if (OsobaFizyczna5 != null)
                s += OsobaFizyczna5.ToString();
            else if (PodmiotGrupowy1 != null)
                s += PodmiotGrupowy1.ToString();
            return s;
        }
    }
}
