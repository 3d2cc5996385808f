/*
 * Building kinds, each with an Opis label, numbered explicitly from 101 to 110 rather than from 1.
 */
namespace GMLLib2.RCN
{
    /// <summary>
    /// default(RCN_RodzajBudynku) is 0, which is no member. Because every value is fixed, members
    /// can be reordered without changing their numbers.
    /// </summary>
    public enum RCN_RodzajBudynku
    {
        [App.Geometry.Opis("przemysłowy")] przemyslowy = 101,
        [App.Geometry.Opis("transportu i łącznosci")] transportuILacznosci = 102,
        [App.Geometry.Opis("handlowo usługowy")] handlowoUslugowy = 103,
        [App.Geometry.Opis("zbiorniki silosy magazyny")] zbiornikiSilosyMagazyny = 104,
        [App.Geometry.Opis("biurowy")] biurowy = 105,
        [App.Geometry.Opis("szpitale")] szpitale = 106,
        [App.Geometry.Opis("oświaty i sportu")] oswiatyISportu = 107,
        [App.Geometry.Opis("gospodarczy")] gospodarczy = 108,
        [App.Geometry.Opis("pozostałe niemieszkalne")] pozostaleNiemieszkalne = 109,
        [App.Geometry.Opis("mieszkalny")] mieszkalny = 110
    }
}
