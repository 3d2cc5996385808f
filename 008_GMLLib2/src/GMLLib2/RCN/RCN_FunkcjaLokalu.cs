/*
 * Codes for the function of a lokal, each with an Opis label. Values are set explicitly from 1 to
 * 6, so default(RCN_FunkcjaLokalu), which is 0, matches no member.
 */
namespace GMLLib2.RCN
{
    public enum RCN_FunkcjaLokalu
    {
        [App.Geometry.Opis("mieszkalny")] mieszkalny = 1,
        [App.Geometry.Opis("handlowo usługowa")] handlowoUslugowa =  2,
        [App.Geometry.Opis("biurowa")] biurowa = 3,
        [App.Geometry.Opis("produkcyjna")] produkcyjna = 4,
        [App.Geometry.Opis("garaż")] garaz = 5, 
        [App.Geometry.Opis("inna")] inna = 6
    }
}
