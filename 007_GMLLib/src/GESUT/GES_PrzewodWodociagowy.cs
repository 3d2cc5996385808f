/*
 * Models a water line that adds a water type code to the inherited diameter. The constructor reads
 * the code, and ToXml appends it after the base output.
 */
using GMLLib.GESUT.Interface;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Przewód wodociągowy: water type and diameter.
    /// </summary>
    public class GES_PrzewodWodociagowy : GES_Przewod, IPrzewodZeSrednica
    {
        private GES_TypWodoc? typWodoc;

        public int? Srednica { get => srednica; set => srednica = value; }
        public NilReason? Srednica_nilReason { get => srednica_nilReason; set => srednica_nilReason = value; }
        public GES_TypWodoc? TypWodoc { get => typWodoc; set => typWodoc = value; }

        /// <summary>
        /// Names srednica and typWodoc to the base, and reads only typWodoc from the direct
        /// children, with error number 307015. A repeated element overwrites the earlier value.
        /// </summary>
        public GES_PrzewodWodociagowy(XmlElement xmlElement) : base(xmlElement, "srednica", "typWodoc")
        {
            // Takes the code's nil reason, which is then discarded.
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "typWodoc": typWodoc = item.GetEnumByNameFromXml<GES_TypWodoc>(ref nilReason, ref bledy, 307015, this, "typWodoc"); break;
                }
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // Relies on the base output holding this qualified element. typWodoc is appended last
            // and only when set.
            XmlElement element = (XmlElement)result.GetElementsByTagName("ges:GES_PrzewodWodociagowy")[0];
            if (typWodoc.HasValue) element.AppendXmlElement("ges:typWodoc", Dictionaries.GetName(typWodoc));
            return result;
        }
    }
}
