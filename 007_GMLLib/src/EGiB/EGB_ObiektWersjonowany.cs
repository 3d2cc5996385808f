/*
 * Models an EGiB object with four nullable lifecycle dates on top of the base spatial object: the
 * start and end of the object, and the start and end of its current version. The dates arrive
 * through the value constructor, the property setters or the XML constructor, which lets the base
 * parse run first. CheckConstraints appends this class's date rules after the base errors. ToXml
 * reuses the base element tree, renaming its inner element before appending the dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB;
using GMLLib.GML;
using GMLLib.ModelPodstawowy;

namespace GMLLib.EGiB
{
    public class EGB_ObiektWersjonowany : EGB_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
    {
        /// <summary>
        /// Either end date alone is enough to make this true; for example, only koniecWersjaObiekt
        /// set gives true, and both null gives false.
        /// </summary>
        public bool Archiwalny { get { return (koniecObiekt.HasValue || koniecWersjaObiekt.HasValue) ? true : false; } }

        protected DateTime? startObiekt;
        public DateTime? StartObiekt { get { return startObiekt; } set { startObiekt = value; } }

        protected DateTime? koniecObiekt;
        public DateTime? KoniecObiekt { get { return koniecObiekt; } set { koniecObiekt = value; } }
        protected DateTime? koniecWersjaObiekt;
        public DateTime? KoniecWersjaObiekt { get { return koniecWersjaObiekt; } set { koniecWersjaObiekt = value; } }
        protected DateTime? startWersjaObiekt;
        public DateTime? StartWersjaObiekt { get { return startWersjaObiekt; } set { startWersjaObiekt = value; } }
        public BT_CyklZyciaInfo CyklZycia
        {
            get
            {
                // Only startWersjaObiekt and koniecWersjaObiekt pass through here. The setter
                // writes back the same two fields and leaves the other two dates untouched.
                return new BT_CyklZyciaInfo(startWersjaObiekt, koniecWersjaObiekt);
            }
            set
            {
                startWersjaObiekt = value.PoczatekWersjiObiektu;
                koniecWersjaObiekt = value.KoniecWersjiObiektu;
            }
        }

        /// <summary>
        /// The end dates default to null, so an object built without them is current and Archiwalny
        /// is false.
        /// </summary>
        public EGB_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.startWersjaObiekt = startWersjaObiekt;
            this.koniecObiekt = koniecObiekt;
            this.koniecWersjaObiekt = koniecWersjaObiekt;
        }

        /// <summary>
        /// The base constructor has already read gml:id and idIIP. This loop ignores every child
        /// except the four date elements, and a repeated element overwrites the earlier value.
        /// </summary>
        public EGB_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason is shared by all four reads and is not looked at afterwards; read
            // problems are added to the inherited bledy list.
            Nullable<NilReason> nilReason;
            nilReason = null;

            foreach (var xml in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (xml.LocalName)
                {
                    case "startObiekt":
                        startObiekt = GMLLib.Extension.GetDateTimeFromXml(xml, ref nilReason, ref bledy);
                        // A value equal to DateTime.MinValue adds catalogue error 10029 for
                        // startObiekt but is still kept. The other three dates get no such check.
                        if (startObiekt == DateTime.MinValue) bledy.Add(new Blad(GMLLib.KatalogBledow.BladKatalogowy(10029), this, "startObiekt", ""));
                        break;
                    case "startWersjaObiekt":
                        startWersjaObiekt = GMLLib.Extension.GetDateTimeFromXml(xml, ref nilReason, ref bledy);
                        break;
                    case "koniecObiekt":
                        koniecObiekt = GMLLib.Extension.GetDateTimeFromXml(xml, ref nilReason, ref bledy);
                        break;
                    case "koniecWersjaObiekt":
                        koniecWersjaObiekt = GMLLib.Extension.GetDateTimeFromXml(xml, ref nilReason, ref bledy);
                        break;
                }
        }

        /// <summary>
        /// Errors come out in a fixed order: base errors, then the two missing-start checks, then
        /// the three chronology rules. Each helper adds its own error to this list.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            CheckErrorBrakStartObiekt(bledy);
            CheckErrorBrakStartWersjaObiekt(bledy);
            CheckErrorChronologiaStartObiekt(bledy);
            CheckErrorChronologiaKoniecWersji(bledy);
            CheckErrorChronologiaKoniecObiekt(bledy);

            return bledy;
        }

        /// <summary>
        /// When both end dates are set they must be equal; koniecObiekt 2020-06-01 with
        /// koniecWersjaObiekt 2020-05-01 gives error 10905, reported on koniecWersjaObiekt. If
        /// either date is null, nothing is checked.
        /// </summary>
        private Blad CheckErrorChronologiaKoniecObiekt(List<Blad> bledy = null)
        {
            Blad error = null;
            if (koniecObiekt.HasValue && koniecWersjaObiekt.HasValue && KoniecObiekt != koniecWersjaObiekt)
            {
                error = new Blad(GMLLib.KatalogBledow.BladKatalogowy(10905), this, "koniecWersjaObiekt", koniecWersjaObiekt.ToString());
                bledy?.Add(error);
            }

            return error;
        }

        /// <summary>
        /// Fires only when koniecWersjaObiekt, startObiekt and startWersjaObiekt are all set and
        /// the version ends before it starts; a start of 2021-01-10 with an end of 2021-01-05 gives
        /// error 10904. A null startObiekt skips the check even though it is not compared.
        /// </summary>
        private Blad CheckErrorChronologiaKoniecWersji(List<Blad> bledy = null)
        {
            Blad error = null;
            if (koniecWersjaObiekt.HasValue && startObiekt.HasValue && startWersjaObiekt.HasValue && koniecWersjaObiekt < startWersjaObiekt)
            {
                error = new Blad(GMLLib.KatalogBledow.BladKatalogowy(10904), this, "koniecWersjaObiekt", koniecWersjaObiekt.ToString());
                bledy?.Add(error);
            }

            return error;
        }

        /// <summary>
        /// The object may not start after its version does; startObiekt 2020-05-01 with
        /// startWersjaObiekt 2020-03-01 gives error 10903. A missing or MinValue startWersjaObiekt
        /// skips the rule. A null startObiekt makes the lifted comparison false, which leaves that
        /// case to the missing-start check.
        /// </summary>
        private Blad CheckErrorChronologiaStartObiekt(List<Blad> bledy = null)
        {
            Blad error = null;
            if (startWersjaObiekt.HasValue && startWersjaObiekt != DateTime.MinValue && startObiekt > startWersjaObiekt)
            {
                error = new Blad(GMLLib.KatalogBledow.BladKatalogowy(10903), this, "startObiekt", startObiekt.ToString());
                bledy?.Add(error);
            }

            return error;
        }

        /// <summary>
        /// Reports error 10032 only for null; a MinValue read from XML passes here.
        /// </summary>
        private Blad CheckErrorBrakStartObiekt(List<Blad> bledy = null)
        {
            Blad error = null;
            if (!startObiekt.HasValue)
            {
                error = new Blad(GMLLib.KatalogBledow.BladKatalogowy(10032), this, "startObiekt", "");
                bledy?.Add(error);
            }

            return error;
        }

        private Blad CheckErrorBrakStartWersjaObiekt(List<Blad> bledy = null)
        {
            Blad error = null;
            if (!startWersjaObiekt.HasValue)
            {
                error = new Blad(GMLLib.KatalogBledow.BladKatalogowy(10900), this, "startWersjaObiekt", "");
                bledy?.Add(error);
            }

            return error;
        }

        /// <summary>
        /// Takes the first element whose qualified name is egb:EGB_ReferencyjnyObiektPrzestrzenny
        /// from the base output. It is renamed to egb:EGB_ObiektWersjonowany, and the dates are
        /// appended to the node that RenameNode returns.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement gml_featureMember = base.ToXml(xmlDocument, migrateMode);
            XmlElement egb_referencyjnyObiektPrzestrzenny = (XmlElement)gml_featureMember.GetElementsByTagName("egb:EGB_ReferencyjnyObiektPrzestrzenny")[0];
            egb_referencyjnyObiektPrzestrzenny = (XmlElement)GMLLib.Extension.RenameNode(egb_referencyjnyObiektPrzestrzenny, "egb:EGB_ObiektWersjonowany", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // Both start dates are appended without a check and ahead of the end dates. The end
            // dates are written only when set, so a current object carries no end elements.
            GMLLib.Extension.AppendXmlElement(egb_referencyjnyObiektPrzestrzenny, "egb:startObiekt", startObiekt);
            GMLLib.Extension.AppendXmlElement(egb_referencyjnyObiektPrzestrzenny, "egb:startWersjaObiekt", startWersjaObiekt);
            if (koniecObiekt.HasValue)
                GMLLib.Extension.AppendXmlElement(egb_referencyjnyObiektPrzestrzenny, "egb:koniecObiekt", koniecObiekt);
            if (koniecWersjaObiekt.HasValue)
                GMLLib.Extension.AppendXmlElement(egb_referencyjnyObiektPrzestrzenny, "egb:koniecWersjaObiekt", koniecWersjaObiekt);
            return gml_featureMember;
        }
    }
}
