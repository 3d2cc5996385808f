/*
 * Models a telecom cable line: wire count, its nil reason and the bundle flag are inherited fields
 * exposed through IPrzewodKablowy.
 */
using GMLLib.GESUT.Interface;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Przewód telekomunikacyjny: a cable line.
    /// </summary>
    public class GES_PrzewodTelekomunikacyjny : GES_Przewod, IPrzewodKablowy
    {
        public int? LiczbaPrzewodow { get => liczbaPrzewodow; set => liczbaPrzewodow = value; }
        public NilReason? LiczbaPrzewodow_nilReason { get => liczbaPrzewodow_nilReason; set => liczbaPrzewodow_nilReason = value; }
        public bool? Wiazka { get => wiazka; set => wiazka = value; }

        /// <summary>
        /// Names liczbaPrzewodow and wiazka to the base and reads nothing itself.
        /// </summary>
        public GES_PrzewodTelekomunikacyjny(XmlElement xmlElement) : base(xmlElement, "liczbaPrzewodow", "wiazka")
        {
        }
    }
}
