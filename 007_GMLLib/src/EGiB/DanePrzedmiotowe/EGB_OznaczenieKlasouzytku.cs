/*
 * Holds a designation made of up to three optional enum codes (OFU, OZU, OZK) and converts it to
 * and from XML. The XML constructor reads the codes from a nested element and logs parse errors to
 * both its own Bledy list and the caller's list. CheckConstraints is a separate validation step
 * that returns a new list of rule violations. Oznaczenie and ToString build the same compact text,
 * and equality and hashing compare all three codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    public class EGB_OznaczenieKlasouzytku : IToXml, IEquatable<EGB_OznaczenieKlasouzytku>
    {
        private EGB_OFU? ofu;
        public EGB_OFU? OFU
        {
            get { return ofu; }
            set { ofu = value; }
        }

        private EGB_OZK? ozk;
        public EGB_OZK? OZK
        {
            get { return ozk; }
            set { ozk = value; }
        }

        private EGB_OZU? ozu;
        public EGB_OZU? OZU
        {
            get { return ozu; }
            set { ozu = value; }
        }

        private List<Blad> bledy = new List<Blad>();

        public List<Blad> Bledy => bledy;

        public string Oznaczenie
        {
            get
            {
                // Parts are joined in a fixed order: OFU, then "/" and OZU, then OZK. For codes a,
                // b, c this gives "a/bc", and with only OFU it gives "a". Text for absent parts is
                // skipped, so a value with only OZK yields just that code.
                string ret = "";
                if (ofu.HasValue)
                    ret += ofu.GetValue();
                if (ozu.HasValue)
                    ret += "/" + ozu.GetValue();
                if (ozk.HasValue)
                    ret += ozk.GetValue();

                return ret;
            }
        }

        /// <summary>
        /// OZU and OZK default to null, so a one-argument call sets only OFU. Nothing is validated
        /// here; callers use CheckConstraints for that.
        /// </summary>
        public EGB_OznaczenieKlasouzytku(EGB_OFU? ofu, EGB_OZU? ozu = null, EGB_OZK? ozk = null)
        {
            this.ofu = ofu;
            this.ozk = ozk;
            this.ozu = ozu;
        }

        /// <summary>
        /// The given element is a wrapper. Only its children named EGB_OznaczenieKlasouzytku are
        /// read for OFU, OZU and OZK. Any other wrapper child raises error 32006, and any other
        /// grandchild raises 32005. If a code appears more than once, the last one read wins. One
        /// nilReason variable is shared across all three reads.
        /// </summary>
        public EGB_OznaczenieKlasouzytku(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            foreach (var xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.LocalName)
                {
                    case "EGB_OznaczenieKlasouzytku":
                        foreach (var xmlNodeChild in xmlNode.ChildNodes.OfType<XmlElement>())
                        {
                            switch (xmlNodeChild.LocalName)
                            {
                                case "OFU":
                                    ofu = xmlNodeChild.GetEnumByValueFromXml<EGB_OFU>(ref nilReason, ref this.bledy, 32002, this, "ofu");
                                    break;
                                case "OZU":
                                    ozu = xmlNodeChild.GetEnumByValueFromXml<EGB_OZU>(ref nilReason, ref this.bledy, 32003, this, "ozu");
                                    break;
                                case "OZK":
                                    ozk = xmlNodeChild.GetEnumByValueFromXml<EGB_OZK>(ref nilReason, ref this.bledy, 32004, this, "ozk");
                                    break;
                                default:
                                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32005), this, xmlNodeChild.Name, xmlNodeChild.Name));
                                    break;
                            }
                        }
                        break;
                    default:
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32006), xmlNode, xmlNode.Name, xmlNode.Name));
                        break;
                }
            }

            // Parse errors are also copied into the caller's list, so a caller parsing many
            // objects can collect errors in one place.
            bledy.AddRange(this.bledy);
        }

        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> ret = new List<Blad>();
            if (!ofu.HasValue)
                ret.Add(new Blad(KatalogBledow.BladKatalogowy(32007), this, "ofu", ""));
            // This is an exclusive-or check. OZU without OZK, or OZK without OZU, is critical
            // error 32008. Having both or neither passes.
            if ((ozu.HasValue && ozk.HasValue == false) || (ozu.HasValue == false && ozk.HasValue))
            {
                ret.Add(
                    new Blad(32008, this, new List<string>() {"ozu", "ozk"},
                        new List<string>() { $"ozu: {ozu}", $" ozk: {ozk}" }, KategoriaBledu.brakAtrybutu,
                        WagaBledu.krytyczny, "Atrybuty OZU i OZK muszą występować łącznie w oznaczeniu klasoużytku")
                );
            }

            return ret;
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlNode = xmlDocument.CreateElement("egb", "EGB_OznaczenieKlasouzytku", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // OFU is always emitted. OZU and OZK are appended only when set, which keeps the child
            // order OFU, OZU, OZK.
            xmlNode.AppendXmlElement("egb:OFU", ofu.GetValue());
            if (OZU.HasValue)
                xmlNode.AppendXmlElement("egb:OZU", ozu.GetValue());
            if (OZK.HasValue)
                xmlNode.AppendXmlElement("egb:OZK", ozk.GetValue());

            return xmlNode;
        }

        public override string ToString()
        {
            string ret = "";
            if (OFU.HasValue)
                ret += OFU.GetValue();
            if (OZU.HasValue)
                ret += "/" + OZU.GetValue();
            if (OZK.HasValue)
                ret += OZK.GetValue();

            return ret;
        }


        public override bool Equals(object obj)
        {
            return Equals(obj as EGB_OznaczenieKlasouzytku);
        }


        public override int GetHashCode()
        {
            // The hashes are combined with multiplier 397, and unchecked lets overflow wrap around
            // instead of throwing. A null Nullable hashes to 0, so an instance with all three
            // codes null hashes to 0.
            unchecked
            {
                int hash = ofu.GetHashCode();
                hash = hash * 397 ^ ozu.GetHashCode();
                hash = hash * 397 ^ ozk.GetHashCode();
                return hash;
            }
        }


        public bool Equals(EGB_OznaczenieKlasouzytku other)
        {
            if (other != null)
            {
                // Lifted nullable equality treats two nulls as equal and a null against a value as
                // unequal. This matches GetHashCode, which uses the same three fields.
                if (ofu == other.ofu && ozu == other.ozu && ozk == other.ozk)
                {
                    return true;
                }
            }
            
            return false;
        }
    }
}
