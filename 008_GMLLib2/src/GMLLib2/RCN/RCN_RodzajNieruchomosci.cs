/*
 * Property kinds with Opis labels, numbered 1 to 4.
 */
namespace GMLLib2.RCN
{
    public enum RCN_RodzajNieruchomosci
    {
        [App.Geometry.Opis("nieruchomość gruntowa niezabudowana")] nieruchomoscGruntowaNiezabudowana = 1,
        [App.Geometry.Opis("nieruchomość gruntowa zabudowana")] nieruchomoscGruntowaZabudowana = 2,
        [App.Geometry.Opis("nieruchomość budynkowa")] nieruchomoscBudynkowa = 3,
        /// <summary>
        /// This member has no explicit value, so it is 4, one past nieruchomoscBudynkowa = 3.
        /// </summary>
        [App.Geometry.Opis("nieruchomość lokalowa")] nieruchomoscLokalowa
    }
}
