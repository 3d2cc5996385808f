/*
 * Transaction kinds with Opis labels. Only wolnyRynek sets its value, at 1.
 */
namespace GMLLib2.RCN
{
    public enum RCN_RodzajTransakcji
    {
        [App.Geometry.Opis("wolny rynek")] wolnyRynek = 1,
        /// <summary>
        /// Each member from here on takes the previous value plus one, giving 2 here and 6 for
        /// sprzedazZBonifikata.
        /// </summary>
        [App.Geometry.Opis("sprzedaż bezprzetargowa")] sprzedazBezprzetargowa,
        [App.Geometry.Opis("sprzedaż przetargowa")] sprzedazPrzetargowa,
        [App.Geometry.Opis("sprzedaż w postępowaniu egzekucyjnym")] sprzedazWPostepowaniuEgzekucyjnym,
        [App.Geometry.Opis("sprzedaż na cel publiczny")] sprzedazNaCelPubliczny,
        [App.Geometry.Opis("sprzedaż z bonifikatą")] sprzedazZBonifikata,
    }
}
