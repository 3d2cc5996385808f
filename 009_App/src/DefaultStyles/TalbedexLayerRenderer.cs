using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.DataBrowser;
using GeoAPI.Geometries;
using GMLRejestrGruntow2.Mapa.Style;
using NetTopologySuite.Geometries;
using SharpMap;

namespace DefaultStyles
{
	/// <summary>
	/// Renders the standard cadastre and utility layers. ApplyColorOverride touches every layer
	/// field of StyleWarstwTalbedex, in the same order in both branches. A layer missing from either
	/// list keeps its previous colours when the override changes, so add any new layer to both
	/// lists.
	/// </summary>
	public class TalbedexLayerRenderer : VectorRendererBase
	{
		private Dictionary<string, IEnumerable<MapLabel>> labelCache;

		/// <summary>
		/// The setter accepts only StyleWarstwTalbedex. The cast in the getter then holds as long as
		/// fjb is assigned nowhere else with another type.
		/// </summary>
		public StyleWarstwTalbedex StyleWarstw
		{
			get
			{
				return (StyleWarstwTalbedex)fjb;
			}
			set
			{
				fjb = value;
			}
		}

		/// <summary>
		/// The style and reference style must both be StyleWarstwTalbedex. ApplyColorOverride casts
		/// fjb and fjc to that type and throws InvalidCastException if either is a different style
		/// class.
		/// </summary>
		public TalbedexLayerRenderer(RenderOptions options, StyleWarstwTalbedex style, StyleWarstwTalbedex referenceStyle, Dictionary<string, List<string>> attributes = null)
			: base(options, style, referenceStyle, attributes)
		{
			// The cache starts empty for every renderer instance, so labels are never shared
			// between renderers.
			labelCache = new Dictionary<string, IEnumerable<MapLabel>>();
		}

		/// <summary>
		/// Both branches walk the same field list. The first branch resets each layer from the
		/// reference style, so clearing fje restores the reference colours rather than leaving the
		/// last override in place. The second branch paints every layer with one colour.
		/// </summary>
		protected override void ApplyColorOverride()
		{
			// Both casts run before any field is touched. A wrong style type therefore fails
			// before any layer is recoloured, not halfway through.
			StyleWarstwTalbedex styleWarstwTalbedex = (StyleWarstwTalbedex)fjb;
			StyleWarstwTalbedex styleWarstwTalbedex2 = (StyleWarstwTalbedex)fjc;
			// fje is copied and tested once here. The second branch reads fje.Value, so the test
			// must stay ahead of it, or a null override would throw InvalidOperationException.
			Color? nullable = fje;
			if (!nullable.HasValue)
			{
				// Each layer is paired with the field of the same name in the reference style.
				// Pairing two different fields here would silently give one layer another layer's
				// colours.
				styleWarstwTalbedex.PlotLayerJe.A(styleWarstwTalbedex2.PlotLayerJe);
				styleWarstwTalbedex.PlotLayerOe.A(styleWarstwTalbedex2.PlotLayerOe);
				styleWarstwTalbedex.EGDE.A(styleWarstwTalbedex2.EGDE);
				styleWarstwTalbedex.PlotLayerPgs.A(styleWarstwTalbedex2.PlotLayerPgs);
				styleWarstwTalbedex.PlotLayerPgn.A(styleWarstwTalbedex2.PlotLayerPgn);
				styleWarstwTalbedex.PlotLayerBu.A(styleWarstwTalbedex2.PlotLayerBu);
				styleWarstwTalbedex.PlotLayerBn.A(styleWarstwTalbedex2.PlotLayerBn);
				styleWarstwTalbedex.PlotLayerBp.A(styleWarstwTalbedex2.PlotLayerBp);
				styleWarstwTalbedex.EGBL.A(styleWarstwTalbedex2.EGBL);
				styleWarstwTalbedex.PlotLayerBa.A(styleWarstwTalbedex2.PlotLayerBa);
				styleWarstwTalbedex.PlotLayerBz.A(styleWarstwTalbedex2.PlotLayerBz);
				styleWarstwTalbedex.PlotLayerBy.A(styleWarstwTalbedex2.PlotLayerBy);
				styleWarstwTalbedex.PlotLayerBt.A(styleWarstwTalbedex2.PlotLayerBt);
				styleWarstwTalbedex.PlotLayerBw.A(styleWarstwTalbedex2.PlotLayerBw);
				styleWarstwTalbedex.PlotLayerBi.A(styleWarstwTalbedex2.PlotLayerBi);
				styleWarstwTalbedex.PlotLayerBo.A(styleWarstwTalbedex2.PlotLayerBo);
				styleWarstwTalbedex.PlotLayerBr.A(styleWarstwTalbedex2.PlotLayerBr);
				styleWarstwTalbedex.PlotLayerBd.A(styleWarstwTalbedex2.PlotLayerBd);
				styleWarstwTalbedex.EGBS.A(styleWarstwTalbedex2.EGBS);
				styleWarstwTalbedex.PlotLayerBj.A(styleWarstwTalbedex2.PlotLayerBj);
				styleWarstwTalbedex.EGUG.A(styleWarstwTalbedex2.EGUG);
				styleWarstwTalbedex.PlotLayerKk.A(styleWarstwTalbedex2.PlotLayerKk);
				styleWarstwTalbedex.EGAN.A(styleWarstwTalbedex2.EGAN);
				styleWarstwTalbedex.RoadLayerNd.A(styleWarstwTalbedex2.RoadLayerNd);
				styleWarstwTalbedex.RoadLayerNb.A(styleWarstwTalbedex2.RoadLayerNb);
				styleWarstwTalbedex.RoadLayerNl.A(styleWarstwTalbedex2.RoadLayerNl);
				styleWarstwTalbedex.SupplyLayerRz.A(styleWarstwTalbedex2.SupplyLayerRz);
				styleWarstwTalbedex.SupplyLayerWp.A(styleWarstwTalbedex2.SupplyLayerWp);
				styleWarstwTalbedex.SupplyLayerKp.A(styleWarstwTalbedex2.SupplyLayerKp);
				styleWarstwTalbedex.SUTP.A(styleWarstwTalbedex2.SUTP);
				styleWarstwTalbedex.SUTPB.A(styleWarstwTalbedex2.SUTPB);
				styleWarstwTalbedex.SUEP.A(styleWarstwTalbedex2.SUEP);
				styleWarstwTalbedex.SUEPB.A(styleWarstwTalbedex2.SUEPB);
				styleWarstwTalbedex.SUEPC.A(styleWarstwTalbedex2.SUEPC);
				styleWarstwTalbedex.SUEPD.A(styleWarstwTalbedex2.SUEPD);
				styleWarstwTalbedex.SUEPE.A(styleWarstwTalbedex2.SUEPE);
				styleWarstwTalbedex.SupplyLayerGp.A(styleWarstwTalbedex2.SupplyLayerGp);
				styleWarstwTalbedex.SupplyLayerCp.A(styleWarstwTalbedex2.SupplyLayerCp);
				styleWarstwTalbedex.SUSP.A(styleWarstwTalbedex2.SUSP);
				styleWarstwTalbedex.SUNP.A(styleWarstwTalbedex2.SUNP);
				styleWarstwTalbedex.SupplyLayerWu.A(styleWarstwTalbedex2.SupplyLayerWu);
				styleWarstwTalbedex.SupplyLayerWw.A(styleWarstwTalbedex2.SupplyLayerWw);
				styleWarstwTalbedex.SupplyLayerWr.A(styleWarstwTalbedex2.SupplyLayerWr);
				styleWarstwTalbedex.SupplyLayerWh.A(styleWarstwTalbedex2.SupplyLayerWh);
				styleWarstwTalbedex.SupplyLayerWd.A(styleWarstwTalbedex2.SupplyLayerWd);
				styleWarstwTalbedex.SUWS.A(styleWarstwTalbedex2.SUWS);
				styleWarstwTalbedex.SupplyLayerWg.A(styleWarstwTalbedex2.SupplyLayerWg);
				styleWarstwTalbedex.SupplyLayerKu.A(styleWarstwTalbedex2.SupplyLayerKu);
				styleWarstwTalbedex.SupplyLayerKw.A(styleWarstwTalbedex2.SupplyLayerKw);
				styleWarstwTalbedex.SUKS.A(styleWarstwTalbedex2.SUKS);
				styleWarstwTalbedex.SUKK.A(styleWarstwTalbedex2.SUKK);
				styleWarstwTalbedex.SUKL.A(styleWarstwTalbedex2.SUKL);
				styleWarstwTalbedex.SupplyLayerKm.A(styleWarstwTalbedex2.SupplyLayerKm);
				styleWarstwTalbedex.SUKD.A(styleWarstwTalbedex2.SUKD);
				styleWarstwTalbedex.SUKE.A(styleWarstwTalbedex2.SUKE);
				styleWarstwTalbedex.SUKN.A(styleWarstwTalbedex2.SUKN);
				styleWarstwTalbedex.SupplyLayerEu.A(styleWarstwTalbedex2.SupplyLayerEu);
				styleWarstwTalbedex.SUES.A(styleWarstwTalbedex2.SUES);
				styleWarstwTalbedex.SUET.A(styleWarstwTalbedex2.SUET);
				styleWarstwTalbedex.SUEO.A(styleWarstwTalbedex2.SUEO);
				styleWarstwTalbedex.SUEM.A(styleWarstwTalbedex2.SUEM);
				styleWarstwTalbedex.SUEA.A(styleWarstwTalbedex2.SUEA);
				styleWarstwTalbedex.SUEL.A(styleWarstwTalbedex2.SUEL);
				styleWarstwTalbedex.SUGU.A(styleWarstwTalbedex2.SUGU);
				styleWarstwTalbedex.SupplyLayerGw.A(styleWarstwTalbedex2.SupplyLayerGw);
				styleWarstwTalbedex.SUGS.A(styleWarstwTalbedex2.SUGS);
				styleWarstwTalbedex.SUGN.A(styleWarstwTalbedex2.SUGN);
				styleWarstwTalbedex.SupplyLayerGv.A(styleWarstwTalbedex2.SupplyLayerGv);
				styleWarstwTalbedex.SUCU.A(styleWarstwTalbedex2.SUCU);
				styleWarstwTalbedex.SupplyLayerCw.A(styleWarstwTalbedex2.SupplyLayerCw);
				styleWarstwTalbedex.SUTU.A(styleWarstwTalbedex2.SUTU);
				styleWarstwTalbedex.SUTS.A(styleWarstwTalbedex2.SUTS);
				styleWarstwTalbedex.SUTW.A(styleWarstwTalbedex2.SUTW);
				styleWarstwTalbedex.SUTK.A(styleWarstwTalbedex2.SUTK);
				styleWarstwTalbedex.SUSU.A(styleWarstwTalbedex2.SUSU);
				styleWarstwTalbedex.SUNU.A(styleWarstwTalbedex2.SUNU);
				styleWarstwTalbedex.SULL.A(styleWarstwTalbedex2.SULL);
				styleWarstwTalbedex.SULO.A(styleWarstwTalbedex2.SULO);
				styleWarstwTalbedex.SUPK.A(styleWarstwTalbedex2.SUPK);
				styleWarstwTalbedex.SUPW.A(styleWarstwTalbedex2.SUPW);
				styleWarstwTalbedex.SUPP.A(styleWarstwTalbedex2.SUPP);
				styleWarstwTalbedex.SUPY.A(styleWarstwTalbedex2.SUPY);
				styleWarstwTalbedex.SUPN.A(styleWarstwTalbedex2.SUPN);
				styleWarstwTalbedex.SUPB.A(styleWarstwTalbedex2.SUPB);
				styleWarstwTalbedex.ZoneLayerBu.A(styleWarstwTalbedex2.ZoneLayerBu);
				styleWarstwTalbedex.ZoneLayerBb.A(styleWarstwTalbedex2.ZoneLayerBb);
				styleWarstwTalbedex.ZoneLayerBn.A(styleWarstwTalbedex2.ZoneLayerBn);
				styleWarstwTalbedex.ZoneLayerBp.A(styleWarstwTalbedex2.ZoneLayerBp);
				styleWarstwTalbedex.OTBL.A(styleWarstwTalbedex2.OTBL);
				styleWarstwTalbedex.OTBA.A(styleWarstwTalbedex2.OTBA);
				styleWarstwTalbedex.ZoneLayerBz.A(styleWarstwTalbedex2.ZoneLayerBz);
				styleWarstwTalbedex.OTBY.A(styleWarstwTalbedex2.OTBY);
				styleWarstwTalbedex.ZoneLayerBt.A(styleWarstwTalbedex2.ZoneLayerBt);
				styleWarstwTalbedex.ZoneLayerBw.A(styleWarstwTalbedex2.ZoneLayerBw);
				styleWarstwTalbedex.ZoneLayerBi.A(styleWarstwTalbedex2.ZoneLayerBi);
				styleWarstwTalbedex.OTBO.A(styleWarstwTalbedex2.OTBO);
				styleWarstwTalbedex.OTBR.A(styleWarstwTalbedex2.OTBR);
				styleWarstwTalbedex.ZoneLayerBd.A(styleWarstwTalbedex2.ZoneLayerBd);
				styleWarstwTalbedex.OTBS.A(styleWarstwTalbedex2.OTBS);
				styleWarstwTalbedex.ZoneLayerBj.A(styleWarstwTalbedex2.ZoneLayerBj);
				styleWarstwTalbedex.ZoneLayerDk.A(styleWarstwTalbedex2.ZoneLayerDk);
				styleWarstwTalbedex.ZoneLayerDo.A(styleWarstwTalbedex2.ZoneLayerDo);
				styleWarstwTalbedex.ZoneLayerDc.A(styleWarstwTalbedex2.ZoneLayerDc);
				styleWarstwTalbedex.ZoneLayerDz.A(styleWarstwTalbedex2.ZoneLayerDz);
				styleWarstwTalbedex.OTDS.A(styleWarstwTalbedex2.OTDS);
				styleWarstwTalbedex.ZoneLayerDw.A(styleWarstwTalbedex2.ZoneLayerDw);
				styleWarstwTalbedex.ZoneLayerDb.A(styleWarstwTalbedex2.ZoneLayerDb);
				styleWarstwTalbedex.ZoneLayerDa.A(styleWarstwTalbedex2.ZoneLayerDa);
				styleWarstwTalbedex.ZoneLayerDm.A(styleWarstwTalbedex2.ZoneLayerDm);
				styleWarstwTalbedex.ZoneLayerDf.A(styleWarstwTalbedex2.ZoneLayerDf);
				styleWarstwTalbedex.ZoneLayerDt.A(styleWarstwTalbedex2.ZoneLayerDt);
				styleWarstwTalbedex.ZoneLayerDp.A(styleWarstwTalbedex2.ZoneLayerDp);
				styleWarstwTalbedex.ZoneLayerDr.A(styleWarstwTalbedex2.ZoneLayerDr);
				styleWarstwTalbedex.ZoneLayerDn.A(styleWarstwTalbedex2.ZoneLayerDn);
				styleWarstwTalbedex.ZoneLayerDd.A(styleWarstwTalbedex2.ZoneLayerDd);
				styleWarstwTalbedex.ZoneLayerDi.A(styleWarstwTalbedex2.ZoneLayerDi);
				styleWarstwTalbedex.OTOO.A(styleWarstwTalbedex2.OTOO);
				styleWarstwTalbedex.OTOB.A(styleWarstwTalbedex2.OTOB);
				styleWarstwTalbedex.OTOF.A(styleWarstwTalbedex2.OTOF);
				styleWarstwTalbedex.ZoneLayerKj.A(styleWarstwTalbedex2.ZoneLayerKj);
				styleWarstwTalbedex.ZoneLayerKk.A(styleWarstwTalbedex2.ZoneLayerKk);
				styleWarstwTalbedex.ZoneLayerKc.A(styleWarstwTalbedex2.ZoneLayerKc);
				styleWarstwTalbedex.ZoneLayerKg.A(styleWarstwTalbedex2.ZoneLayerKg);
				styleWarstwTalbedex.ZoneLayerKu.A(styleWarstwTalbedex2.ZoneLayerKu);
				styleWarstwTalbedex.ZoneLayerKr.A(styleWarstwTalbedex2.ZoneLayerKr);
				styleWarstwTalbedex.ZoneLayerKs.A(styleWarstwTalbedex2.ZoneLayerKs);
				styleWarstwTalbedex.ZoneLayerKm.A(styleWarstwTalbedex2.ZoneLayerKm);
				styleWarstwTalbedex.ZoneLayerKz.A(styleWarstwTalbedex2.ZoneLayerKz);
				styleWarstwTalbedex.ZoneLayerKw.A(styleWarstwTalbedex2.ZoneLayerKw);
				styleWarstwTalbedex.OTKE.A(styleWarstwTalbedex2.OTKE);
				styleWarstwTalbedex.ZoneLayerKb.A(styleWarstwTalbedex2.ZoneLayerKb);
				styleWarstwTalbedex.ZoneLayerKy.A(styleWarstwTalbedex2.ZoneLayerKy);
				styleWarstwTalbedex.ZoneLayerKt.A(styleWarstwTalbedex2.ZoneLayerKt);
				styleWarstwTalbedex.ZoneLayerKn.A(styleWarstwTalbedex2.ZoneLayerKn);
				styleWarstwTalbedex.ZoneLayerKa.A(styleWarstwTalbedex2.ZoneLayerKa);
				styleWarstwTalbedex.ZoneLayerKl.A(styleWarstwTalbedex2.ZoneLayerKl);
				styleWarstwTalbedex.ZoneLayerKi.A(styleWarstwTalbedex2.ZoneLayerKi);
				styleWarstwTalbedex.ZoneLayerZz.A(styleWarstwTalbedex2.ZoneLayerZz);
				styleWarstwTalbedex.ZoneLayerZk.A(styleWarstwTalbedex2.ZoneLayerZk);
				styleWarstwTalbedex.ZoneLayerZc.A(styleWarstwTalbedex2.ZoneLayerZc);
				styleWarstwTalbedex.ZoneLayerZt.A(styleWarstwTalbedex2.ZoneLayerZt);
				styleWarstwTalbedex.ZoneLayerZl.A(styleWarstwTalbedex2.ZoneLayerZl);
				styleWarstwTalbedex.ZoneLayerZg.A(styleWarstwTalbedex2.ZoneLayerZg);
				styleWarstwTalbedex.ZoneLayerZi.A(styleWarstwTalbedex2.ZoneLayerZi);
				styleWarstwTalbedex.ZoneLayerSb.A(styleWarstwTalbedex2.ZoneLayerSb);
				styleWarstwTalbedex.OTSP.A(styleWarstwTalbedex2.OTSP);
				styleWarstwTalbedex.ZoneLayerSz.A(styleWarstwTalbedex2.ZoneLayerSz);
				styleWarstwTalbedex.OTSW.A(styleWarstwTalbedex2.OTSW);
				styleWarstwTalbedex.OTSI.A(styleWarstwTalbedex2.OTSI);
				styleWarstwTalbedex.ZoneLayerWp.A(styleWarstwTalbedex2.ZoneLayerWp);
				styleWarstwTalbedex.OTWS.A(styleWarstwTalbedex2.OTWS);
				styleWarstwTalbedex.ZoneLayerWw.A(styleWarstwTalbedex2.ZoneLayerWw);
				styleWarstwTalbedex.ZoneLayerWm.A(styleWarstwTalbedex2.ZoneLayerWm);
				styleWarstwTalbedex.ZoneLayerWj.A(styleWarstwTalbedex2.ZoneLayerWj);
				styleWarstwTalbedex.ZoneLayerWl.A(styleWarstwTalbedex2.ZoneLayerWl);
				styleWarstwTalbedex.ZoneLayerWg.A(styleWarstwTalbedex2.ZoneLayerWg);
				styleWarstwTalbedex.ZoneLayerWz.A(styleWarstwTalbedex2.ZoneLayerWz);
				styleWarstwTalbedex.ZoneLayerWt.A(styleWarstwTalbedex2.ZoneLayerWt);
				styleWarstwTalbedex.ZoneLayerWo.A(styleWarstwTalbedex2.ZoneLayerWo);
				styleWarstwTalbedex.ZoneLayerWi.A(styleWarstwTalbedex2.ZoneLayerWi);
				styleWarstwTalbedex.OTRU.A(styleWarstwTalbedex2.OTRU);
				styleWarstwTalbedex.OTRK.A(styleWarstwTalbedex2.OTRK);
				styleWarstwTalbedex.OTRS.A(styleWarstwTalbedex2.OTRS);
				styleWarstwTalbedex.OTRN.A(styleWarstwTalbedex2.OTRN);
				// Returning here keeps the override branch below from running after the reference
				// colours are applied, which would overwrite them.
				return;
			}
			// The colour is read once into a local, so all layers get the same value within one
			// call.
			Color color = fje.Value;
			styleWarstwTalbedex.PlotLayerJe.A(color);
			styleWarstwTalbedex.PlotLayerOe.A(color);
			styleWarstwTalbedex.EGDE.A(color);
			styleWarstwTalbedex.PlotLayerPgs.A(color);
			styleWarstwTalbedex.PlotLayerPgn.A(color);
			styleWarstwTalbedex.PlotLayerBu.A(color);
			styleWarstwTalbedex.PlotLayerBn.A(color);
			styleWarstwTalbedex.PlotLayerBp.A(color);
			styleWarstwTalbedex.EGBL.A(color);
			styleWarstwTalbedex.PlotLayerBa.A(color);
			styleWarstwTalbedex.PlotLayerBz.A(color);
			styleWarstwTalbedex.PlotLayerBy.A(color);
			styleWarstwTalbedex.PlotLayerBt.A(color);
			styleWarstwTalbedex.PlotLayerBw.A(color);
			styleWarstwTalbedex.PlotLayerBi.A(color);
			styleWarstwTalbedex.PlotLayerBo.A(color);
			styleWarstwTalbedex.PlotLayerBr.A(color);
			styleWarstwTalbedex.PlotLayerBd.A(color);
			styleWarstwTalbedex.EGBS.A(color);
			styleWarstwTalbedex.PlotLayerBj.A(color);
			styleWarstwTalbedex.EGUG.A(color);
			styleWarstwTalbedex.PlotLayerKk.A(color);
			styleWarstwTalbedex.EGAN.A(color);
			styleWarstwTalbedex.RoadLayerNd.A(color);
			styleWarstwTalbedex.RoadLayerNb.A(color);
			styleWarstwTalbedex.RoadLayerNl.A(color);
			styleWarstwTalbedex.SupplyLayerRz.A(color);
			styleWarstwTalbedex.SupplyLayerWp.A(color);
			styleWarstwTalbedex.SupplyLayerKp.A(color);
			styleWarstwTalbedex.SUTP.A(color);
			styleWarstwTalbedex.SUTPB.A(color);
			styleWarstwTalbedex.SUEP.A(color);
			styleWarstwTalbedex.SUEPB.A(color);
			styleWarstwTalbedex.SUEPC.A(color);
			styleWarstwTalbedex.SUEPD.A(color);
			styleWarstwTalbedex.SUEPE.A(color);
			styleWarstwTalbedex.SupplyLayerGp.A(color);
			styleWarstwTalbedex.SupplyLayerCp.A(color);
			styleWarstwTalbedex.SUSP.A(color);
			styleWarstwTalbedex.SUNP.A(color);
			styleWarstwTalbedex.SupplyLayerWu.A(color);
			styleWarstwTalbedex.SupplyLayerWw.A(color);
			styleWarstwTalbedex.SupplyLayerWr.A(color);
			styleWarstwTalbedex.SupplyLayerWh.A(color);
			styleWarstwTalbedex.SupplyLayerWd.A(color);
			styleWarstwTalbedex.SUWS.A(color);
			styleWarstwTalbedex.SupplyLayerWg.A(color);
			styleWarstwTalbedex.SupplyLayerKu.A(color);
			styleWarstwTalbedex.SupplyLayerKw.A(color);
			styleWarstwTalbedex.SUKS.A(color);
			styleWarstwTalbedex.SUKK.A(color);
			styleWarstwTalbedex.SUKL.A(color);
			styleWarstwTalbedex.SupplyLayerKm.A(color);
			styleWarstwTalbedex.SUKD.A(color);
			styleWarstwTalbedex.SUKE.A(color);
			styleWarstwTalbedex.SUKN.A(color);
			styleWarstwTalbedex.SupplyLayerEu.A(color);
			styleWarstwTalbedex.SUES.A(color);
			styleWarstwTalbedex.SUET.A(color);
			styleWarstwTalbedex.SUEO.A(color);
			styleWarstwTalbedex.SUEM.A(color);
			styleWarstwTalbedex.SUEA.A(color);
			styleWarstwTalbedex.SUEL.A(color);
			styleWarstwTalbedex.SUGU.A(color);
			styleWarstwTalbedex.SupplyLayerGw.A(color);
			styleWarstwTalbedex.SUGS.A(color);
			styleWarstwTalbedex.SUGN.A(color);
			styleWarstwTalbedex.SupplyLayerGv.A(color);
			styleWarstwTalbedex.SUCU.A(color);
			styleWarstwTalbedex.SupplyLayerCw.A(color);
			styleWarstwTalbedex.SUTU.A(color);
			styleWarstwTalbedex.SUTS.A(color);
			styleWarstwTalbedex.SUTW.A(color);
			styleWarstwTalbedex.SUTK.A(color);
			styleWarstwTalbedex.SUSU.A(color);
			styleWarstwTalbedex.SUNU.A(color);
			styleWarstwTalbedex.SULL.A(color);
			styleWarstwTalbedex.SULO.A(color);
			styleWarstwTalbedex.SUPK.A(color);
			styleWarstwTalbedex.SUPW.A(color);
			styleWarstwTalbedex.SUPP.A(color);
			styleWarstwTalbedex.SUPY.A(color);
			styleWarstwTalbedex.SUPN.A(color);
			styleWarstwTalbedex.SUPB.A(color);
			styleWarstwTalbedex.ZoneLayerBu.A(color);
			styleWarstwTalbedex.ZoneLayerBb.A(color);
			styleWarstwTalbedex.ZoneLayerBn.A(color);
			styleWarstwTalbedex.ZoneLayerBp.A(color);
			styleWarstwTalbedex.OTBL.A(color);
			styleWarstwTalbedex.OTBA.A(color);
			styleWarstwTalbedex.ZoneLayerBz.A(color);
			styleWarstwTalbedex.OTBY.A(color);
			styleWarstwTalbedex.ZoneLayerBt.A(color);
			styleWarstwTalbedex.ZoneLayerBw.A(color);
			styleWarstwTalbedex.ZoneLayerBi.A(color);
			styleWarstwTalbedex.OTBO.A(color);
			styleWarstwTalbedex.OTBR.A(color);
			styleWarstwTalbedex.ZoneLayerBd.A(color);
			styleWarstwTalbedex.OTBS.A(color);
			styleWarstwTalbedex.ZoneLayerBj.A(color);
			styleWarstwTalbedex.ZoneLayerDk.A(color);
			styleWarstwTalbedex.ZoneLayerDo.A(color);
			styleWarstwTalbedex.ZoneLayerDc.A(color);
			styleWarstwTalbedex.ZoneLayerDz.A(color);
			styleWarstwTalbedex.OTDS.A(color);
			styleWarstwTalbedex.ZoneLayerDw.A(color);
			styleWarstwTalbedex.ZoneLayerDb.A(color);
			styleWarstwTalbedex.ZoneLayerDa.A(color);
			styleWarstwTalbedex.ZoneLayerDm.A(color);
			styleWarstwTalbedex.ZoneLayerDf.A(color);
			styleWarstwTalbedex.ZoneLayerDt.A(color);
			styleWarstwTalbedex.ZoneLayerDp.A(color);
			styleWarstwTalbedex.ZoneLayerDr.A(color);
			styleWarstwTalbedex.ZoneLayerDn.A(color);
			styleWarstwTalbedex.ZoneLayerDd.A(color);
			styleWarstwTalbedex.ZoneLayerDi.A(color);
			styleWarstwTalbedex.OTOO.A(color);
			styleWarstwTalbedex.OTOB.A(color);
			styleWarstwTalbedex.OTOF.A(color);
			styleWarstwTalbedex.ZoneLayerKj.A(color);
			styleWarstwTalbedex.ZoneLayerKk.A(color);
			styleWarstwTalbedex.ZoneLayerKc.A(color);
			styleWarstwTalbedex.ZoneLayerKg.A(color);
			styleWarstwTalbedex.ZoneLayerKu.A(color);
			styleWarstwTalbedex.ZoneLayerKr.A(color);
			styleWarstwTalbedex.ZoneLayerKs.A(color);
			styleWarstwTalbedex.ZoneLayerKm.A(color);
			styleWarstwTalbedex.ZoneLayerKz.A(color);
			styleWarstwTalbedex.ZoneLayerKw.A(color);
			styleWarstwTalbedex.OTKE.A(color);
			styleWarstwTalbedex.ZoneLayerKb.A(color);
			styleWarstwTalbedex.ZoneLayerKy.A(color);
			styleWarstwTalbedex.ZoneLayerKt.A(color);
			styleWarstwTalbedex.ZoneLayerKn.A(color);
			styleWarstwTalbedex.ZoneLayerKa.A(color);
			styleWarstwTalbedex.ZoneLayerKl.A(color);
			styleWarstwTalbedex.ZoneLayerKi.A(color);
			styleWarstwTalbedex.ZoneLayerZz.A(color);
			styleWarstwTalbedex.ZoneLayerZk.A(color);
			styleWarstwTalbedex.ZoneLayerZc.A(color);
			styleWarstwTalbedex.ZoneLayerZt.A(color);
			styleWarstwTalbedex.ZoneLayerZl.A(color);
			styleWarstwTalbedex.ZoneLayerZg.A(color);
			styleWarstwTalbedex.ZoneLayerZi.A(color);
			styleWarstwTalbedex.ZoneLayerSb.A(color);
			styleWarstwTalbedex.OTSP.A(color);
			styleWarstwTalbedex.ZoneLayerSz.A(color);
			styleWarstwTalbedex.OTSW.A(color);
			styleWarstwTalbedex.OTSI.A(color);
			styleWarstwTalbedex.ZoneLayerWp.A(color);
			styleWarstwTalbedex.OTWS.A(color);
			styleWarstwTalbedex.ZoneLayerWw.A(color);
			styleWarstwTalbedex.ZoneLayerWm.A(color);
			styleWarstwTalbedex.ZoneLayerWj.A(color);
			styleWarstwTalbedex.ZoneLayerWl.A(color);
			styleWarstwTalbedex.ZoneLayerWg.A(color);
			styleWarstwTalbedex.ZoneLayerWz.A(color);
			styleWarstwTalbedex.ZoneLayerWt.A(color);
			styleWarstwTalbedex.ZoneLayerWo.A(color);
			styleWarstwTalbedex.ZoneLayerWi.A(color);
			styleWarstwTalbedex.OTRU.A(color);
			styleWarstwTalbedex.OTRK.A(color);
			styleWarstwTalbedex.OTRS.A(color);
			styleWarstwTalbedex.OTRN.A(color);
		}

		/// <summary>
		/// Dispatches a geometry to the typed Render overload. Points are tested first, then lines,
		/// then areas; only then is it treated as a generic collection. The order matters because
		/// multi-part geometries such as MultiPoint are puntal and also collections. Testing them
		/// first draws them as one whole geometry instead of iterating their parts. A null geometry
		/// matches none of the tests and draws nothing without throwing.
		/// </summary>
		public override void Render(MapViewport viewport, IGeometry geometry, Graphics graphics)
		{
			IPuntal puntal;
			// This loop runs at most once, because the body always returns. It is an if written as
			// a loop.
			while ((puntal = (geometry as IPuntal)) != null)
			{
				Render(viewport, puntal, graphics);
				return;
			}
			ILineal lineal;
			// Lines are tested only after points, so a geometry that is both is drawn as puntal.
			while ((lineal = (geometry as ILineal)) != null)
			{
				Render(viewport, lineal, graphics);
				return;
			}
			IPolygonal polygonal;
			// This body is entered only for non-polygonal geometry and always ends in break. When
			// it finishes, polygonal is still null, so the check below skips drawing.
			while ((polygonal = (geometry as IPolygonal)) == null)
			{
				// A geometry that is neither puntal, lineal, polygonal nor a collection reaches
				// here with collection null. It is then dropped silently.
				IGeometryCollection collection = geometry as IGeometryCollection;
				if (collection != null)
				{
					// An empty collection draws nothing. Nested collections are handled by the
					// recursive call, which runs the same type tests on each child.
					foreach (IGeometry item in (IEnumerable<IGeometry>)collection.Geometries)
					{
						// Each child's own UserData is overwritten with the parent's, so its
						// attributes drive its style lookup. The children are changed in place,
						// and the change persists after rendering.
						item.UserData = collection.UserData;
						Render(viewport, item, graphics);
					}
				}
				break;
			}
			// Reached with a non-null value only when the geometry was polygonal. In that case the
			// loop above never ran.
			if (polygonal != null)
			{
				Render(viewport, polygonal, graphics);
			}
		}
	}
}
