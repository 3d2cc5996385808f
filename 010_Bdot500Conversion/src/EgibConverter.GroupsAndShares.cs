/*
 * Converts group subjects, land-community boards and three kinds of property shares from the older
 * GMLLib EGiB model into the newer GMLLib2 model. Each method first passes the source, cast to its
 * general base type, to MapGeneralObject. It then reads the identifier, start and end dates and
 * basis fields from that result by casting it to the newer reference, archived and versioned base
 * types. Links to other objects are not resolved. Each one becomes a Reference that wraps an XLink
 * built from the source Href, together with a string from LazyStringTable. The share converters
 * pick one subject and one registry unit from several optional slots, and a later non-null slot
 * overwrites an earlier one.
 */
namespace Bdot500Conversion
{
    public static partial class EgibConverter//Typy obiektów
    {
        /// <summary>
        /// Maps a group subject from the older schema to the newer one. Shared lifecycle data comes
        /// from MapGeneralObject; names, REGON and member links are copied, and every member list
        /// is converted entry by entry into references through the reference builders.
        /// </summary>
        public static GMLLib2.EGiB.EGB_PodmiotGrupowy ToGroupEntity(GMLLib.EGiB.DanePodmiotowe.EGB_PodmiotGrupowy source)
        {
            // The object returned here is read several times through casts to GMLLib2 base types.
            // If MapGeneralObject returned an object that does not derive from
            // EGB_ObiektReferencyjnyIIP, EGB_ObiektArchiwizowany or EGB_ObiektWersjonowany, the
            // constructor call below would throw InvalidCastException.
            var general = MapGeneralObject(((GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt)source));
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_AdresPodmiotu> addressRef = null;
            // The group address takes precedence and the correspondence address is only a
            // fallback. With both set, the group address Href is used. With only the
            // correspondence address set, that one is used. With neither set, addressRef stays
            // null and the group is built without an address link.
            if (source.AdresPodmiotuGrupowego != null) addressRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_AdresPodmiotu>(new GMLLib2.GML.XLink(source.AdresPodmiotuGrupowego.Href), App.Resources.LazyStringTable.LazyString618());
            else if (addressRef == null && source.AdresDoKoresGrupy != null) addressRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_AdresPodmiotu>(new GMLLib2.GML.XLink(source.AdresDoKoresGrupy.Href), App.Resources.LazyStringTable.LazyString618());

            // Arguments are positional, so their order must match the GMLLib2 constructor exactly.
            // The three member lists are converted by calling ConvertAll on them directly, so each
            // source list has to be present. An empty list yields an empty ReferenceList.
            return new GMLLib2.EGiB.EGB_PodmiotGrupowy(
                (GMLLib2.EGiB.EGB_IdentyfikatorIIP)((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)general).IdIIP,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).StartObiekt,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).StartWersjaObiekt,
                ConvertEnum(source.Status),
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).KoniecWersjaObiekt,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).KoniecObiekt,
                general.Dokument2,
                general.OperatTechniczny2,
                general.PodstawaUtworzeniaWersjiObiektu,
                general.PodstawaUsunieciaObiektu,
                source.NazwaPelna,
                source.NazwaSkrocona,
                source.Regon,
                new GMLLib2.GML.ReferenceList<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_Instytucja>(source.Instytucja.ConvertAll(ToGroupInstitutionRef)),
                new GMLLib2.GML.ReferenceList<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_OsobaFizyczna>(source.OsobaFizyczna4.ConvertAll(ToGroupPersonRef)),
                new GMLLib2.GML.ReferenceList<GMLLib2.EGiB.EGB_PodmiotGrupowy, GMLLib2.EGiB.EGB_Malzenstwo>(source.Malzenstwo3.ConvertAll(ToGroupMarriageRef)),
                addressRef
            );
        }

        /// <summary>
        /// Turns the board of a land-community company into a GMLLib2 EGB_WspolnotaGruntowa.
        /// Lifecycle data comes from MapGeneralObject. The company name, the community link and the
        /// linked natural persons are carried over, while several target slots are passed null and
        /// stay unset.
        /// </summary>
        public static GMLLib2.EGiB.EGB_WspolnotaGruntowa ToLandCommunityBoard(GMLLib.EGiB.DanePodmiotowe.EGB_ZarzadSpolkiWspolnotyGruntowej source)
        {
            var general = MapGeneralObject(((GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt)source));
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_Instytucja> communityRef = null;
            // The community link is typed as a reference to EGB_Instytucja and keeps the source
            // Href unchanged. If the source has no community link, communityRef stays null.
            if (source.WspolnotaGruntowa != null) communityRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_Instytucja>(
                new GMLLib2.GML.XLink(source.WspolnotaGruntowa.Href), App.Resources.LazyStringTable.LazyString619()
            );
            // The fourth argument and the two arguments after communityRef are null, so no value
            // from the source reaches them. Each person entry is converted by
            // ToCommonOwnerPersonRef, not by the group converters' person builder.
            return new GMLLib2.EGiB.EGB_WspolnotaGruntowa(
                (GMLLib2.EGiB.EGB_IdentyfikatorIIP)((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)general).IdIIP,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).StartObiekt,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).StartWersjaObiekt,
                null,
                source.NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).KoniecWersjaObiekt,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).KoniecObiekt,
                general.Dokument2,
                general.OperatTechniczny2,
                general.PodstawaUtworzeniaWersjiObiektu,
                general.PodstawaUsunieciaObiektu,
                communityRef,
                null,
                null,
                new GMLLib2.GML.ReferenceList<GMLLib2.EGiB.EGB_WspolnotaGruntowa, GMLLib2.EGiB.EGB_OsobaFizyczna>(source.OsobaFizyczna1.ConvertAll(ToCommonOwnerPersonRef))
            );
        }

        /// <summary>
        /// Converts an ownership share. The type of right goes through
        /// ConvertEnum, the fraction parts are carried as nullable ints, and
        /// subject, registry unit and common-property share are copied as XLink references using
        /// the source Href as it stands.
        /// </summary>
        public static GMLLib2.EGiB.EGB_UdzialWeWlasnosci ToOwnershipShare(GMLLib.EGiB.PrawaDoNieruchomosci.EGB_UdzialWlasnosci source)
        {
            // The same MapGeneralObject result supplies the identifier, dates and bases for the
            // share, exactly as in the group converters.
            var general = MapGeneralObject(((GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt)source));
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_UdzialWeWlasnosci> commonShareRef = null;
            // The common-property link points at another EGB_UdzialWeWlasnosci, so shares can
            // reference shares of the same type. If the source has no such link, the reference
            // stays null.
            if (source.UdzialWNieruchomosciWspolnej != null) commonShareRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_UdzialWeWlasnosci>(
                new GMLLib2.GML.XLink(source.UdzialWNieruchomosciWspolnej.Href), App.Resources.LazyStringTable.LazyString620()
            );
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_Podmiot> subjectRef = null;
            // The four subject slots are checked in this order, and each non-null one replaces the
            // previous choice, so the last one set wins. For example, if both OsobaFizyczna5 and
            // Instytucja3 are set, the Instytucja3 Href is kept. All four use the same label
            // string, so the output does not record which kind of subject it was.
            if (source.PodmiotUdzialuWlasnosci != null)
            {
                if (source.PodmiotUdzialuWlasnosci.OsobaFizyczna5 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuWlasnosci.OsobaFizyczna5.Href), App.Resources.LazyStringTable.LazyString621()
                );
                if (source.PodmiotUdzialuWlasnosci.Malzenstwo4 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuWlasnosci.Malzenstwo4.Href), App.Resources.LazyStringTable.LazyString621()
                );
                if (source.PodmiotUdzialuWlasnosci.Instytucja3 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuWlasnosci.Instytucja3.Href), App.Resources.LazyStringTable.LazyString621()
                );
                if (source.PodmiotUdzialuWlasnosci.PodmiotGrupowy1 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuWlasnosci.PodmiotGrupowy1.Href), App.Resources.LazyStringTable.LazyString621()
                );
            }
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_JednostkaRejestrowa> registerUnitRef = null;
            // Registry unit selection follows the same last-wins rule: Jrl overrides Jrb, which
            // overrides Jrg. If none is set, or the holder itself is null, registerUnitRef stays
            // null.
            if (source.PrzedmiotUdzialuWlasnosci != null)
            {
                if (source.PrzedmiotUdzialuWlasnosci.Jrg != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuWlasnosci.Jrg.Href), App.Resources.LazyStringTable.LazyString622()
                );
                if (source.PrzedmiotUdzialuWlasnosci.Jrb != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuWlasnosci.Jrb.Href), App.Resources.LazyStringTable.LazyString622()
                );
                if (source.PrzedmiotUdzialuWlasnosci.Jrl != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWlasnosci, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuWlasnosci.Jrl.Href), App.Resources.LazyStringTable.LazyString622()
                );
            }
            // The fraction parts are matched with "is long", which succeeds only when a value is
            // present, and a missing part becomes null. For example, 1 and 3 become 1 and 3. The
            // cast to int is unchecked by default, so a value above 2147483647 would wrap around,
            // with 2147483648 becoming -2147483648. The null before commonShareRef leaves that
            // target field unset.
            return new GMLLib2.EGiB.EGB_UdzialWeWlasnosci(
                (GMLLib2.EGiB.EGB_IdentyfikatorIIP)((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)general).IdIIP,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).StartObiekt,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).StartWersjaObiekt,
                ConvertEnum(source.RodzajPrawa),
                source.LicznikUlamkaOkreslajacegoWartoscUdzialu is long numerator ? (int)numerator : (int?)null,
                source.MianownikUlamkaOkreslajacegoWartoscUdzialu is long denominator ? (int)denominator : (int?)null,
                subjectRef,
                registerUnitRef,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).KoniecWersjaObiekt,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).KoniecObiekt,
                general.Dokument2,
                general.OperatTechniczny2,
                general.PodstawaUtworzeniaWersjiObiektu,
                general.PodstawaUsunieciaObiektu,
                null,
                commonShareRef
            );
        }

        /// <summary>
        /// Converts a possession share on the same plan as ToOwnershipShare. The kind of possession
        /// goes through ConvertEnum, and subject and registry unit are chosen from the same
        /// optional slots. This target constructor takes the fraction parts last, after a null
        /// slot, not in the middle as in the ownership share.
        /// </summary>
        public static GMLLib2.EGiB.EGB_UdzialWeWladaniu ToPossessionShare(GMLLib.EGiB.PrawaDoNieruchomosci.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST source)
        {
            var general = MapGeneralObject(((GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt)source));
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot> subjectRef = null;
            // Subject selection matches the ownership share, so PodmiotGrupowy1 wins over
            // Instytucja3, Malzenstwo4 and OsobaFizyczna5 when more than one is set. The label
            // here is LazyString623 rather than the ownership label.
            if (source.PodmiotUdzialuWeWladaniu != null)
            {
                if (source.PodmiotUdzialuWeWladaniu.OsobaFizyczna5 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuWeWladaniu.OsobaFizyczna5.Href), App.Resources.LazyStringTable.LazyString623()
                );
                if (source.PodmiotUdzialuWeWladaniu.Malzenstwo4 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuWeWladaniu.Malzenstwo4.Href), App.Resources.LazyStringTable.LazyString623()
                );
                if (source.PodmiotUdzialuWeWladaniu.Instytucja3 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuWeWladaniu.Instytucja3.Href), App.Resources.LazyStringTable.LazyString623()
                );
                if (source.PodmiotUdzialuWeWladaniu.PodmiotGrupowy1 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuWeWladaniu.PodmiotGrupowy1.Href), App.Resources.LazyStringTable.LazyString623()
                );
            }
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_JednostkaRejestrowa> registerUnitRef = null;
            // The registry unit is picked last-wins from Jrg, Jrb and Jrl, and stays null when the
            // holder or all three slots are null.
            if (source.PrzedmiotUdzialuWladania != null)
            {
                if (source.PrzedmiotUdzialuWladania.Jrg != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuWladania.Jrg.Href), App.Resources.LazyStringTable.LazyString624()
                );
                if (source.PrzedmiotUdzialuWladania.Jrb != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuWladania.Jrb.Href), App.Resources.LazyStringTable.LazyString624()
                );
                if (source.PrzedmiotUdzialuWladania.Jrl != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuWladania.Jrl.Href), App.Resources.LazyStringTable.LazyString624()
                );
            }
            // The thirteenth argument is null, so that target field is never filled from the
            // source. The numerator and denominator follow, each null when absent and narrowed to
            // int when present.
            return new GMLLib2.EGiB.EGB_UdzialWeWladaniu(
                (GMLLib2.EGiB.EGB_IdentyfikatorIIP)((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)general).IdIIP,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).StartObiekt,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).StartWersjaObiekt,
                ConvertEnum(source.RodzajWladania),
                subjectRef,
                registerUnitRef,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).KoniecWersjaObiekt,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).KoniecObiekt,
                general.Dokument2,
                general.OperatTechniczny2,
                general.PodstawaUtworzeniaWersjiObiektu,
                general.PodstawaUsunieciaObiektu,
                null,
                source.LicznikUlamkaOkreslajacegoWartoscUdzialu is long numerator ? (int)numerator : (int?)null,
                source.MianownikUlamkaOkreslajacegoWartoscUdzialu is long denominator ? (int)denominator : (int?)null
            );
        }

        /// <summary>
        /// Produces the same GMLLib2 type as ToPossessionShare, so a management share and a
        /// possession share end up as EGB_UdzialWeWladaniu objects. The two are distinguished only
        /// by the kind that ConvertEnum produces from RodzajUprawnien. Both use the same
        /// LazyString623 and LazyString624 labels, so any change to those labels affects both
        /// converters.
        /// </summary>
        public static GMLLib2.EGiB.EGB_UdzialWeWladaniu ToManagementShare(GMLLib.EGiB.PrawaDoNieruchomosci.EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST source)
        {
            var general = MapGeneralObject(((GMLLib.EGiB.OgolnyObiekt.EGB_OgolnyObiekt)source));
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot> subjectRef = null;
            // The subject comes from PodmiotUdzialuGZ with the same slot order and last-wins rule
            // as the other shares. When PodmiotUdzialuGZ is null, the share is built without a
            // subject link.
            if (source.PodmiotUdzialuGZ != null)
            {
                if (source.PodmiotUdzialuGZ.OsobaFizyczna5 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuGZ.OsobaFizyczna5.Href), App.Resources.LazyStringTable.LazyString623()
                );
                if (source.PodmiotUdzialuGZ.Malzenstwo4 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuGZ.Malzenstwo4.Href), App.Resources.LazyStringTable.LazyString623()
                );
                if (source.PodmiotUdzialuGZ.Instytucja3 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuGZ.Instytucja3.Href), App.Resources.LazyStringTable.LazyString623()
                );
                if (source.PodmiotUdzialuGZ.PodmiotGrupowy1 != null) subjectRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_Podmiot>(
                    new GMLLib2.GML.XLink(source.PodmiotUdzialuGZ.PodmiotGrupowy1.Href), App.Resources.LazyStringTable.LazyString623()
                );
            }
            GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_JednostkaRejestrowa> registerUnitRef = null;
            // The registry unit holder here is PrzedmiotUdzialuGZ1, and within it Jrl overrides
            // Jrb, which overrides Jrg.
            if (source.PrzedmiotUdzialuGZ1 != null)
            {
                if (source.PrzedmiotUdzialuGZ1.Jrg != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuGZ1.Jrg.Href), App.Resources.LazyStringTable.LazyString624()
                );
                if (source.PrzedmiotUdzialuGZ1.Jrb != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuGZ1.Jrb.Href), App.Resources.LazyStringTable.LazyString624()
                );
                if (source.PrzedmiotUdzialuGZ1.Jrl != null) registerUnitRef = new GMLLib2.GML.Reference<GMLLib2.EGiB.EGB_UdzialWeWladaniu, GMLLib2.EGiB.EGB_JednostkaRejestrowa>(
                    new GMLLib2.GML.XLink(source.PrzedmiotUdzialuGZ1.Jrl.Href), App.Resources.LazyStringTable.LazyString624()
                );
            }
            // The argument layout is identical to ToPossessionShare, so a change to the
            // EGB_UdzialWeWladaniu constructor has to be made in both calls. The fraction
            // narrowing to int behaves the same way, with absent parts passed as null.
            return new GMLLib2.EGiB.EGB_UdzialWeWladaniu(
                (GMLLib2.EGiB.EGB_IdentyfikatorIIP)((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)general).IdIIP,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).StartObiekt,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).StartWersjaObiekt,
                ConvertEnum(source.RodzajUprawnien),
                subjectRef,
                registerUnitRef,
                ((GMLLib2.EGiB.EGB_ObiektWersjonowany)general).KoniecWersjaObiekt,
                ((GMLLib2.EGiB.EGB_ObiektArchiwizowany)general).KoniecObiekt,
                general.Dokument2,
                general.OperatTechniczny2,
                general.PodstawaUtworzeniaWersjiObiektu,
                general.PodstawaUsunieciaObiektu,
                null,
                source.LicznikUlamkaOkreslajacegoWartoscUdzialu is long numerator ? (int)numerator : (int?)null,
                source.MianownikUlamkaOkreslajacegoWartoscUdzialu is long denominator ? (int)denominator : (int?)null
            );
        }
    }
}
