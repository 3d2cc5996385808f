/*
 * Layers conduit contracts on IObiektGesut. IPrzewod adds a read-only Id, a curve geometry and
 * three code-list values, each with a nil reason. Each derived interface adds one kind of size
 * data: vertical and horizontal dimensions, a diameter, or a conductor count with a bundle flag.
 */
using GMLLib.GML.Geometry;

namespace GMLLib.GESUT.Interface
{
    public interface IPrzewod : IObiektGesut
    {
        string Id { get; }
        GM_Curve Geometria { get; set; }
        GES_Funkcja? Funkcja { get; set; }
        NilReason? Funkcja_nilReason { get; set; }
        GES_Przebieg? Przebieg { get; set; }
        NilReason? Przebieg_nilReason { get; set; }
        GES_RodzPrzewodu? RodzajPrzewodu { get; set; }
        NilReason? RodzajPrzewodu_nilReason { get; set; }
    }
    public interface IPrzewodWymiarowany : IPrzewod
    {
        int? WymiarPionowy { get; set; }
        int? WymiarPoziomy { get; set; }
        NilReason? WymiarPionowy_nilReason { get; set; }

        NilReason? WymiarPoziomy_nilReason { get; set; }
    }

    public interface IPrzewodZeSrednica : IPrzewod
    {
        int? Srednica { get; set; }
        NilReason? Srednica_nilReason { get; set; }
    }

    public interface IPrzewodKablowy : IPrzewod
    {
        int? LiczbaPrzewodow { get; set; }
        /// <summary>
        /// Wiazka is the only property in these interfaces without a nil-reason partner.
        /// </summary>
        bool? Wiazka { get; set; }
        NilReason? LiczbaPrzewodow_nilReason { get; set; }
    }
}
