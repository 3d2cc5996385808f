/*
 * Converts a collection of source GML features (EGB_Adres, BT_Dokument and the RCW descriptions of
 * units, buildings, plots, real estate and transactions) into a new GMLLib2 FeatureCollection of
 * the matching RCN types. BuildDataset is the entry point: it sends each member, by runtime type,
 * to one Convert method, adds the result, and resolves references once at the end. Each Convert
 * method builds its target positionally, translating enum codes through the ConvertBuildingKind
 * overloads and areas through GeometryConverter.ConvertArea. Links between features are not
 * followed during conversion; they travel as XLink hrefs inside Reference and ReferenceList
 * objects, and no state is kept between calls.
 */
using App.Resources;

namespace Bdot500Conversion
{
    /// <summary>
    /// Has no fields, so every method builds its result from its argument alone; the one ordering
    /// rule in the file sits inside BuildDataset, where reference resolution follows conversion.
    /// </summary>
    public static class FeatureConverter
    {
        /// <summary>
        /// A null identifier gives null rather than an RCN_IdentyfikatorIIP with empty parts, which
        /// lets ConvertTransaction pass IdIIP through without a check of its own. Otherwise
        /// LokalnyId, PrzestrzenNazw and WersjaId are passed in that order, so this order must stay
        /// in step with the target constructor's parameters.
        /// </summary>
        public static GMLLib2.RCN.RCN_IdentyfikatorIIP ConvertIdentifier(GMLLib.ModelPodstawowy.BT_Identyfikator identifier) => identifier == null ? (GMLLib2.RCN.RCN_IdentyfikatorIIP)null : new GMLLib2.RCN.RCN_IdentyfikatorIIP(identifier.LokalnyId, identifier.PrzestrzenNazw, identifier.WersjaId);

        /// <summary>
        /// Null input, or any value not listed here, returns null. innaNiemieszkalna has no
        /// matching target value and falls back to the generic inna.
        /// </summary>
        public static GMLLib2.RCN.RCN_FunkcjaLokalu? ConvertBuildingKind(GMLLib.RCW.RCW_FunkcjaLokalu? value)
        {
            // Switching on a nullable enum: null matches no case label, and neither does an
            // integer cast to the enum that names no member, so both leave the switch and reach
            // the final return.
            switch (value)
            {
                // handlowoUslugowy, biurowy, produkcyjna and garaz exist under the same names on
                // both sides and pass straight across; a source value added later is not carried
                // over until it gets a case here.
                case GMLLib.RCW.RCW_FunkcjaLokalu.handlowoUslugowa: return GMLLib2.RCN.RCN_FunkcjaLokalu.handlowoUslugowa;
                case GMLLib.RCW.RCW_FunkcjaLokalu.biurowa: return GMLLib2.RCN.RCN_FunkcjaLokalu.biurowa;
                case GMLLib.RCW.RCW_FunkcjaLokalu.produkcyjna: return GMLLib2.RCN.RCN_FunkcjaLokalu.produkcyjna;
                case GMLLib.RCW.RCW_FunkcjaLokalu.garaz: return GMLLib2.RCN.RCN_FunkcjaLokalu.garaz;
                case GMLLib.RCW.RCW_FunkcjaLokalu.innaNiemieszkalna: return GMLLib2.RCN.RCN_FunkcjaLokalu.inna;
            }
            return null;
        }

        /// <summary>
        /// Each case maps to the target value with the same plan code (MN, MW, U and so on); brakDanych
        /// maps to BP. Null or unlisted values return null.
        /// </summary>
        public static GMLLib2.RCN.RCN_PrzeznaczenieWMPZP? ConvertBuildingKind(GMLLib.RCW.RCW_PrzeznaczenieWMPZP? value)
        {
            // Every case returns at once, so case order has no effect, and C# rejects a repeated
            // case label, so each source value maps to exactly one target code.
            switch (value)
            {
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.brakDanych: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.BP;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.budownictwoMieszkanioweJednorodzinne: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.MN;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.budownictwoMieszkanioweWielorodzinne: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.MW;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenZabudowyUslugowej: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.U;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenSportuIRekreacji: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.US;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenRozmieszczeniaDuzychObiektowHandlowych: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.UC;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenRolniczy: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.R;
                // terenRolniczy,
                // terenObslugiProdukcjiWGospodarstwachRolnychHodowlanychOgrodniczychLesnych and
                // terenZabudowyZagrodowejWGospodarstwachRolnychHodowlanychIOgrodniczych stay
                // distinct as R, RU and RM rather than sharing one code, so code reading the plan
                // use can still tell them apart.
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenObslugiProdukcjiWGospodarstwachRolnychHodowlanychOgrodniczychLesnych: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.RU;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenZabudowyZagrodowejWGospodarstwachRolnychHodowlanychIOgrodniczych: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.RM;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenObiektowProdukcyjnychSkladowIMagazynow: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.P;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.obszarITerenGorniczy: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.PG;
                // The five values from here to cmentarz each keep a code of their own (ZN, ZL, ZP,
                // ZD, ZC); none of them is merged with another.
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenZieleniObjetyFormaOchronyPrzyrody: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.ZN;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.las: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.ZL;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenZieleniUrzadzonej: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.ZP;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenOgrodowDzialkowych: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.ZD;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.cmentarz: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.ZC;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenWodPowierzchniowychMorskich: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.WM;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenWodPowierzchniowychSrodladowych: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.WS;
                // terenDrogPublicznych and terenDrogWewnetrznych map to different codes, KD and
                // KDW, so the two road values survive the conversion separately.
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenDrogPublicznych: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.KD;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenDrogWewnetrznych: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.KDW;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenKomunikacjiWodnejSzlakWodny: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.KW;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.terenInfrastrukturyTechnicznej: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.TIT;
                // innyNiewymieniony has a target of its own, INN, but a value with no case does
                // not fall back to INN; it still gets null from the return below.
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.innyNiewymieniony: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.INN;
            }
            // ConvertPlot maps a whole list through this overload and keeps a null result in
            // place, so a source list [las, null, cmentarz] becomes [ZL, null, ZC] rather than a
            // two-element list.
            return null;
        }

        /// <summary>
        /// This mapping is many-to-one. The four undeveloped kinds all become
        /// nieruchomoscGruntowaNiezabudowana, and the four developed kinds all become
        /// nieruchomoscGruntowaZabudowana. innaNieruchomosc has no case.
        /// Reversing the conversion therefore cannot recover the source kind. Null or unlisted
        /// values return null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajNieruchomosci? ConvertBuildingKind(GMLLib.RCW.RCW_RodzajNieruchomosci? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_RodzajNieruchomosci.niezabudowanaNieruchomoscJednouzytkowaRolna: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscGruntowaNiezabudowana;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.niezabudowanaNieruchomoscRolnaWielouzytkowa: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscGruntowaNiezabudowana;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.niezabudowanaNieruchomoscLesna: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscGruntowaNiezabudowana;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.zabudowanaNieruchomoscRolna: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscGruntowaZabudowana;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.niezabudowanaNieruchomoscPrzeznaczonaPodZabudoweInnaNizZagrodowa: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscGruntowaNiezabudowana;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.nieruchomoscZabudowanaBudynkiemLubBudynkamiMieszkalnymi: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscGruntowaZabudowana;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.nieruchomoscZabudowanaBudynkamiPelniacymiInneFunkcje: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscGruntowaZabudowana;
                // Building property maps to nieruchomoscBudynkowa and unit property maps to
                // nieruchomoscLokalowa. The two are kept apart.
                case GMLLib.RCW.RCW_RodzajNieruchomosci.nieruchomoscBudynkowa: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscBudynkowa;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.nieruchomoscLokalowa: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscLokalowa;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.zabudowanaNieruchomoscLesna: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieruchomoscGruntowaZabudowana;
            }
            // innaNieruchomosc ends here as well, so ConvertRealEstate hands RCN_Nieruchomosc a
            // null kind for it, exactly as for a missing kind.
            return null;
        }

        /// <summary>
        /// Each of the four right kinds passes across under the same name; null and any other value
        /// give null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajPrawa? ConvertBuildingKind(GMLLib.RCW.RCW_RodzajPrawa? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_RodzajPrawa.wlasnoscNieruchomosciGruntowej: return GMLLib2.RCN.RCN_RodzajPrawa.wlasnoscNieruchomosciGruntowej;
                case GMLLib.RCW.RCW_RodzajPrawa.uzytkowanieWieczyste: return GMLLib2.RCN.RCN_RodzajPrawa.uzytkowanieWieczyste;
                case GMLLib.RCW.RCW_RodzajPrawa.wlasnoscLokaluWrazZPrawemZwiazanym: return GMLLib2.RCN.RCN_RodzajPrawa.wlasnoscLokaluWrazZPrawemZwiazanym;
                case GMLLib.RCW.RCW_RodzajPrawa.wlasnoscBudynkuWrazZPrawemZwiazanym: return GMLLib2.RCN.RCN_RodzajPrawa.wlasnoscBudynkuWrazZPrawemZwiazanym;
            }
            return null;
        }

        /// <summary>
        /// Only rynekPierwotny and rynekWtorny are handled; ConvertTransaction passes RodzajRynku
        /// here, so an absent or unlisted market kind becomes a null field on the RCN_Transakcja.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajRynku? ConvertBuildingKind(GMLLib.RCW.RCW_RodzajRynku? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_RodzajRynku.rynekPierwotny: return GMLLib2.RCN.RCN_RodzajRynku.rynekPierwotny;
                case GMLLib.RCW.RCW_RodzajRynku.rynekWtorny: return GMLLib2.RCN.RCN_RodzajRynku.rynekWtorny;
            }
            return null;
        }

        /// <summary>
        /// The six sale kinds keep their names; this overload receives the transaction's
        /// RodzajTransacji property, and anything outside the six gives null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajTransakcji? ConvertBuildingKind(GMLLib.RCW.RCW_RodzajTransakcji? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_RodzajTransakcji.wolnyRynek: return GMLLib2.RCN.RCN_RodzajTransakcji.wolnyRynek;
                case GMLLib.RCW.RCW_RodzajTransakcji.sprzedazBezprzetargowa: return GMLLib2.RCN.RCN_RodzajTransakcji.sprzedazBezprzetargowa;
                case GMLLib.RCW.RCW_RodzajTransakcji.sprzedazPrzetargowa: return GMLLib2.RCN.RCN_RodzajTransakcji.sprzedazPrzetargowa;
                case GMLLib.RCW.RCW_RodzajTransakcji.sprzedazWPostepowaniuEgzekucyjnym: return GMLLib2.RCN.RCN_RodzajTransakcji.sprzedazWPostepowaniuEgzekucyjnym;
                case GMLLib.RCW.RCW_RodzajTransakcji.sprzedazNaCelPubliczny: return GMLLib2.RCN.RCN_RodzajTransakcji.sprzedazNaCelPubliczny;
                case GMLLib.RCW.RCW_RodzajTransakcji.sprzedazZBonifikata: return GMLLib2.RCN.RCN_RodzajTransakcji.sprzedazZBonifikata;
            }
            return null;
        }

        /// <summary>
        /// ConvertTransaction calls this overload twice, for StronaSprzedajaca and for
        /// StronaKupujaca, so seller and buyer share one four-value mapping and one null result for
        /// anything else.
        /// </summary>
        public static GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca? ConvertBuildingKind(GMLLib.RCW.RCW_StronaSprzedajacaKupujaca? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_StronaSprzedajacaKupujaca.skarbPanstwa: return GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca.skarbPanstwa;
                case GMLLib.RCW.RCW_StronaSprzedajacaKupujaca.jednostkaSamorzaduTerytorialnego: return GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca.jednostkaSamorzaduTerytorialnego;
                case GMLLib.RCW.RCW_StronaSprzedajacaKupujaca.osobaFizyczna: return GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca.osobaFizyczna;
                case GMLLib.RCW.RCW_StronaSprzedajacaKupujaca.osobaPrawna: return GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca.osobaPrawna;
            }
            return null;
        }

        /// <summary>
        /// Folds the detailed cadastral building-function codes into the ten target building
        /// classes, przemyslowy (101) to mieszkalny (110). The numeric prefix alone does not decide the
        /// class. For example, hotelRobotniczy (1130.Hr) goes to mieszkalny but klasztor (1130.Kl)
        /// goes to pozostaleNiemieszkalne. Any code not listed here, or null,
        /// reaches the default branch and returns null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajBudynku? ConvertBuildingKind(GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku? value)
        {
            // Unlike the other overloads, this switch ends in a default branch instead of a return
            // after the block; since every case returns, the effect is the same.
            switch (value)
            {
                // The mieszkalny cases are spread through the switch rather than gathered in one
                // place, so to check what a class contains, search for the target value; besides
                // the house values it takes domDlaBezdomnych, internat, domDziecka,
                // placowkaOpiekunczoWychowawcza, domStudencki, bursaSzkolna and
                // innyBudynekZbiorowegoZamieszkania.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekMieszkalnyJednorodzinny: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domDlaBezdomnych: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.internat: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekMieszkalnyNaTerenieKoszar: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                // motel goes to handlowoUslugowy, like hotel, pensjonat, zajazd, domWypoczynkowy,
                // domekKempingowy, schroniskoTurystyczne and
                // innyBudynekZakwaterowaniaTurystycznego, so whether people sleep in a building
                // does not by itself decide mieszkalny.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.motel: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                // muzeum becomes oswiatyISportu, as do kino, teatr, galeriaSztuki and
                // halaWidowiskowa, whereas opera, filharmonia and domKultury become
                // pozostaleNiemieszkalne; these buildings are split between the two classes case
                // by case, not by any shared rule.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.muzeum: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.placowkaOpiekunczoWychowawcza: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                // The three rezydencja values become mieszkalny, while
                // placowkaDyplomatycznaLubKonsularna becomes biurowy.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.rezydencjaAmbasadora: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.rezydencjaBiskupia: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.rezydencjaPrezydencka: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domWeselny: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                // budynekElektrowni, budynekElektrocieplowni, budynekRafinerii,
                // budynekSpalarniSmieci, budynekKotlowni, warsztatRemontowoNaprawczy and
                // budynekPrzeznaczonyNaProdukcje all become przemyslowy, while stacjaGazowa,
                // stacjaPomp and stacjaTransformatorowa become pozostaleNiemieszkalne.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekElektrowni: return GMLLib2.RCN.RCN_RodzajBudynku.przemyslowy;
                // budynekSkladowyWGospodarstwieRolnym becomes gospodarczy, not
                // zbiornikiSilosyMagazyny, so it follows budynekInwentarskiWGospodarstwieRolnym,
                // innyBudynekWGospodarstwieRolnym, szklarniaLubCieplarnia, budynekStadninyKoni and
                // mlyn rather than the storage values; budynekSpedycji is gospodarczy too.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekSkladowyWGospodarstwieRolnym: return GMLLib2.RCN.RCN_RodzajBudynku.gospodarczy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekJednorodzinny: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.restauracja: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekDworcaKolejowego: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekKotlowni: return GMLLib2.RCN.RCN_RodzajBudynku.przemyslowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.hotelRobotniczy: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.zajazd: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekODwochMieszkaniach: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekSpedycji: return GMLLib2.RCN.RCN_RodzajBudynku.gospodarczy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekPrzeznaczonyNaProdukcje: return GMLLib2.RCN.RCN_RodzajBudynku.przemyslowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekPelniacyFunkcjeHotelu: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domekKempingowy: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domRekolekcyjnyZZakwaterowaniemTurystycznym: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domWypoczynkowy: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.osrodekSzkoleniowoWypoczynkowy: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.schroniskoTurystyczne: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekZakwaterowaniaTurystycznego: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekWielorodzinny: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                // biurowy collects bank, centrumKonferencyjne, ministerstwo, prokuratura,
                // siedzibaFirmyLubFirm, placowkaPocztowa, kuriaMetropolitarna, starostwoPowiatowe,
                // strazGraniczna, przejscieGraniczne and every urzad value except urzadCelny,
                // which becomes pozostaleNiemieszkalne.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.bank: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.centrumKonferencyjne: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.ministerstwo: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.placowkaDyplomatycznaLubKonsularna: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domTowarowyLubHandlowy: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.prokuratura: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.pensjonat: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.przejscieGraniczne: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                // kosciol, kaplica, cerkiew, meczet, synagoga, dzwonnica, budynekCmentarny and
                // innyBudynekKultuReligijnego all become pozostaleNiemieszkalne, while
                // domParafialny and domZakonny become mieszkalny.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.kosciol: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.siedzibaFirmyLubFirm: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.starostwoPowiatowe: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.strazGraniczna: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.urzadMiastaIGminy: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.kino: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domLetniskowy: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.urzadMarszalkowski: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.placowkaPocztowa: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.kaplica: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyUrzadAdministracjiPublicznej: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.bursaSzkolna: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.halaTargowa: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.hotel: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.centrumHandlowe: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domDziecka: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.cerkiew: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                // silos, elewator, zbiornikNaCiecz, zbiornikNaGaz, chlodnia, magazyn and
                // innyBudynekMagazynowy are the only values that reach zbiornikiSilosyMagazyny.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.silos: return GMLLib2.RCN.RCN_RodzajBudynku.zbiornikiSilosyMagazyny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.kasyno: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                // biblioteka becomes pozostaleNiemieszkalne, yet
                // innyBudynekMuzealnyLubBiblioteczny becomes oswiatyISportu, so a specific value
                // and the related inny value do not share a class.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.biblioteka: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.halaWystawowa: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.hipermarketLubSupermarket: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.halaSportowa: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.pawilonHandlowoUslugowy: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaObslugiPojazdow: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                // stacjaPaliw becomes pozostaleNiemieszkalne, whereas stacjaObslugiPojazdow and
                // apteka become handlowoUslugowy.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaPaliw: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekHandlowoUslugowy: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekKontroliRuchuKolejowego: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekKontroliRuchuPowietrznego: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.centrumTelekomunikacyjne: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekDworcaAutobusowego: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domParafialny: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekDworcaLotniczego: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.dzwonnica: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                // transportuILacznosci takes hangar, latarniaMorska, terminalPortowy, the
                // budynekDworca, budynekZajezdni and budynekKontroliRuchu values,
                // lokomotywowniaLubWagonownia, centrumTelekomunikacyjne and
                // stacjaNadawczaRadiaITelewizji.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.hangar: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.latarniaMorska: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.lokomotywowniaLubWagonownia: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.galeriaSztuki: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaKolejkiGorskiejLubWyciaguKrzeselkowego: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaNadawczaRadiaITelewizji: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.terminalPortowy: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekZajezdniAutobusowej: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekZajezdniTramwajowej: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.szklarniaLubCieplarnia: return GMLLib2.RCN.RCN_RodzajBudynku.gospodarczy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekZajezdniTrolejbusowej: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekTransportuLubLacznosci: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekElektrocieplowni: return GMLLib2.RCN.RCN_RodzajBudynku.przemyslowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekRafinerii: return GMLLib2.RCN.RCN_RodzajBudynku.przemyslowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domStudencki: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekSpalarniSmieci: return GMLLib2.RCN.RCN_RodzajBudynku.przemyslowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.warsztatRemontowoNaprawczy: return GMLLib2.RCN.RCN_RodzajBudynku.przemyslowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.meczet: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.filharmonia: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.opera: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekPrzemyslowy: return GMLLib2.RCN.RCN_RodzajBudynku.przemyslowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.elewator: return GMLLib2.RCN.RCN_RodzajBudynku.zbiornikiSilosyMagazyny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.zbiornikNaCiecz: return GMLLib2.RCN.RCN_RodzajBudynku.zbiornikiSilosyMagazyny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekMagazynowy: return GMLLib2.RCN.RCN_RodzajBudynku.zbiornikiSilosyMagazyny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.kregielnia: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.synagoga: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.strzelnica: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.krematorium: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekOgroduZooLubBotanicznego: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.halaWidowiskowa: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.lesniczowka: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                // garazJednopoziomowy and garazWielopoziomowy both become transportuILacznosci
                // rather than gospodarczy.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.garazJednopoziomowy: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                // The three schronisko values land in three classes: schroniskoDlaZwierzat in
                // oswiatyISportu, schroniskoDlaNieletnich in pozostaleNiemieszkalne and
                // schroniskoTurystyczne in handlowoUslugowy.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.schroniskoDlaZwierzat: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domPogrzebowy: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.teatr: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.mlyn: return GMLLib2.RCN.RCN_RodzajBudynku.gospodarczy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekWykorzystywanyNaCeleKultury: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.archiwum: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.schroniskoDlaNieletnich: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.centrumInformacyjne: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.klubDyskoteka: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.hospicjum: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekMuzealnyLubBiblioteczny: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.apteka: return GMLLib2.RCN.RCN_RodzajBudynku.handlowoUslugowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.obserwatoriumLubPlanetarium: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                // placowkaBadawcza, obserwatoriumLubPlanetarium, stacjaHydrologiczna,
                // stacjaMeteorologiczna and centrumInformacyjne all become oswiatyISportu.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.placowkaBadawcza: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.kuriaMetropolitarna: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                // zlobek becomes pozostaleNiemieszkalne, while przedszkole and the szkola values
                // become oswiatyISportu.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.zlobek: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.zakladKarnyAreszt: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaHydrologiczna: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.ujezdzalnia: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.sad: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                // strazPozarna, policja and sad become pozostaleNiemieszkalne, while
                // strazGraniczna and prokuratura become biurowy.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.strazPozarna: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaMeteorologiczna: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.policja: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.szkolaPodstawowa: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekZbiorowegoZamieszkania: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.szkolaPonadpodstawowa: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domZakonny: return GMLLib2.RCN.RCN_RodzajBudynku.mieszkalny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.szkolaWyzsza: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekOCharakterzeEdukacyjnym: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                // szpitale takes izbaWytrzezwien, jednostkaRatownictwaMedycznego,
                // klinikaWeterynaryjna, osrodekOpiekiSpolecznej, placowkaOchronyZdrowia,
                // sanatorium, stacjaKrwiodawstwa, stacjaSanitarnoEpidemiologiczna, szpital and
                // innyBudynekOpiekiMedycznej.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.izbaWytrzezwien: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domKultury: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.zakladPoprawczy: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.urzadGminy: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.magazyn: return GMLLib2.RCN.RCN_RodzajBudynku.zbiornikiSilosyMagazyny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.jednostkaRatownictwaMedycznego: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.klinikaWeterynaryjna: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                // osrodekOpiekiSpolecznej becomes szpitale, but domOpiekiSpolecznej and hospicjum
                // become pozostaleNiemieszkalne.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.osrodekOpiekiSpolecznej: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.placowkaOchronyZdrowia: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.sanatorium: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.garazWielopoziomowy: return GMLLib2.RCN.RCN_RodzajBudynku.transportuILacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaKrwiodawstwa: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaSanitarnoEpidemiologiczna: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.szpital: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekOpiekiMedycznej: return GMLLib2.RCN.RCN_RodzajBudynku.szpitale;
                // halaSportowa, plywalnia, kortyTenisowe, sztuczneLodowisko, kregielnia,
                // strzelnica, ujezdzalnia, halowyTorGokartowy and klubSportowy all become
                // oswiatyISportu, while klubDyskoteka and kasyno become pozostaleNiemieszkalne.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.halowyTorGokartowy: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.urzadMiasta: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.urzadCelny: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.klubSportowy: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.kortyTenisowe: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.plywalnia: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekStadninyKoni: return GMLLib2.RCN.RCN_RodzajBudynku.gospodarczy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekSaliGimnastycznej: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.przedszkole: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.sztuczneLodowisko: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekKulturyFizycznej: return GMLLib2.RCN.RCN_RodzajBudynku.oswiatyISportu;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekInwentarskiWGospodarstwieRolnym: return GMLLib2.RCN.RCN_RodzajBudynku.gospodarczy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekWGospodarstwieRolnym: return GMLLib2.RCN.RCN_RodzajBudynku.gospodarczy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekCmentarny: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.innyBudynekKultuReligijnego: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.aresztSledczy: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                // bacowka becomes pozostaleNiemieszkalne, whereas lesniczowka and domLetniskowy
                // become mieszkalny.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.bacowka: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.urzadWojewodzki: return GMLLib2.RCN.RCN_RodzajBudynku.biurowy;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaGazowa: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaPomp: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.stacjaTransformatorowa: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.toaletaPubliczna: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekWiatraka: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.zabytekBezFunkcjiUzytkowej: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.domOpiekiSpolecznej: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                // niemieszkalneZabudowaniaKoszarowe becomes pozostaleNiemieszkalne, while
                // budynekMieszkalnyNaTerenieKoszar becomes mieszkalny.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.niemieszkalneZabudowaniaKoszarowe: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                // zakladKarnyLubPoprawczy, zakladKarnyAreszt, aresztSledczy and zakladPoprawczy
                // all become pozostaleNiemieszkalne.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.zakladKarnyLubPoprawczy: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.klasztor: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.zbiornikNaGaz: return GMLLib2.RCN.RCN_RodzajBudynku.zbiornikiSilosyMagazyny;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.chlodnia: return GMLLib2.RCN.RCN_RodzajBudynku.zbiornikiSilosyMagazyny;
                // budynekNieOkreslonyInnymAtrybutemFSB is an explicit value that still gets a
                // class, pozostaleNiemieszkalne; it differs from the default branch, which gives
                // no class at all.
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.budynekNieOkreslonyInnymAtrybutemFSB: return GMLLib2.RCN.RCN_RodzajBudynku.pozostaleNiemieszkalne;
                // ConvertBuilding passes this null straight on as the building kind of
                // RCN_Budynek.
                default: return null;
            }
        }

        /// <summary>
        /// Walks collection.Values once, converting each member whose runtime type matches one of
        /// the seven tests and adding the result to a fresh collection; collection must not be
        /// null, since Values is read with no check.
        /// </summary>
        public static GMLLib2.GML.FeatureCollection BuildDataset(GMLLib.GML.FeatureCollection collection)
        {
            GMLLib2.GML.FeatureCollection dataset = new GMLLib2.GML.FeatureCollection();
            foreach (GMLLib.GML.FeatureMember member in collection.Values)
            {
                // The first matching test wins and continue skips the rest, so if one of these
                // types derived from another the earlier line would claim it; a member of any
                // other type falls through every test and is left out without notice.
                if (member is GMLLib.EGiB.Adres.EGB_Adres address) { dataset.AddFeature(ConvertAddress(address), true); continue; }
                if (member is GMLLib.ModelPodstawowy.BT_Dokument document) { dataset.AddFeature(ConvertDocument(document), true); continue; }
                if (member is GMLLib.RCW.RCW_OpisLokalu unit) { dataset.AddFeature(ConvertUnit(unit), true); continue; }
                if (member is GMLLib.RCW.RCW_OpisBudynku building) { dataset.AddFeature(ConvertBuilding(building), true); continue; }
                if (member is GMLLib.RCW.RCW_OpisDzialki plot) { dataset.AddFeature(ConvertPlot(plot), true); continue; }
                if (member is GMLLib.RCW.RCW_Nieruchomosc realEstate) { dataset.AddFeature(ConvertRealEstate(realEstate), true); continue; }
                if (member is GMLLib.RCW.RCW_Transakcja transaction) { dataset.AddFeature(ConvertTransaction(transaction), true); continue; }
            }

            // Called once, after every converted feature has been passed to AddFeature. Calling it inside
            // the loop would run it before later features are present.
            dataset.ResolveReferences();
            // An input with no convertible members yields an empty collection, on which
            // ResolveReferences has still been called.
            return dataset;
        }

        /// <summary>
        /// Only GmlId, Miejscowosc, Ulica and NumerPorzadkowy are read, positionally; a null
        /// address throws on the first property access. Keeping GmlId carries the source feature's
        /// identity into the RCN_Adres.
        /// </summary>
        public static GMLLib2.RCN.RCN_Adres ConvertAddress(GMLLib.EGiB.Adres.EGB_Adres address) => new GMLLib2.RCN.RCN_Adres(address.GmlId, address.Miejscowosc, address.Ulica, address.NumerPorzadkowy);

        /// <summary>
        /// Copies GmlId, OznKancelaryjneDokumentu, DataDokumentu and NazwaTworcyDokumentu in that
        /// order, unchanged; the transaction's PodstawaPrawna1 link is the only reference in this
        /// file whose target type is RCN_Dokument.
        /// </summary>
        public static GMLLib2.RCN.RCN_Dokument ConvertDocument(GMLLib.ModelPodstawowy.BT_Dokument document) => new GMLLib2.RCN.RCN_Dokument(document.GmlId, document.OznKancelaryjneDokumentu, document.DataDokumentu, document.NazwaTworcyDokumentu);

        /// <summary>
        /// Builds RCN_Lokal positionally, so each slot must line up with the constructor; the null
        /// literals fill target fields that have no source value. FunkcjaLokaluNiemieszkalnego
        /// picks the RCW_FunkcjaLokalu overload by its type, and PowUzytkowaLokalu goes through
        /// GeometryConverter.ConvertArea. AdresLokalu is a single link: when it is null the
        /// reference slot is null, whereas the list-based converters below keep a null entry as a
        /// reference with a null href.
        /// </summary>
        public static GMLLib2.RCN.RCN_Lokal ConvertUnit(GMLLib.RCW.RCW_OpisLokalu unit) => new GMLLib2.RCN.RCN_Lokal(
                    unit.GmlId, unit.IdLokalu, ConvertBuildingKind(unit.FunkcjaLokaluNiemieszkalnego), GeometryConverter.ConvertArea(unit.PowUzytkowaLokalu), null, unit.LiczbaIzb,
                    unit.NrKondygnacji, null, unit.CenaLokalu, null, null,
                    unit.AdresLokalu != null ? new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Lokal, GMLLib2.RCN.RCN_Adres>(new GMLLib2.GML.XLink(unit.AdresLokalu.Href), LazyStringTable.LazyString237()) : null);

        /// <summary>
        /// GlownaFunkcjaBudynku selects the EGB_FunkcjaBudynku overload. AdresBudynku is read
        /// without a null check, so it must be a list; ConvertAll keeps its length and order.
        /// Example: three addresses with the middle one null give a ReferenceList of three
        /// references, the middle one holding an XLink with a null href. Each link kind in this
        /// file passes its own LazyStringTable entry as the second Reference argument.
        /// </summary>
        public static GMLLib2.RCN.RCN_Budynek ConvertBuilding(GMLLib.RCW.RCW_OpisBudynku building) => new GMLLib2.RCN.RCN_Budynek(
                    building.GmlId, building.IdBudynku, ConvertBuildingKind(building.GlownaFunkcjaBudynku), null,
                    GeometryConverter.ConvertArea(building.PowierzchniaUzytkowaBudynkuZObmiarow), building.CenaBudynku, null, null,
                    new GMLLib2.GML.ReferenceList<GMLLib2.RCN.RCN_Budynek, GMLLib2.RCN.RCN_Adres>(building.AdresBudynku.ConvertAll(address =>
                        new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Budynek, GMLLib2.RCN.RCN_Adres>(new GMLLib2.GML.XLink(address != null ? address.Href : null), LazyStringTable.LazyString625()))));

        /// <summary>
        /// Passing the ConvertBuildingKind method group lets the compiler choose the
        /// RCW_PrzeznaczenieWMPZP overload from the list's element type; each element maps
        /// independently, so [las, cmentarz] becomes [ZL, ZC]. PrzeznaczenieWMPZP and AdresDzialki
        /// must both be non-null lists; CenaDzialkiEwidencyjnej and DodatkoweInformacje are copied
        /// unchanged.
        /// </summary>
        public static GMLLib2.RCN.RCN_Dzialka ConvertPlot(GMLLib.RCW.RCW_OpisDzialki plot) => new GMLLib2.RCN.RCN_Dzialka(
                    plot.GmlId, plot.IdDzialki, GeometryConverter.ConvertArea(plot.PowierzchniaEwidencyjna), null, null,
                    plot.PrzeznaczenieWMPZP.ConvertAll(ConvertBuildingKind), plot.CenaDzialkiEwidencyjnej, null, plot.DodatkoweInformacje,
                    new GMLLib2.GML.ReferenceList<GMLLib2.RCN.RCN_Dzialka, GMLLib2.RCN.RCN_Adres>(plot.AdresDzialki.ConvertAll(address =>
                        new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Dzialka, GMLLib2.RCN.RCN_Adres>(new GMLLib2.GML.XLink(address != null ? address.Href : null), LazyStringTable.LazyString626()))));

        /// <summary>
        /// Produces three reference lists, to plots, buildings and units, from OpisDzialki1,
        /// OpisBudynku1 and OpisLokalu1; each must be a non-null list, and each null entry becomes
        /// a reference with a null href. Only hrefs are stored here; the plot, building and unit
        /// features are converted on their own by BuildDataset. RodzajNieruchomosci goes through
        /// the many-to-one property-kind overload.
        /// </summary>
        public static GMLLib2.RCN.RCN_Nieruchomosc ConvertRealEstate(GMLLib.RCW.RCW_Nieruchomosc realEstate) => new GMLLib2.RCN.RCN_Nieruchomosc(
                    realEstate.GmlId, ConvertBuildingKind(realEstate.RodzajNieruchomosci), null, null,
                    GeometryConverter.ConvertArea(realEstate.PolePowierzchniNieruchomosciGruntowej), realEstate.Opis, realEstate.CenaNieruchomosci, null,
                    new GMLLib2.GML.ReferenceList<GMLLib2.RCN.RCN_Nieruchomosc, GMLLib2.RCN.RCN_Dzialka>(realEstate.OpisDzialki1.ConvertAll(plot =>
                        new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Nieruchomosc, GMLLib2.RCN.RCN_Dzialka>(new GMLLib2.GML.XLink(plot != null ? plot.Href : null), LazyStringTable.LazyString627()))),
                    new GMLLib2.GML.ReferenceList<GMLLib2.RCN.RCN_Nieruchomosc, GMLLib2.RCN.RCN_Budynek>(realEstate.OpisBudynku1.ConvertAll(building =>
                        new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Nieruchomosc, GMLLib2.RCN.RCN_Budynek>(new GMLLib2.GML.XLink(building != null ? building.Href : null), LazyStringTable.LazyString628()))),
                    new GMLLib2.GML.ReferenceList<GMLLib2.RCN.RCN_Nieruchomosc, GMLLib2.RCN.RCN_Lokal>(realEstate.OpisLokalu1.ConvertAll(unit =>
                        new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Nieruchomosc, GMLLib2.RCN.RCN_Lokal>(new GMLLib2.GML.XLink(unit != null ? unit.Href : null), LazyStringTable.LazyString629()))));

        /// <summary>
        /// IdIIP goes through ConvertIdentifier, so a missing identifier stays null. Four enum
        /// fields pass through ConvertBuildingKind, each bound to its overload by type:
        /// RodzajTransacji, StronaSprzedajaca, StronaKupujaca and RodzajRynku. PodstawaPrawna1 is a
        /// single document link, null-guarded like AdresLokalu in ConvertUnit, while Nieruchomosc1
        /// is a list handled like the lists in ConvertRealEstate and must not be null.
        /// </summary>
        public static GMLLib2.RCN.RCN_Transakcja ConvertTransaction(GMLLib.RCW.RCW_Transakcja transaction) => new GMLLib2.RCN.RCN_Transakcja(
                                transaction.GmlId, ConvertIdentifier(transaction.IdIIP), transaction.IdTransakcji, ConvertBuildingKind(transaction.RodzajTransacji), ConvertBuildingKind(transaction.StronaSprzedajaca), ConvertBuildingKind(transaction.StronaKupujaca),
                                transaction.CenaTransakcji,
                                transaction.PodstawaPrawna1 != null ? new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Transakcja, GMLLib2.RCN.RCN_Dokument>(new GMLLib2.GML.XLink(transaction.PodstawaPrawna1.Href), LazyStringTable.LazyString238()) : null,
                                ConvertBuildingKind(transaction.RodzajRynku), null,
        new GMLLib2.GML.ReferenceList<GMLLib2.RCN.RCN_Transakcja, GMLLib2.RCN.RCN_Nieruchomosc>(transaction.Nieruchomosc1.ConvertAll(realEstate =>
                        new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Transakcja, GMLLib2.RCN.RCN_Nieruchomosc>(new GMLLib2.GML.XLink(realEstate != null ? realEstate.Href : null), LazyStringTable.LazyString630()))));
    }
}
