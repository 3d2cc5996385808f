using System.ComponentModel;
using System.Linq;
using App.DataBrowser;
using App.Resources;
using GMLLib2.EGiB;

namespace Cadastre
{
    /// <summary>
    /// Row for a subject's address; the ownership, marriage and person rows show an address as
    /// its text.
    /// </summary>
    [DisplayName("Adres podmiotu")]
    [Category("Ewidencja gruntów i budynków")]
    public class EGB_AdresPodmiotuData : EgibObject
    {
        public EGB_AdresPodmiotu Address;

        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => Address;

        public static explicit operator EGB_AdresPodmiotuData(EGB_AdresPodmiotu address) => address != null ? new EGB_AdresPodmiotuData(address) : null;

        public EGB_AdresPodmiotuData(EGB_AdresPodmiotu address) => Address = address;

        /// <summary>
        /// Postal code, town, street, number and premises number, empty parts left out, joined as
        /// the RCN address row joins its parts.
        /// </summary>
        public override string ToString() => Helpers.JoinNonEmpty(StringTable.StringAt1089(), new string[] { Address?.KodPocztowy, Address?.Miejscowosc, Address?.Ulica, Address?.NumerPorzadkowy, Address?.NumerLokalu });
    }

    /// <summary>
    /// Row for a cadastral unit (jednostka ewidencyjna); the register units show theirs by its
    /// text.
    /// </summary>
    [DisplayName("Jednostka ewidencyjna")]
    [Category("Ewidencja gruntów i budynków")]
    public class CadastralUnit : EgibObject
    {
        public EGB_JednostkaEwidencyjna Unit;

        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => Unit;

        public static explicit operator CadastralUnit(EGB_JednostkaEwidencyjna unit) => unit != null ? new CadastralUnit(unit) : null;

        public CadastralUnit(EGB_JednostkaEwidencyjna unit) => Unit = unit;

        /// <summary>
        /// The unit's identifier and its name.
        /// </summary>
        public override string ToString() => Helpers.JoinNonEmpty(" ", new string[] { Unit?.IdJednostkiEwid, Unit?.NazwaWlasna });
    }

    /// <summary>
    /// Row for a building; the building register unit lists its buildings by number.
    /// </summary>
    [DisplayName("Budynek")]
    [Category("Ewidencja gruntów i budynków")]
    public class Building : EgibObject
    {
        public EGB_Budynek Record;

        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => Record;

        /// <summary>
        /// The building number: the last dot-separated part of the building identifier, e.g.
        /// "146502_8.0001.12/3.5" gives "5".
        /// </summary>
        public string NrBudynku => Record?.IdBudynku?.Split('.').Last();

        public static explicit operator Building(EGB_Budynek building) => building != null ? new Building(building) : null;

        public Building(EGB_Budynek building) => Record = building;

        public override string ToString() => Record?.IdBudynku;
    }
}
