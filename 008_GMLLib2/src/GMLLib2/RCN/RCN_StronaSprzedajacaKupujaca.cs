/*
 * Seller or buyer party types with Opis labels. skarbPanstwa is 1, and the rest follow as 2, 3 and
 * 4.
 */
namespace GMLLib2.RCN
{
    public enum RCN_StronaSprzedajacaKupujaca
    {
        [App.Geometry.Opis("Skarb Państwa")] skarbPanstwa = 1,
        [App.Geometry.Opis("jednostka samorządu terytorialnego")] jednostkaSamorzaduTerytorialnego,
        [App.Geometry.Opis("osoba fizyczna")] osobaFizyczna,
        [App.Geometry.Opis("osoba prawna")] osobaPrawna
    }
}
