/*
 * Land-use categories with Opis labels, numbered explicitly from 1 to 5, so the default 0 matches
 * none of them.
 */
namespace GMLLib2.RCN
{
    public enum RCN_SposobUzytkowania
    {
        [App.Geometry.Opis("grunty rolne")] gruntyRolne = 1,
        [App.Geometry.Opis("grunty leśne")] gruntyLesne = 2,
        [App.Geometry.Opis("grunty zabudowane i zurbanizowane")] gruntyZabudowaneIZurbanizowane = 3,
        [App.Geometry.Opis("tereny komunikacyjne")] terenyKomunikacyjne = 4,
        [App.Geometry.Opis("inne")] inne = 5
    }
}
