/*
 * Models a sewer line. Its size can be given as a diameter or as vertical and horizontal
 * dimensions, all held in inherited fields exposed through the two interfaces. It also adds a
 * sewer type code and a pressure flag, which the constructor reads and ToXml appends after the
 * base output.
 */
using GMLLib.GESUT.Interface;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Przewód kanalizacyjny: sewer type, pressure flag and a diameter or cross-section.
    /// </summary>
    public class GES_PrzewodKanalizacyjny : GES_Przewod, IPrzewodZeSrednica, IPrzewodWymiarowany
    {
        private GES_TypKanal? typKanal;
        private bool? tloczny;

        public int? Srednica { get => srednica; set => srednica = value; }
        public NilReason? Srednica_nilReason { get => srednica_nilReason; set => srednica_nilReason = value; }
        public int? WymiarPionowy { get => wymiarPionowy; set => wymiarPionowy = value; }
        public NilReason? WymiarPionowy_nilReason { get => wymiarPionowy_nilReason; set => wymiarPionowy_nilReason = value; }
        public int? WymiarPoziomy { get => wymiarPoziomy; set => wymiarPoziomy = value; }
        public NilReason? WymiarPoziomy_nilReason { get => wymiarPoziomy_nilReason; set => wymiarPoziomy_nilReason = value; }
        public GES_TypKanal? TypKanal { get => typKanal; set => typKanal = value; }
        public bool? Tloczny { get => tloczny; set => tloczny = value; }

        /// <summary>
        /// Names all five elements to the base but reads only typKanal and tloczny itself from the
        /// direct children. The diameter and dimensions are read and written only through the
        /// inherited fields. A repeated element overwrites the earlier value.
        /// </summary>
        public GES_PrzewodKanalizacyjny(XmlElement xmlElement) : base(xmlElement, "srednica", "wymiarPionowy", "wymiarPoziomy", "typKanal", "tloczny")
        {
            // Takes the nil reason of both reads and is then dropped, so it is not stored.
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "typKanal": typKanal = item.GetEnumByNameFromXml<GES_TypKanal>(ref nilReason, ref bledy, 307014, this, "typKanal"); break;
                    // Read as a nullable bool with no error number attached.
                    case "tloczny": tloczny = item.GetBoolFromXml(ref nilReason, ref bledy); break;
                }
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            // Relies on the base output having this qualified element. typKanal goes before
            // tloczny, and each is omitted when unset.
            XmlElement element = (XmlElement)result.GetElementsByTagName("ges:GES_PrzewodKanalizacyjny")[0];
            if (typKanal.HasValue) element.AppendXmlElement("ges:typKanal", Dictionaries.GetName(typKanal));
            if (tloczny.HasValue) element.AppendXmlElement("ges:tloczny", tloczny);
            return result;
        }
    }
}
