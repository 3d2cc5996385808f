using App.Resources;

namespace Bdot500Conversion
{
    /// <summary>
    /// Maps one feature at a time from the older register model (GMLLib) to the newer one
    /// (GMLLib2). Code-list values with no match become null rather than throwing, so unknown
    /// values drop out quietly instead of stopping a batch.
    /// </summary>
    public static class FeatureConverter
    {
        /// <summary>
        /// A null identifier gives a null result, so a transaction without an IIP identifier
        /// converts without error. Otherwise the local id, namespace and version id are passed
        /// through unchanged.
        /// </summary>
        public static GMLLib2.RCN.RCN_IdentyfikatorIIP ConvertIdentifier(GMLLib.ModelPodstawowy.BT_Identyfikator identifier) => identifier == null ? (GMLLib2.RCN.RCN_IdentyfikatorIIP)null : new GMLLib2.RCN.RCN_IdentyfikatorIIP(identifier.LokalnyId, identifier.PrzestrzenNazw, identifier.WersjaId);

        /// <summary>
        /// Null input, or any value not listed here, returns null. komorka_w_spoldzielnii has no
        /// matching target value and falls back to the generic inna.
        /// </summary>
        public static GMLLib2.RCN.RCN_FunkcjaLokalu? ConvertBuildingKind(GMLLib.RCW.RCW_FunkcjaLokalu? value)
        {
            // A null nullable value matches no case and falls through to the return of null.
            switch (value)
            {
                case GMLLib.RCW.RCW_FunkcjaLokalu.mieszkanie: return GMLLib2.RCN.RCN_FunkcjaLokalu.mieszkanie;
                case GMLLib.RCW.RCW_FunkcjaLokalu.garaz: return GMLLib2.RCN.RCN_FunkcjaLokalu.garaz;
                case GMLLib.RCW.RCW_FunkcjaLokalu.gabinet: return GMLLib2.RCN.RCN_FunkcjaLokalu.gabinet;
                case GMLLib.RCW.RCW_FunkcjaLokalu.dzialka_garazowa: return GMLLib2.RCN.RCN_FunkcjaLokalu.dzialka_garazowa;
                case GMLLib.RCW.RCW_FunkcjaLokalu.komorka_w_spoldzielnii: return GMLLib2.RCN.RCN_FunkcjaLokalu.inna;
            }
            return null;
        }

        /// <summary>
        /// Each case maps to the target value of the same name, except poligraficzne, whose target
        /// name is spelled poligraficzna. Null or unlisted values return null.
        /// </summary>
        public static GMLLib2.RCN.RCN_PrzeznaczenieWMPZP? ConvertBuildingKind(GMLLib.RCW.RCW_PrzeznaczenieWMPZP? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.funkcja_mieszkaniowa: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.funkcja_mieszkaniowa;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.funkcja_biurowa: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.funkcja_biurowa;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.funkcja_handlowa: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.funkcja_handlowa;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.funkcja_hotelarska: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.funkcja_hotelarska;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.funkcja_wystawiennicza: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.funkcja_wystawiennicza;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.funkcja_naukowo_badawcza: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.funkcja_naukowo_badawcza;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.przemysl: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.przemysl;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.motoryzacja: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.motoryzacja;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.magazynowanie_i_skladowanie: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.magazynowanie_i_skladowanie;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.poligraficzne: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.poligraficzna;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.rekreacji_i_wypoczynku: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.rekreacji_i_wypoczynku;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.sportu: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.sportu;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.kultury: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.kultury;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.kultury_fizycznej: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.kultury_fizycznej;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.szkolnictwa: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.szkolnictwa;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.przedszkoli: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.przedszkoli;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.zlobkow: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.zlobkow;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.opieki_zdrowotnej: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.opieki_zdrowotnej;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.opieki_spolecznej: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.opieki_spolecznej;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.boisko: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.boisko;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.zieleni_urzadzonej: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.zieleni_urzadzonej;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.komunikacji: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.komunikacji;
                case GMLLib.RCW.RCW_PrzeznaczenieWMPZP.inne: return GMLLib2.RCN.RCN_PrzeznaczenieWMPZP.inne;
            }
            return null;
        }

        /// <summary>
        /// This mapping is many-to-one. dzialka, dzialka_niezabudowana, dzialka_zabudowana and
        /// budynek_1_lokal all become dzialka. The recreational plot kind,
        /// budynek_2_lub_wiecej_lokali, czesc_budynku and garaz_lokal all become nieodrolna.
        /// Reversing the conversion therefore cannot recover the source kind. Null or unlisted
        /// values return null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajNieruchomosci? ConvertBuildingKind(GMLLib.RCW.RCW_RodzajNieruchomosci? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_RodzajNieruchomosci.dzialka: return GMLLib2.RCN.RCN_RodzajNieruchomosci.dzialka;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.dzialka_niezabudowana: return GMLLib2.RCN.RCN_RodzajNieruchomosci.dzialka;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.dzialka_zabudowana: return GMLLib2.RCN.RCN_RodzajNieruchomosci.dzialka;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.dzialka_niezabudowana_na_cele_rekreacyjno_wypoczynkowe: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieodrolna;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.budynek_1_lokal: return GMLLib2.RCN.RCN_RodzajNieruchomosci.dzialka;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.budynek_2_lub_wiecej_lokali: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieodrolna;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.czesc_budynku: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieodrolna;
                // Units in residential buildings map to lokalInny and units in non-residential
                // buildings map to lokalNiemieszkalny. The two are kept apart.
                case GMLLib.RCW.RCW_RodzajNieruchomosci.lokal_w_budynku_mieszkalnym: return GMLLib2.RCN.RCN_RodzajNieruchomosci.lokalInny;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.lokal_w_budynku_niemieszkalnym: return GMLLib2.RCN.RCN_RodzajNieruchomosci.lokalNiemieszkalny;
                case GMLLib.RCW.RCW_RodzajNieruchomosci.garaz_lokal: return GMLLib2.RCN.RCN_RodzajNieruchomosci.nieodrolna;
            }
            return null;
        }

        /// <summary>
        /// This is a one-to-one mapping between values of the same name. Null or unlisted values
        /// return null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajPrawa? ConvertBuildingKind(GMLLib.RCW.RCW_RodzajPrawa? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_RodzajPrawa.wlasnosc: return GMLLib2.RCN.RCN_RodzajPrawa.wlasnosc;
                case GMLLib.RCW.RCW_RodzajPrawa.uzytkowanie_wieczyste: return GMLLib2.RCN.RCN_RodzajPrawa.uzytkowanie_wieczyste;
                case GMLLib.RCW.RCW_RodzajPrawa.uzytkowanie: return GMLLib2.RCN.RCN_RodzajPrawa.uzytkowanie;
                case GMLLib.RCW.RCW_RodzajPrawa.wlasnosc_lub_uzytkowanie_wieczyste_w_czesci: return GMLLib2.RCN.RCN_RodzajPrawa.wlasnosc_lub_uzytkowanie_wieczyste_w_czesci;
            }
            return null;
        }

        /// <summary>
        /// Only the primary and secondary market values are mapped. Anything else, including null,
        /// returns null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajRynku? ConvertBuildingKind(GMLLib.RCW.RCW_RodzajRynku? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_RodzajRynku.pierwotny: return GMLLib2.RCN.RCN_RodzajRynku.pierwotny;
                case GMLLib.RCW.RCW_RodzajRynku.wtorny: return GMLLib2.RCN.RCN_RodzajRynku.wtorny;
            }
            return null;
        }

        /// <summary>
        /// This is a one-to-one mapping between values of the same name. Null or unlisted values
        /// return null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajTransakcji? ConvertBuildingKind(GMLLib.RCW.RCW_RodzajTransakcji? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_RodzajTransakcji.sprzedaz_w_drodze_przetargu: return GMLLib2.RCN.RCN_RodzajTransakcji.sprzedaz_w_drodze_przetargu;
                case GMLLib.RCW.RCW_RodzajTransakcji.sprzedaz_w_drodze_bezprzetargowej: return GMLLib2.RCN.RCN_RodzajTransakcji.sprzedaz_w_drodze_bezprzetargowej;
                case GMLLib.RCW.RCW_RodzajTransakcji.sprzedaz_w_drodze_wolnej_reki: return GMLLib2.RCN.RCN_RodzajTransakcji.sprzedaz_w_drodze_wolnej_reki;
                case GMLLib.RCW.RCW_RodzajTransakcji.zamiana: return GMLLib2.RCN.RCN_RodzajTransakcji.zamiana;
                case GMLLib.RCW.RCW_RodzajTransakcji.darowizna: return GMLLib2.RCN.RCN_RodzajTransakcji.darowizna;
                case GMLLib.RCW.RCW_RodzajTransakcji.eksploatacja: return GMLLib2.RCN.RCN_RodzajTransakcji.eksploatacja;
            }
            return null;
        }

        /// <summary>
        /// Only these four parties are mapped. Any other source party, or null, returns null, so
        /// the converted transaction is left with no party value.
        /// </summary>
        public static GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca? ConvertBuildingKind(GMLLib.RCW.RCW_StronaSprzedajacaKupujaca? value)
        {
            switch (value)
            {
                case GMLLib.RCW.RCW_StronaSprzedajacaKupujaca.bank: return GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca.bank;
                case GMLLib.RCW.RCW_StronaSprzedajacaKupujaca.jednostka_samorzadu_terytorialnego: return GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca.jednostka_samorzadu_terytorialnego;
                case GMLLib.RCW.RCW_StronaSprzedajacaKupujaca.osoba_fizyczna: return GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca.osoba_fizyczna;
                case GMLLib.RCW.RCW_StronaSprzedajacaKupujaca.przedsiebiorstwo_samorzadowe: return GMLLib2.RCN.RCN_StronaSprzedajacaKupujaca.przedsiebiorstwo_samorzadowe;
            }
            return null;
        }

        /// <summary>
        /// Folds the detailed cadastral building-function codes into the ten target building
        /// classes, _101 to _110. The numeric prefix alone does not decide the class. For example,
        /// _1130_Hr goes to _110 residential but _1130_Ar goes to _109 other non-residential, and
        /// _1274_Dm goes to _110 while _1274_Pr goes to _101. Any code not listed here, or null,
        /// reaches the default branch and returns null.
        /// </summary>
        public static GMLLib2.RCN.RCN_RodzajBudynku? ConvertBuildingKind(GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku? value)
        {
            switch (value)
            {
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Ct: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Wk: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1273_Pm: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Dm: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1211_Mt: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Mz: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1271_Kn: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1241_Nz: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1241_Lt: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1241_Rd: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Ck: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Ek: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1271_Bg: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1110_Dj: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1241_Dw: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1241_Dk: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Kt: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Hr: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Ps: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1121_Db: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1252_Sp: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Pr: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Sp: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Tr: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1271_Sl: return GMLLib2.RCN.RCN_RodzajBudynku._104_zbiorniki_silosy_i_budynki_magazynowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Oc: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Tr: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1271_Ob: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Rl: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1122_Dw: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Zj: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Pk: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Sm: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1122_Bl: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Dh: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Rs: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1211_Pj: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1241_Tl: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Ks: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Zk: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1122_Kk: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1122_Ap: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Bz: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Kn: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1110_Dl: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1122_Sg: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1122_Wz: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Kp: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Dn: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Bs: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Ht: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1211_Ht: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Dm: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Dd: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Ck: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1252_Sl: return GMLLib2.RCN.RCN_RodzajBudynku._104_zbiorniki_silosy_i_budynki_magazynowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Ks: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Bl: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Ps: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Wg: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Hs: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Rs: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Tr: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Sp: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Kp: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1241_Pp: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Sk: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Sp: return GMLLib2.RCN.RCN_RodzajBudynku._106_budynki_szpitali_i_zakladow_opieki_medycznej;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Dk: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Dp: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Kw: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Dz: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Sk: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1252_Sk: return GMLLib2.RCN.RCN_RodzajBudynku._104_zbiorniki_silosy_i_budynki_magazynowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1110_Dr: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Gs: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1263_Ls: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Pg: return GMLLib2.RCN.RCN_RodzajBudynku._106_budynki_szpitali_i_zakladow_opieki_medycznej;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Hs: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Pw: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Mr: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1271_Sz: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Pl: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Rz: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Ps: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Ob: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Ds: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Wt: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Pz: return GMLLib2.RCN.RCN_RodzajBudynku._106_budynki_szpitali_i_zakladow_opieki_medycznej;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Mc: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Fh: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Op: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Ar: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Ld: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Cr: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Lk: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Kr: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Sn: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_St: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Kr: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1211_Sw: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1241_Sk: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1110_Ls: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Gr: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1252_Zb: return GMLLib2.RCN.RCN_RodzajBudynku._104_zbiorniki_silosy_i_budynki_magazynowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Dp: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Bi: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Mn: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Sc: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Ar: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Sc: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Sp: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Kl: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Hs: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Kr: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Ap: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Zo: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Zw: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Km: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Zb: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Zk: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Bk: return GMLLib2.RCN.RCN_RodzajBudynku._103_budynki_handlowo_uslugowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Uj: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Sd: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Sp: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Kt: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Pc: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Pz: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_In: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Dr: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Dz: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Rl: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Dp: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Lk: return GMLLib2.RCN.RCN_RodzajBudynku._110_budynki_mieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Dk: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Zp: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Ug: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1252_Mg: return GMLLib2.RCN.RCN_RodzajBudynku._104_zbiorniki_silosy_i_budynki_magazynowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Pr: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Pr: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Hg: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Sn: return GMLLib2.RCN.RCN_RodzajBudynku._106_budynki_szpitali_i_zakladow_opieki_medycznej;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1262_Dk: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Pw: return GMLLib2.RCN.RCN_RodzajBudynku._102_budynki_transportu_i_lacznosci;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Tr: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1230_Ws: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Tr: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Kr: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Ws: return GMLLib2.RCN.RCN_RodzajBudynku._101_budynki_przemyslowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Um: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Uc: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Ps: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Sz: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1272_Zb: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1271_St: return GMLLib2.RCN.RCN_RodzajBudynku._108_budynki_produkcyjne_uslugowe_i_gospodarcze_dla_rolnictwa;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1263_Sz: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1263_Ps: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1263_Uc: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Zk: return GMLLib2.RCN.RCN_RodzajBudynku._106_budynki_szpitali_i_zakladow_opieki_medycznej;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Bs: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1261_Sw: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1242_Wt: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Bt: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1265_Kg: return GMLLib2.RCN.RCN_RodzajBudynku._107_budynki_oswiaty_nauki_i_kultury_oraz_sportowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Us: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Uw: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Ks: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Bp: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Kn: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1220_Zu: return GMLLib2.RCN.RCN_RodzajBudynku._105_budynki_biurowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1251_Wt: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1273_Zb: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Os: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Ko: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1274_Sw: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1130_Kl: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1252_Gz: return GMLLib2.RCN.RCN_RodzajBudynku._104_zbiorniki_silosy_i_budynki_magazynowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1252_Ch: return GMLLib2.RCN.RCN_RodzajBudynku._104_zbiorniki_silosy_i_budynki_magazynowe;
                case GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku._1264_Lb: return GMLLib2.RCN.RCN_RodzajBudynku._109_pozostale_budynki_niemieszkalne;
                // Catches both null and every code not listed above.
                default: return null;
            }
        }

        /// <summary>
        /// Builds one target dataset from every recognised feature in the collection. A member
        /// matching none of the seven types is skipped without any message. Because each branch
        /// ends with continue, only the first type test that matches applies to a member.
        /// </summary>
        public static RcnDataset BuildDataset(GMLLib.GML.FeatureCollection collection)
        {
            RcnDataset dataset = new RcnDataset();
            // Features are converted in collection order. Cross-references are carried as href
            // links rather than object pointers, so a member can refer to one that comes later in
            // the collection.
            foreach (GMLLib.GML.FeatureMember member in collection.Values)
            {
                if (member is GMLLib.EGiB.Adres.EGB_Adres address) { dataset.A(ConvertAddress(address), true); continue; }
                if (member is GMLLib.ModelPodstawowy.BT_Dokument document) { dataset.A(ConvertDocument(document), true); continue; }
                if (member is GMLLib.RCW.RCW_OpisLokalu unit) { dataset.A(ConvertUnit(unit), true); continue; }
                if (member is GMLLib.RCW.RCW_OpisBudynku building) { dataset.A(ConvertBuilding(building), true); continue; }
                if (member is GMLLib.RCW.RCW_OpisDzialki plot) { dataset.A(ConvertPlot(plot), true); continue; }
                if (member is GMLLib.RCW.RCW_Nieruchomosc realEstate) { dataset.A(ConvertRealEstate(realEstate), true); continue; }
                if (member is GMLLib.RCW.RCW_Transakcja transaction) { dataset.A(ConvertTransaction(transaction), true); continue; }
            }

            // Called once, after every converted feature has been passed to A. Calling it inside
            // the loop would run it before later features are present.
            dataset.B();
            return dataset;
        }

        /// <summary>
        /// The gml id is copied unchanged. Links written as href in the other converted features
        /// still refer to it through that id.
        /// </summary>
        public static GMLLib2.RCN.RCN_Adres ConvertAddress(GMLLib.EGiB.Adres.EGB_Adres address) => new GMLLib2.RCN.RCN_Adres(address.GmlId, address.Miejscowosc, address.Ulica, address.NumerPorzadkowy);

        /// <summary>
        /// The source gml id is kept, because transactions refer to their legal-basis document
        /// through it.
        /// </summary>
        public static GMLLib2.RCN.RCN_Dokument ConvertDocument(GMLLib.ModelPodstawowy.BT_Dokument document) => new GMLLib2.RCN.RCN_Dokument(document.GmlId, document.OznKancelaryjneDokumentu, document.DataDokumentu, document.NazwaTworcyDokumentu);

        /// <summary>
        /// Positions given null have no source field feeding them. If AdresLokalu is null the unit
        /// gets no address reference. Otherwise the reference carries only the source href, not a
        /// resolved address object.
        /// </summary>
        public static GMLLib2.RCN.RCN_Lokal ConvertUnit(GMLLib.RCW.RCW_OpisLokalu unit) => new GMLLib2.RCN.RCN_Lokal(
                    unit.GmlId, unit.IdLokalu, ConvertBuildingKind(unit.FunkcjaLokaluNiemieszkalnego), GeometryConverter.ConvertArea(unit.PowUzytkowaLokalu), null, unit.LiczbaIzb,
                    unit.NrKondygnacji, null, unit.CenaLokalu, null, null,
                    unit.AdresLokalu != null ? new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Lokal, GMLLib2.RCN.RCN_Adres>(new GMLLib2.GML.XLink(unit.AdresLokalu.Href), LazyStringTable.LazyString237()) : null);

        /// <summary>
        /// AdresBudynku must not be null, because ConvertAll is called on it directly. A null entry
        /// inside the list still yields a reference, with a null href, so the target list always
        /// has as many entries as the source list.
        /// </summary>
        public static GMLLib2.RCN.RCN_Budynek ConvertBuilding(GMLLib.RCW.RCW_OpisBudynku building) => new GMLLib2.RCN.RCN_Budynek(
                    building.GmlId, building.IdBudynku, ConvertBuildingKind(building.GlownaFunkcjaBudynku), null,
                    GeometryConverter.ConvertArea(building.PowierzchniaUzytkowaBudynkuZObmiarow), building.CenaBudynku, null, null,
                    new GMLLib2.GML.ReferenceList<GMLLib2.RCN.RCN_Budynek, GMLLib2.RCN.RCN_Adres>(building.AdresBudynku.ConvertAll(address =>
                        new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Budynek, GMLLib2.RCN.RCN_Adres>(new GMLLib2.GML.XLink(address != null ? address.Href : null), LazyStringTable.LazyString625()))));

        /// <summary>
        /// The zoning-plan list is converted element by element, so an unmapped entry becomes a
        /// null element rather than being removed. AdresDzialki must not be null, and null entries
        /// inside it become references with a null href.
        /// </summary>
        public static GMLLib2.RCN.RCN_Dzialka ConvertPlot(GMLLib.RCW.RCW_OpisDzialki plot) => new GMLLib2.RCN.RCN_Dzialka(
                    plot.GmlId, plot.IdDzialki, GeometryConverter.ConvertArea(plot.PowierzchniaEwidencyjna), null, null,
                    plot.PrzeznaczenieWMPZP.ConvertAll(ConvertBuildingKind), plot.CenaDzialkiEwidencyjnej, null, plot.DodatkoweInformacje,
                    new GMLLib2.GML.ReferenceList<GMLLib2.RCN.RCN_Dzialka, GMLLib2.RCN.RCN_Adres>(plot.AdresDzialki.ConvertAll(address =>
                        new GMLLib2.GML.Reference<GMLLib2.RCN.RCN_Dzialka, GMLLib2.RCN.RCN_Adres>(new GMLLib2.GML.XLink(address != null ? address.Href : null), LazyStringTable.LazyString626()))));

        /// <summary>
        /// The plot, building and unit lists must all be non-null, because each one has ConvertAll
        /// called on it. Every entry, including a null one, produces one reference, so the list
        /// lengths match the source. For example, three source plot links, one of them null, give
        /// three references, one with a null href.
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
        /// The transaction kind, market and both parties go through the code-list mappings above,
        /// so an unmapped value arrives as null rather than failing. A missing PodstawaPrawna1
        /// gives no document reference. Nieruchomosc1 must not be null.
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
