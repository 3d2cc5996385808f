/*
 * Adds a read-only, browsable grid column at display index 16 that shows the kind of ancillary
 * room as the label LabelAttribute.GetLabel gives for the premise's value, passing null when
 * Premise is unset.
 */
using System.ComponentModel;
using ExControls;

namespace Cadastre
{
    public partial class AncillaryRoom
    {
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("RODZAJ")]
        [Description("Rodzaj pomieszczenia przynależnego do lokalu")]
        [System.ComponentModel.Browsable(true)]
        [ExControls.ColumnWidth(120)]
        public string RodzajPomieszczeniaPrzynaleznego { get { return App.Geometry.LabelAttribute.GetLabel(Premise?.RodzajPomieszczeniaPrzynaleznego); } }
    }
}
