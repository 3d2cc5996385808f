/*
 * Models a gas line that adds a pressure type code to the inherited diameter. The constructor
 * reads the code from the element, and ToXml appends it after the base output.
 */
using GMLLib.GESUT.Interface;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Przewód gazowy: pressure type and diameter.
    /// </summary>
    public class GES_PrzewodGazowy : GES_Przewod, IPrzewodZeSrednica
    {
        private GES_TypGaz? typGaz;

        public int? Srednica { get => srednica; set => srednica = value; }
        public NilReason? Srednica_nilReason { get => srednica_nilReason; set => srednica_nilReason = value; }
        public GES_TypGaz? TypGaz { get => typGaz; set => typGaz = value; }

        /// <summary>
        /// Names srednica and typGaz to the base, and reads only typGaz from the direct children,
        /// with error number 307013. Other children are ignored here.
        /// </summary>
        public GES_PrzewodGazowy(XmlElement xmlElement) : base(xmlElement, "srednica", "typGaz")
        {
            // Takes the code's nil reason and is then discarded.
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "typGaz": typGaz = item.GetEnumByNameFromXml<GES_TypGaz>(ref nilReason, ref bledy, 307013, this, "typGaz"); break;
                }
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // Looks up the first element with this qualified name in the base output. typGaz is
            // added last, and only when set.
            XmlElement element = (XmlElement)result.GetElementsByTagName("ges:GES_PrzewodGazowy")[0];
            if (typGaz.HasValue) element.AppendXmlElement("ges:typGaz", Dictionaries.GetName(typGaz));
            return result;
        }
    }
}
