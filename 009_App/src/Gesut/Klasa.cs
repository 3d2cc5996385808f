/*
 * Wraps utility-network device GML objects (power, heat and gas) as data-browser rows. Each class
 * stores its source object in a public field, hands it to the base type through FeatureMember, and
 * can be created from it by constructor or by explicit conversion.
 */
using App.DataBrowser;
using App.Resources;
using GMLLib2.GESUT;
using SpatialIndexing;
using System.ComponentModel;

namespace Gesut
{
    [DisplayName("Urządzenia sieci elektroenergetycznej")]
    [Category("Geodezyjna ewidencja sieci uzbrojenia terenu")]
    public class PowerNetworkDevice : GesutObject
    {
        /// <summary>
        /// The wrapped device. FeatureMember returns it unchanged, and the constructor accepts
        /// null.
        /// </summary>
        public GES_UrzadzeniaSiecElektroenergetyczna powerDevice;
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => powerDevice;

        /// <summary>
        /// Null converts to null rather than to a row wrapping null. The heat and gas classes do
        /// the same.
        /// </summary>
        public static explicit operator PowerNetworkDevice(GES_UrzadzeniaSiecElektroenergetyczna z) => z != null ? new PowerNetworkDevice(z) : null;

        public PowerNetworkDevice(GES_UrzadzeniaSiecElektroenergetyczna z)
        {
            this.powerDevice = z;
        }
    }

    [DisplayName("Urządzenia sieci ciepłowniczej")]
    [Category("Geodezyjna ewidencja sieci uzbrojenia terenu")]
    public class HeatNetworkDevice : GesutObject
    {
        public GES_UrzadzeniaSiecCieplownicza heatDevice;
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => heatDevice;

        public static explicit operator HeatNetworkDevice(GES_UrzadzeniaSiecCieplownicza f) => f != null ? new HeatNetworkDevice(f) : null;

        public HeatNetworkDevice(GES_UrzadzeniaSiecCieplownicza f)
        {
            this.heatDevice = f;
        }
    }

    /// <summary>
    /// Row for a gas network device, with the same shape as the power and heat devices.
    /// </summary>
    [DisplayName("Urządzenia sieci gazowej")]
    [Category("Geodezyjna ewidencja sieci uzbrojenia terenu")]
    public class GasNetworkDevice : GesutObject
    {
        public GES_UrzadzeniaSiecGazowa gasDevice;
        [Browsable(false)]
        public override GMLLib2.GML.FeatureMember FeatureMember => gasDevice;

        public static explicit operator GasNetworkDevice(GES_UrzadzeniaSiecGazowa z) => z != null ? new GasNetworkDevice(z) : null;

        public GasNetworkDevice(GES_UrzadzeniaSiecGazowa z)
        {
            this.gasDevice = z;
        }

        /// <summary>
        /// The parentheses apply the fallback label first and then add the suffix. Without them, +
        /// binds tighter than ??, so a non-null Label would be returned without the gas suffix.
        /// </summary>
        public override string ToString() => (Label ?? StringTable.UnnamedLabel()) + StringTable.GasDeviceSuffix();
    }
}
