/*
 * Market code with Opis labels: 1 for pierwotny, 2 for wtórny.
 */
namespace GMLLib2.RCN
{
    public enum RCN_RodzajRynku
    {
        [App.Geometry.Opis("rynek pierwotny")] rynekPierwotny = 1,
        [App.Geometry.Opis("rynek wtórny")] rynekWtorny = 2
    }
}
