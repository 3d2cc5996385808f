/*
 * Adds startObiekt, cyklZyciaObiektu and koniecObiekt to GES_ReferencyjnyObiektPrzestrzenny and
 * handles their parsing, checks and XML output, each step first calling the base class. Archiwalny
 * is derived from these fields, and ToXml renames the base element to ges:GES_ObiektWersjonowany,
 * the tag that GES_ObiektGESUT.ToXml then looks up and renames again.
 */
using GMLLib.GML;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    public abstract class GES_ObiektWersjonowany : GES_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany

    {
        /// <summary>
        /// True once koniecObiekt or the lifecycle's KoniecWersjiObiektu is set; example:
        /// koniecObiekt null but KoniecWersjiObiektu set gives true, and both unset gives false.
        /// </summary>
        public bool Archiwalny
        {
            get
            {
                return (this.koniecObiekt.HasValue || (this.cyklZyciaObiektu != null && this.cyklZyciaObiektu.KoniecWersjiObiektu.HasValue));
            }
        }

        protected DateTime? startObiekt;
        public DateTime? StartObiekt { get => startObiekt; set => startObiekt = value; }

        protected BT_CyklZyciaInfo cyklZyciaObiektu;
        public BT_CyklZyciaInfo CyklZyciaObiektu { get => cyklZyciaObiektu; set => cyklZyciaObiektu = value; }
        /// <summary>
        /// Second name for the same cyklZyciaObiektu field; setting either property changes both.
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia { get => cyklZyciaObiektu; set => cyklZyciaObiektu = value; }

        protected DateTime? koniecObiekt;
        public DateTime? KoniecObiekt { get => koniecObiekt; set => koniecObiekt = value; }
       

        public GES_ObiektWersjonowany(String gmlId, Identifier identifier, BT_Identyfikator idIIP,  DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, DateTime? koniecObiekt = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.cyklZyciaObiektu = cyklZyciaObiektu;
            this.koniecObiekt = koniecObiekt;
        }
        public GES_ObiektWersjonowany(XmlElement xmlElement) :base(xmlElement)
        {
            // Scratch nil reason for the date elements, shared by them and not stored on the
            // object.
            NilReason? nilReason=null;
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())

                switch (childNode.LocalName)
                {

                    case "startObiekt":
                        StartObiekt = childNode.GetDateTimeFromXml(ref nilReason, ref bledy);
                        // Parse-time error 300001 when the element exists but yields no date; a
                        // missing element is caught later by CheckErrorPusteStartObiekt as 300002.
                        if (StartObiekt == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300001), this, "startObiekt", ""));
                        break;

                    case "cyklZyciaObiektu":
                        cyklZyciaObiektu = new BT_CyklZyciaInfo(childNode,ref bledy);

                        break;

                    case "koniecObiekt":
                        koniecObiekt = childNode.GetDateTimeFromXml(ref nilReason, ref bledy);

                        break;
                }
        }

        /// <summary>
        /// Orders errors as base errors, lifecycle errors, then the two presence checks, which
        /// append to errorList themselves.
        /// </summary>
        public override List<Blad> CheckConstraints(Boolean xml = false)
        {
            List<Blad> errorList = new List<Blad>();
            errorList.AddRange(base.CheckConstraints(xml));

            if (this.cyklZyciaObiektu != null)
                errorList.AddRange(this.cyklZyciaObiektu.CheckConstraints(xml));

            CheckErrorPusteStartObiekt(errorList);
            CheckErrorPustyCyklZyciaObiektu(errorList);

            return errorList;
        }

        protected Blad CheckErrorPusteStartObiekt(IList<Blad> bledy = null)
        {
            Boolean error = (this.startObiekt == null);

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300002), this, "startObiekt", "");
                if (bledy!=null) bledy.Add(blad);
                return blad;
            }
            return null;
        }

        protected Blad CheckErrorPustyCyklZyciaObiektu(IList<Blad> bledy = null)
        {
            Boolean error = (this.cyklZyciaObiektu == null);

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300003), this,"cyklZyciaObiektu", "");
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, Boolean migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);

            XmlElement childElement = (XmlElement)result.GetElementsByTagName("ges:GES_ReferencyjnyObiektPrzestrzenny")[0];
            childElement = (XmlElement)childElement.RenameNode("ges:GES_ObiektWersjonowany", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0"); //change element name

            // Each of the three elements is written only when it has a value, in the order
            // startObiekt, cyklZyciaObiektu, koniecObiekt.
            if (startObiekt.HasValue)
                childElement.AppendXmlElement("ges:startObiekt", startObiekt.Krotka());

            if (cyklZyciaObiektu != null)
                childElement.AppendXmlElement("ges:cyklZyciaObiektu", cyklZyciaObiektu);

            if (koniecObiekt.HasValue)
                childElement.AppendXmlElement("ges:koniecObiekt", koniecObiekt.Krotka());

            return result;

         
        }

    }
}
