/*
 * Codes for przeznaczenie in a local MPZP, each tagged with an Opis description. No member sets a
 * value, so the numbers follow declaration order, from BP = 0 to WZ = 23.
 */
namespace GMLLib2.RCN
{
    public enum RCN_PrzeznaczenieWMPZP
    {
        /// <summary>
        /// BP is 0 and so is also default(RCN_PrzeznaczenieWMPZP). Inserting or reordering members
        /// shifts every later number; for example, moving KD changes which member 18 means.
        /// </summary>
        [App.Geometry.Opis("brak MPZP lub WZ")] BP,
        [App.Geometry.Opis("budownictwo mieszkaniowe jednorodzinne")] MN,
        [App.Geometry.Opis("budownictwo mieszkaniowe wielorodzinne")] MW,
        [App.Geometry.Opis("teren zabudowy usługowej")] U,
        [App.Geometry.Opis("teren sportu i rekreacji")] US,
        [App.Geometry.Opis("teren rozmieszczenia dużych obiektow handlowych")] UC,
        [App.Geometry.Opis("teren rolniczy")] R,
        [App.Geometry.Opis("teren obsługi produkcji w gospodarstwach rolnych")] RU,
        [App.Geometry.Opis("teren zabudowy zagrodowej gospodarstw rolnych")] RM,
        [App.Geometry.Opis("teren obiektów produkcyjnych, składów i magazynów")] P,
        [App.Geometry.Opis("obszar i teren górniczy")] PG,
        [App.Geometry.Opis("teren zieleni objęty formą ochrony przyrody")] ZN,
        [App.Geometry.Opis("las")] ZL,
        [App.Geometry.Opis("teren zieleni urządzonej")] ZP,
        [App.Geometry.Opis("teren ogrodów działkowych")] ZD,
        [App.Geometry.Opis("cmentarz")] ZC,
        [App.Geometry.Opis("teren wód powierzchniowych morskich")] WM,
        [App.Geometry.Opis("teren wód powierzchniowych śródlądowych")] WS,
        [App.Geometry.Opis("teren dróg publicznych")] KD,
        [App.Geometry.Opis("teren dróg wewnętrznych")] KDW,
        [App.Geometry.Opis("teren komunikacji wodnej, szlak wodny")] KW,
        [App.Geometry.Opis("teren infrastruktury technicznej")] TIT,
        [App.Geometry.Opis("inny niewymieniony")] INN,
        /// <summary>
        /// WZ is last, at 23, and stays distinct from BP, whose description covers having neither
        /// an MPZP nor a WZ.
        /// </summary>
        [App.Geometry.Opis("decyzja warunki zabudowy")] WZ
    }
}
