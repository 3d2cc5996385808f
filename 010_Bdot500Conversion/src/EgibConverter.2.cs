using System.Collections.Generic;
using GMLLib;
using EGiB = GMLLib.EGiB;
using EGiB2 = GMLLib2.EGiB;

namespace Bdot500Conversion
{
    public static partial class EgibConverter
    {
        /// <summary>
        /// Every overload shares this name and is picked by argument type, so a bare null literal
        /// argument would be ambiguous; callers pass typed nullable values. A member added to the
        /// older enum without a case here converts to null rather than failing.
        /// </summary>
        public static EGiB2.EGB_OZK? ConvertAccuracyConditionStatus(EGiB.DanePrzedmiotowe.EGB_OZK? c)
        {
            // Switching on a nullable enum is allowed; a null input matches no case and falls
            // through to the null return.
            switch (c)
            {
                case EGiB.DanePrzedmiotowe.EGB_OZK.ofuB: { return EGiB2.EGB_OZK.ofuB; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ofuI: { return EGiB2.EGB_OZK.ofuI; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ofuK: { return EGiB2.EGB_OZK.ofuK; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ofuP: { return EGiB2.EGB_OZK.ofuP; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ofuR: { return EGiB2.EGB_OZK.ofuR; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ofuS: { return EGiB2.EGB_OZK.ofuS; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ofuW: { return EGiB2.EGB_OZK.ofuW; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ofuZ: { return EGiB2.EGB_OZK.ofuZ; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ozu1: { return EGiB2.EGB_OZK.ozu1; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ozu4: { return EGiB2.EGB_OZK.ozu4; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.ozu5: { return EGiB2.EGB_OZK.ozu5; }
            }
            return null;
        }

        public static EGiB2.EGB_ZapisPowDzialki? ConvertAccuracyConditionStatus(EGiB.DanePrzedmiotowe.EGB_ReprezentacjaPowDzialki? c)
        {
            // The cast goes through the underlying integer, so it is correct only while both enums
            // keep the same numeric values for matching members. Reordering or inserting a member
            // in either enum silently changes the mapping, and an integer with no named member in
            // the newer enum is passed through unchecked.
            return c == null ? null : (EGiB2.EGB_ZapisPowDzialki?)c.GetValueOrDefault();
        }

        /// <summary>
        /// Returns null for a null record so callers can convert optional land-use classes without
        /// checking first.
        /// </summary>
        public static EGiB2.EGB_Klasouzytek ConvertLandUseClass(EGiB.DanePrzedmiotowe.EGB_Klasouzytek c)
        {
            if (c == null)
            {
                return null;
            }

            // The area is converted even when the designation below is missing, so a record with
            // an area but no codes still yields an object.
            var powierzchnia = GeometryConverter.ConvertArea(c.PowierzchniaEwidencyjnaKlasouzytku);

            // When OznaczenieKlasouzytku is null, the null-conditional access hands null to all
            // three code converters, and each of them returns null, so the new record is built
            // with only the area filled in. The argument order follows the newer constructor: OFU,
            // area, OZU, OZK.
            return new EGiB2.EGB_Klasouzytek(ConvertAccuracyConditionStatus(c.OznaczenieKlasouzytku?.OFU), powierzchnia, ConvertAccuracyConditionStatus(c.OznaczenieKlasouzytku?.OZU), ConvertAccuracyConditionStatus(c.OznaczenieKlasouzytku?.OZK));
        }

        /// <summary>
        /// Only the listed building kinds are carried over; anything else, including null, becomes
        /// null.
        /// </summary>
        public static EGiB2.EGB_RodzajWgKST? ConvertAccuracyConditionStatus(EGiB.DanePrzedmiotowe.EGB_RodzajWgKST? c)
        {
            switch (c)
            {
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budKub: { return EGiB2.EGB_RodzajWgKST.budKub; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budLit: { return EGiB2.EGB_RodzajWgKST.budLit; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budRol: { return EGiB2.EGB_RodzajWgKST.budRol; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budSzk: { return EGiB2.EGB_RodzajWgKST.budSzk; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budZbior: { return EGiB2.EGB_RodzajWgKST.budZbior; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.iBud: { return EGiB2.EGB_RodzajWgKST.iBud; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.komPrzem: { return EGiB2.EGB_RodzajWgKST.komPrzem; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.komRolnHand: { return EGiB2.EGB_RodzajWgKST.komRolnHand; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.komUsl: { return EGiB2.EGB_RodzajWgKST.komUsl; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.nieZab: { return EGiB2.EGB_RodzajWgKST.nieZab; }
            }
            return null;
        }

        /// <summary>
        /// Maps block kinds by name, so the numeric values of the two enums may differ here without
        /// harm.
        /// </summary>
        public static EGiB2.EGB_RodzajBloku? ConvertAccuracyConditionStatus(EGiB.DanePrzedmiotowe.EGB_RodzajBloku? c)
        {
            switch( c )
            {
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.kubatura:
                {
                    return EGiB2.EGB_RodzajBloku.kubatura;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.litera:
                {
                    return EGiB2.EGB_RodzajBloku.litera;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.rola:
                {
                    return EGiB2.EGB_RodzajBloku.rola;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.szkic:
                {
                    return EGiB2.EGB_RodzajBloku.szkic;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.wartoscSzkolna:
                {
                    return EGiB2.EGB_RodzajBloku.wartoscSzkolna;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.wieloliniowy:
                {
                    return EGiB2.EGB_RodzajBloku.wieloliniowy;
                }
            }
            return null;
        }

        /// <summary>
        /// The older and newer enum names differ but members are paired by name; unlisted members
        /// and null become null.
        /// </summary>
        public static EGiB2.EGB_RodzajObiektu? ConvertAccuracyConditionStatus(EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem? c)
        {
            switch (c)
            {
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.instalSieciOchrony : { return EGiB2.EGB_RodzajObiektu.instalSieciOchrony; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.obiektInzynieryjny : { return EGiB2.EGB_RodzajObiektu.obiektInzynieryjny; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.obiektMalejArchitektury : { return EGiB2.EGB_RodzajObiektu.obiektMalejArchitektury; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.studnia : { return EGiB2.EGB_RodzajObiektu.studnia; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.urzadzBud : { return EGiB2.EGB_RodzajObiektu.urzadzBud; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.wiezaMaszt : { return EGiB2.EGB_RodzajObiektu.wiezaMaszt; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.zbiornikSilos : { return EGiB2.EGB_RodzajObiektu.zbiornikSilos; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.przesylInszeDoBud : { return EGiB2.EGB_RodzajObiektu.przesylInszeDoBud; }
            }
            return null;
        }

        public static EGiB2.EGB_RodzajPomieszczenia? ConvertAccuracyConditionStatus(EGiB.DanePrzedmiotowe.EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu? c)
        {
            // Relies on matching underlying integers between the two enums, as the cast above
            // does; null stays null.
            return c == null ? null : (EGiB2.EGB_RodzajPomieszczenia?)c.GetValueOrDefault();
        }

        public static EGiB2.EGB_RodzajLokalu? ConvertAccuracyConditionStatus(EGiB.DanePrzedmiotowe.EGB_RodzajLokalu? c)
        {
            // Relies on matching underlying integers between the two enums; null stays null.
            return c == null ? null : (EGiB2.EGB_RodzajLokalu?)c.GetValueOrDefault();
        }

        public static EGiB2.EGB_Plec? ConvertAccuracyConditionStatus(EGiB.DanePodmiotowe.EGB_Plec? c)
        {
            // Relies on matching underlying integers between the two enums; null stays null.
            return c == null ? null : (EGiB2.EGB_Plec?)c.GetValueOrDefault();
        }

        public static EGiB2.EGB_StatusPodmiotuEwid? ConvertAccuracyConditionStatus(EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid? c)
        {
            switch (c)
            {
                // Several older status values collapse into one newer value here and further down
                // (for example both older forms map to DMS), so the conversion cannot be reversed
                // to recover the original status. Any value without a case, including null,
                // returns null rather than throwing.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.adminMajatkuSkarbuPanstwaDawny : { return EGiB2.EGB_StatusPodmiotuEwid.DMS; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.adminMajatkuSkarbuPanstwaDawnyProv4 : { return EGiB2.EGB_StatusPodmiotuEwid.DMS; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.adminMajatkuSkarbuPanstwaDawny3 : { return EGiB2.EGB_StatusPodmiotuEwid.adminMajatkuSkarbuPanstwaDawny3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.adminMajatkuSkarbuPanstwaDawnyProv2 : { return EGiB2.EGB_StatusPodmiotuEwid.adminMajatkuSkarbuPanstwaDawnyProv2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.banki : { return EGiB2.EGB_StatusPodmiotuEwid.banki; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.bankiDawne : { return EGiB2.EGB_StatusPodmiotuEwid.bankiDawne; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.bankKomunalny : { return EGiB2.EGB_StatusPodmiotuEwid.bankKomunalny; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.bankKomunalnyDawny : { return EGiB2.EGB_StatusPodmiotuEwid.bankKomunalnyDawny; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.bankTerenowy : { return EGiB2.EGB_StatusPodmiotuEwid.bankTerenowy; }
                // The older value maps to the same newer member as the non-older form on the line
                // above, so the two become indistinguishable after conversion.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.bankTerenowyDawny : { return EGiB2.EGB_StatusPodmiotuEwid.bankTerenowy; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminaDawna2 : { return EGiB2.EGB_StatusPodmiotuEwid.gminaDawna2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminaDawnaProv2 : { return EGiB2.EGB_StatusPodmiotuEwid.gminaDawnaProv2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminaDawnaProv4 : { return EGiB2.EGB_StatusPodmiotuEwid.gminaDawnaProv4; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminaProp2 : { return EGiB2.EGB_StatusPodmiotuEwid.gminaProp2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminaProp3 : { return EGiB2.EGB_StatusPodmiotuEwid.gminaProp3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminaPropProv2 : { return EGiB2.EGB_StatusPodmiotuEwid.gminaPropProv2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminaPropProv3 : { return EGiB2.EGB_StatusPodmiotuEwid.gminaPropProv3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminySpoz : { return EGiB2.EGB_StatusPodmiotuEwid.adminMajatkuSkarbuPanstwaDawny3; }
                // These older values are deliberately mapped to newer members with different
                // names, not to a same-named counterpart; keep this pairing when editing, because
                // the lines look like copy slips but define the output.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.kosciolWyzDawny : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaProv3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.kosciolWyzDawnyProv2 : { return EGiB2.EGB_StatusPodmiotuEwid.adminMajatkuSkarbuPanstwaDawnyProv2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.kosciolWyzDawnyProv3 : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaProv3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.poz : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaProv2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.rolDRGD : { return EGiB2.EGB_StatusPodmiotuEwid.rolDRGD; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.roloot : { return EGiB2.EGB_StatusPodmiotuEwid.roloot; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.rzadDawny : { return EGiB2.EGB_StatusPodmiotuEwid.rzadDawny; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.rzadProv3 : { return EGiB2.EGB_StatusPodmiotuEwid.rzadProv3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.rzadProv4 : { return EGiB2.EGB_StatusPodmiotuEwid.rzadProv4; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.skarbPansDawny : { return EGiB2.EGB_StatusPodmiotuEwid.skarbPansDawny; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.skarbPansDawnyProv3 : { return EGiB2.EGB_StatusPodmiotuEwid.skarbPansDawnyProv3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.skarbPansDawnyProv4 : { return EGiB2.EGB_StatusPodmiotuEwid.skarbPansDawnyProv4; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.sp : { return EGiB2.EGB_StatusPodmiotuEwid.sp; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldiellnia : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellnia; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldiellniaDawna : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaDawna; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldiellniaDawnaProv2 : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaDawnaProv2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldiellniaDawnaProv3 : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaDawnaProv3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldiellniaProv2 : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaProv2; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldiellniaProv3 : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaProv3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldiellniaRolnicza : { return EGiB2.EGB_StatusPodmiotuEwid.spoldiellniaRolnicza; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldzielnia3 : { return EGiB2.EGB_StatusPodmiotuEwid.spoldielnia3; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldzielnia4 : { return EGiB2.EGB_StatusPodmiotuEwid.spoldielnia4; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldzielnia4Provide : { return EGiB2.EGB_StatusPodmiotuEwid.spoldzielnia4Provide; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldzielniaDawna : { return EGiB2.EGB_StatusPodmiotuEwid.spoldzielniaDawna; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spolka : { return EGiB2.EGB_StatusPodmiotuEwid.spolka; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.staremiasto : { return EGiB2.EGB_StatusPodmiotuEwid.staremiasto; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.stoz : { return EGiB2.EGB_StatusPodmiotuEwid.stoz; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.stowarzReformDawnyProv4 : { return EGiB2.EGB_StatusPodmiotuEwid.stowarzReformDawnyProv4; }
            }
            return null;
        }

        public static EGiB2.EGB_RodzajPrawa? ConvertAccuracyConditionStatus(EGiB.PodstawaPrawna.EGB_RodzajPrawa? c)
        {
            switch (c)
            {
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.udzwlas : { return EGiB2.EGB_RodzajPrawa.udzwlas; }
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.udzwuzytwiecz : { return EGiB2.EGB_RodzajPrawa.udzwuzytwiecz; }
                // Three older right kinds become udzwlas and two become udzwuzytwiecz, so the
                // newer model holds only those two values for this input. Unlisted values and null
                // give null.
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.udzwuzytwiecz_izba_rolnicza : { return EGiB2.EGB_RodzajPrawa.udzwlas; }
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.udzwuzytwiecz_sp_wsp_mieszkaniowa : { return EGiB2.EGB_RodzajPrawa.udzwuzytwiecz; }
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.wlasnosc : { return EGiB2.EGB_RodzajPrawa.udzwlas; }
            }
            return null;
        }
    }
}
