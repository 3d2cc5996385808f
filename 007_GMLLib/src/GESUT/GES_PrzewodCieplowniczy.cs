/*
 * Models a heating line that adds a heat medium code and a heat type code to the base line data,
 * plus a diameter kept in inherited fields. The constructor reads the two codes from the element,
 * and ToXml writes them after whatever the base produces.
 */
using GMLLib.GESUT.Interface;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Przewód ciepłowniczy: heat medium and type, with a diameter.
    /// </summary>
    public class GES_PrzewodCieplowniczy : GES_Przewod, IPrzewodZeSrednica
    {
        private GES_RodzCiep? rodzCiep;
        private GES_TypCiep? typCiep;

        public int? Srednica { get => srednica; set => srednica = value; }
        public NilReason? Srednica_nilReason { get => srednica_nilReason; set => srednica_nilReason = value; }
        public GES_RodzCiep? RodzCiep { get => rodzCiep; set => rodzCiep = value; }
        public GES_TypCiep? TypCiep { get => typCiep; set => typCiep = value; }

        /// <summary>
        /// Names srednica, rodzCiep and typCiep to the base, then reads only the two codes from the
        /// direct child elements. Other children are passed over here. A repeated code element
        /// overwrites the earlier value.
        /// </summary>
        public GES_PrzewodCieplowniczy(XmlElement xmlElement) : base(xmlElement, "srednica", "rodzCiep", "typCiep")
        {
            // One local takes the nil reason from both code reads and is then dropped, so no nil
            // reason for these codes is kept on the object.
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "rodzCiep": rodzCiep = item.GetEnumByNameFromXml<GES_RodzCiep>(ref nilReason, ref bledy, 307010, this, "rodzCiep"); break;
                    case "typCiep": typCiep = item.GetEnumByNameFromXml<GES_TypCiep>(ref nilReason, ref bledy, 307011, this, "typCiep"); break;
                }
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // Relies on the base output already holding an element with this qualified name. The
            // codes go after its existing children, rodzCiep first, and an unset code is left out.
            XmlElement element = (XmlElement)result.GetElementsByTagName("ges:GES_PrzewodCieplowniczy")[0];
            if (rodzCiep.HasValue) element.AppendXmlElement("ges:rodzCiep", Dictionaries.GetName(rodzCiep));
            if (typCiep.HasValue) element.AppendXmlElement("ges:typCiep", Dictionaries.GetName(typCiep));
            return result;
        }
    }
}
