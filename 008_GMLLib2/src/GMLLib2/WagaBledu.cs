/*
 * Three severity levels valued 1 to 3; 0 names no member.
 */
using App.Geometry;

namespace GMLLib2
{
    public enum WagaBledu
    {
        [a("Błąd")]
        blad = 1,
        [a("Ostrzeżenie")]
        ostrzezenie = 2,
        [a("Informacja")]
        informacja = 3
    }
}
