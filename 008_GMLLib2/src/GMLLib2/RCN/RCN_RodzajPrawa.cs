/*
 * Kinds of property right, each with an Opis label, numbered explicitly from 1 to 4; the default,
 * 0, is none of them.
 */
namespace GMLLib2.RCN
{
    public enum RCN_RodzajPrawa
    {
        [App.Geometry.Opis("własność nieruchomości gruntowej")] wlasnoscNieruchomosciGruntowej = 1,
        [App.Geometry.Opis("użytkowanie wieczyste")] uzytkowanieWieczyste = 2,
        [App.Geometry.Opis("własność lokalu wraz z prawem związanym")] wlasnoscLokaluWrazZPrawemZwiazanym = 3,
        [App.Geometry.Opis("własność budynku wraz z prawem związanym")] wlasnoscBudynkuWrazZPrawemZwiazanym = 4
    }
}
