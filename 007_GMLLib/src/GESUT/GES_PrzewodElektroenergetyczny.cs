/*
 * Models a power line as a cable line. It adds a voltage type code and a lighting flag to the
 * inherited wire count, its nil reason and the bundle flag. The constructor reads the two
 * additions itself, and ToXml appends them to the element the base builds.
 */
using GMLLib.GESUT.Interface;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Przewód elektroenergetyczny: a cable line with a voltage type and a lighting flag.
    /// </summary>
    public class GES_PrzewodElektroenergetyczny : GES_Przewod, IPrzewodKablowy
    {
        private GES_TypElektr? typElektr;
        private bool? oswietleniowy;

        public int? LiczbaPrzewodow { get => liczbaPrzewodow; set => liczbaPrzewodow = value; }
        public NilReason? LiczbaPrzewodow_nilReason { get => liczbaPrzewodow_nilReason; set => liczbaPrzewodow_nilReason = value; }
        public bool? Wiazka { get => wiazka; set => wiazka = value; }
        public GES_TypElektr? TypElektr { get => typElektr; set => typElektr = value; }
        public bool? Oswietleniowy { get => oswietleniowy; set => oswietleniowy = value; }

        /// <summary>
        /// Names four elements to the base but reads only typElektr and oswietleniowy itself, from
        /// direct children. A later duplicate overwrites an earlier one.
        /// </summary>
        public GES_PrzewodElektroenergetyczny(XmlElement xmlElement) : base(xmlElement, "liczbaPrzewodow", "wiazka", "typElektr", "oswietleniowy")
        {
            // Shared by both reads and then dropped, so nil reasons of the code and the flag are
            // not stored.
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "typElektr": typElektr = item.GetEnumByNameFromXml<GES_TypElektr>(ref nilReason, ref bledy, 307012, this, "typElektr"); break;
                    // Unlike the code, the flag is read without an error number or element name.
                    case "oswietleniowy": oswietleniowy = item.GetBoolFromXml(ref nilReason, ref bledy); break;
                }
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // Relies on the base output containing this qualified element. typElektr is written
            // through Dictionaries.GetName, and the flag is passed as the nullable bool itself.
            // Either is skipped when it has no value.
            XmlElement element = (XmlElement)result.GetElementsByTagName("ges:GES_PrzewodElektroenergetyczny")[0];
            if (typElektr.HasValue) element.AppendXmlElement("ges:typElektr", Dictionaries.GetName(typElektr));
            if (oswietleniowy.HasValue) element.AppendXmlElement("ges:oswietleniowy", oswietleniowy);
            return result;
        }
    }
}
