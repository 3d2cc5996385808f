/*
 * Draws cadastre and utility vector data by sending each NetTopologySuite geometry to the point,
 * line or polygon Render overload. Plain geometry collections are split into members, and each
 * member takes the collection's UserData. ApplyColorOverride updates a long list of named layer
 * styles on the fjb style to match the optional override colour fje. With an override, that one
 * colour is passed to ApplyColor on every listed layer. Without one, each listed layer calls
 * CopyColorsFrom with the same-named layer of the fjc style. fjc serves only as the source of
 * those calls and is never assigned here.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.DataBrowser;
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
			labelCache = new Dictionary<string, IEnumerable<MapLabel>>();
		}

		protected override void ApplyColorOverride()
		{
			// Both casts run before the branch is chosen. An fjc of another style type therefore
			// throws InvalidCastException even when only the override colour is applied and fjc's
			// layers are never read.
			StyleWarstwTalbedex styleWarstwTalbedex = (StyleWarstwTalbedex)fjb;
			StyleWarstwTalbedex styleWarstwTalbedex2 = (StyleWarstwTalbedex)fjc;
			// fje is a nullable colour: null means no override, which selects the CopyColorsFrom
			// branch below.
			Color? nullable = fje;
			if (!nullable.HasValue)
			{
				// Each line pairs a field with the same-named field on fjc. Pairing two different
				// names, such as PlotLayerJe with PlotLayerOe, would give one layer another
				// layer's colours without any error.
				styleWarstwTalbedex.PlotLayerJe.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerJe);
				styleWarstwTalbedex.PlotLayerOe.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerOe);
				// Field kinds are interleaved rather than grouped by prefix: upper-case names such
				// as EGDE, EGBL and SUTP sit between the PlotLayer and SupplyLayer fields. When
				// checking that this list matches the ApplyColor list, search for each name
				// instead of comparing prefix blocks.
				styleWarstwTalbedex.EGDE.CopyColorsFrom(styleWarstwTalbedex2.EGDE);
				styleWarstwTalbedex.PlotLayerPgs.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerPgs);
				styleWarstwTalbedex.PlotLayerPgn.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerPgn);
				styleWarstwTalbedex.PlotLayerBu.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBu);
				styleWarstwTalbedex.PlotLayerBn.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBn);
				styleWarstwTalbedex.PlotLayerBp.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBp);
				styleWarstwTalbedex.EGBL.CopyColorsFrom(styleWarstwTalbedex2.EGBL);
				styleWarstwTalbedex.PlotLayerBa.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBa);
				styleWarstwTalbedex.PlotLayerBz.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBz);
				styleWarstwTalbedex.PlotLayerBy.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBy);
				styleWarstwTalbedex.PlotLayerBt.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBt);
				styleWarstwTalbedex.PlotLayerBw.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBw);
				styleWarstwTalbedex.PlotLayerBi.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBi);
				styleWarstwTalbedex.PlotLayerBo.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBo);
				styleWarstwTalbedex.PlotLayerBr.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBr);
				styleWarstwTalbedex.PlotLayerBd.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBd);
				styleWarstwTalbedex.EGBS.CopyColorsFrom(styleWarstwTalbedex2.EGBS);
				styleWarstwTalbedex.PlotLayerBj.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerBj);
				styleWarstwTalbedex.EGUG.CopyColorsFrom(styleWarstwTalbedex2.EGUG);
				styleWarstwTalbedex.PlotLayerKk.CopyColorsFrom(styleWarstwTalbedex2.PlotLayerKk);
				styleWarstwTalbedex.EGAN.CopyColorsFrom(styleWarstwTalbedex2.EGAN);
				// The calls run one after another with no try/catch. If any call throws, the
				// layers above it have already been updated from fjc and the ones below keep their
				// previous colours.
				styleWarstwTalbedex.RoadLayerNd.CopyColorsFrom(styleWarstwTalbedex2.RoadLayerNd);
				styleWarstwTalbedex.RoadLayerNb.CopyColorsFrom(styleWarstwTalbedex2.RoadLayerNb);
				styleWarstwTalbedex.RoadLayerNl.CopyColorsFrom(styleWarstwTalbedex2.RoadLayerNl);
				styleWarstwTalbedex.SupplyLayerRz.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerRz);
				styleWarstwTalbedex.SupplyLayerWp.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerWp);
				styleWarstwTalbedex.SupplyLayerKp.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerKp);
				styleWarstwTalbedex.SUTP.CopyColorsFrom(styleWarstwTalbedex2.SUTP);
				styleWarstwTalbedex.SUTPB.CopyColorsFrom(styleWarstwTalbedex2.SUTPB);
				styleWarstwTalbedex.SUEP.CopyColorsFrom(styleWarstwTalbedex2.SUEP);
				styleWarstwTalbedex.SUEPB.CopyColorsFrom(styleWarstwTalbedex2.SUEPB);
				styleWarstwTalbedex.SUEPC.CopyColorsFrom(styleWarstwTalbedex2.SUEPC);
				styleWarstwTalbedex.SUEPD.CopyColorsFrom(styleWarstwTalbedex2.SUEPD);
				styleWarstwTalbedex.SUEPE.CopyColorsFrom(styleWarstwTalbedex2.SUEPE);
				styleWarstwTalbedex.SupplyLayerGp.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerGp);
				styleWarstwTalbedex.SupplyLayerCp.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerCp);
				styleWarstwTalbedex.SUSP.CopyColorsFrom(styleWarstwTalbedex2.SUSP);
				styleWarstwTalbedex.SUNP.CopyColorsFrom(styleWarstwTalbedex2.SUNP);
				styleWarstwTalbedex.SupplyLayerWu.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerWu);
				styleWarstwTalbedex.SupplyLayerWw.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerWw);
				styleWarstwTalbedex.SupplyLayerWr.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerWr);
				styleWarstwTalbedex.SupplyLayerWh.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerWh);
				styleWarstwTalbedex.SupplyLayerWd.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerWd);
				styleWarstwTalbedex.SUWS.CopyColorsFrom(styleWarstwTalbedex2.SUWS);
				styleWarstwTalbedex.SupplyLayerWg.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerWg);
				styleWarstwTalbedex.SupplyLayerKu.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerKu);
				styleWarstwTalbedex.SupplyLayerKw.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerKw);
				styleWarstwTalbedex.SUKS.CopyColorsFrom(styleWarstwTalbedex2.SUKS);
				styleWarstwTalbedex.SUKK.CopyColorsFrom(styleWarstwTalbedex2.SUKK);
				styleWarstwTalbedex.SUKL.CopyColorsFrom(styleWarstwTalbedex2.SUKL);
				styleWarstwTalbedex.SupplyLayerKm.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerKm);
				styleWarstwTalbedex.SUKD.CopyColorsFrom(styleWarstwTalbedex2.SUKD);
				styleWarstwTalbedex.SUKE.CopyColorsFrom(styleWarstwTalbedex2.SUKE);
				styleWarstwTalbedex.SUKN.CopyColorsFrom(styleWarstwTalbedex2.SUKN);
				styleWarstwTalbedex.SupplyLayerEu.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerEu);
				styleWarstwTalbedex.SUES.CopyColorsFrom(styleWarstwTalbedex2.SUES);
				styleWarstwTalbedex.SUET.CopyColorsFrom(styleWarstwTalbedex2.SUET);
				styleWarstwTalbedex.SUEO.CopyColorsFrom(styleWarstwTalbedex2.SUEO);
				styleWarstwTalbedex.SUEM.CopyColorsFrom(styleWarstwTalbedex2.SUEM);
				styleWarstwTalbedex.SUEA.CopyColorsFrom(styleWarstwTalbedex2.SUEA);
				styleWarstwTalbedex.SUEL.CopyColorsFrom(styleWarstwTalbedex2.SUEL);
				styleWarstwTalbedex.SUGU.CopyColorsFrom(styleWarstwTalbedex2.SUGU);
				styleWarstwTalbedex.SupplyLayerGw.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerGw);
				styleWarstwTalbedex.SUGS.CopyColorsFrom(styleWarstwTalbedex2.SUGS);
				styleWarstwTalbedex.SUGN.CopyColorsFrom(styleWarstwTalbedex2.SUGN);
				styleWarstwTalbedex.SupplyLayerGv.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerGv);
				styleWarstwTalbedex.SUCU.CopyColorsFrom(styleWarstwTalbedex2.SUCU);
				styleWarstwTalbedex.SupplyLayerCw.CopyColorsFrom(styleWarstwTalbedex2.SupplyLayerCw);
				styleWarstwTalbedex.SUTU.CopyColorsFrom(styleWarstwTalbedex2.SUTU);
				styleWarstwTalbedex.SUTS.CopyColorsFrom(styleWarstwTalbedex2.SUTS);
				styleWarstwTalbedex.SUTW.CopyColorsFrom(styleWarstwTalbedex2.SUTW);
				styleWarstwTalbedex.SUTK.CopyColorsFrom(styleWarstwTalbedex2.SUTK);
				styleWarstwTalbedex.SUSU.CopyColorsFrom(styleWarstwTalbedex2.SUSU);
				styleWarstwTalbedex.SUNU.CopyColorsFrom(styleWarstwTalbedex2.SUNU);
				styleWarstwTalbedex.SULL.CopyColorsFrom(styleWarstwTalbedex2.SULL);
				styleWarstwTalbedex.SULO.CopyColorsFrom(styleWarstwTalbedex2.SULO);
				styleWarstwTalbedex.SUPK.CopyColorsFrom(styleWarstwTalbedex2.SUPK);
				styleWarstwTalbedex.SUPW.CopyColorsFrom(styleWarstwTalbedex2.SUPW);
				styleWarstwTalbedex.SUPP.CopyColorsFrom(styleWarstwTalbedex2.SUPP);
				styleWarstwTalbedex.SUPY.CopyColorsFrom(styleWarstwTalbedex2.SUPY);
				styleWarstwTalbedex.SUPN.CopyColorsFrom(styleWarstwTalbedex2.SUPN);
				styleWarstwTalbedex.SUPB.CopyColorsFrom(styleWarstwTalbedex2.SUPB);
				styleWarstwTalbedex.ZoneLayerBu.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBu);
				styleWarstwTalbedex.ZoneLayerBb.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBb);
				styleWarstwTalbedex.ZoneLayerBn.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBn);
				styleWarstwTalbedex.ZoneLayerBp.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBp);
				styleWarstwTalbedex.OTBL.CopyColorsFrom(styleWarstwTalbedex2.OTBL);
				styleWarstwTalbedex.OTBA.CopyColorsFrom(styleWarstwTalbedex2.OTBA);
				styleWarstwTalbedex.ZoneLayerBz.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBz);
				styleWarstwTalbedex.OTBY.CopyColorsFrom(styleWarstwTalbedex2.OTBY);
				styleWarstwTalbedex.ZoneLayerBt.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBt);
				styleWarstwTalbedex.ZoneLayerBw.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBw);
				styleWarstwTalbedex.ZoneLayerBi.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBi);
				styleWarstwTalbedex.OTBO.CopyColorsFrom(styleWarstwTalbedex2.OTBO);
				styleWarstwTalbedex.OTBR.CopyColorsFrom(styleWarstwTalbedex2.OTBR);
				styleWarstwTalbedex.ZoneLayerBd.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBd);
				styleWarstwTalbedex.OTBS.CopyColorsFrom(styleWarstwTalbedex2.OTBS);
				styleWarstwTalbedex.ZoneLayerBj.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerBj);
				styleWarstwTalbedex.ZoneLayerDk.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDk);
				styleWarstwTalbedex.ZoneLayerDo.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDo);
				styleWarstwTalbedex.ZoneLayerDc.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDc);
				styleWarstwTalbedex.ZoneLayerDz.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDz);
				styleWarstwTalbedex.OTDS.CopyColorsFrom(styleWarstwTalbedex2.OTDS);
				styleWarstwTalbedex.ZoneLayerDw.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDw);
				styleWarstwTalbedex.ZoneLayerDb.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDb);
				styleWarstwTalbedex.ZoneLayerDa.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDa);
				styleWarstwTalbedex.ZoneLayerDm.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDm);
				styleWarstwTalbedex.ZoneLayerDf.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDf);
				styleWarstwTalbedex.ZoneLayerDt.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDt);
				styleWarstwTalbedex.ZoneLayerDp.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDp);
				styleWarstwTalbedex.ZoneLayerDr.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDr);
				styleWarstwTalbedex.ZoneLayerDn.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDn);
				styleWarstwTalbedex.ZoneLayerDd.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDd);
				styleWarstwTalbedex.ZoneLayerDi.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerDi);
				styleWarstwTalbedex.OTOO.CopyColorsFrom(styleWarstwTalbedex2.OTOO);
				styleWarstwTalbedex.OTOB.CopyColorsFrom(styleWarstwTalbedex2.OTOB);
				styleWarstwTalbedex.OTOF.CopyColorsFrom(styleWarstwTalbedex2.OTOF);
				styleWarstwTalbedex.ZoneLayerKj.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKj);
				styleWarstwTalbedex.ZoneLayerKk.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKk);
				styleWarstwTalbedex.ZoneLayerKc.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKc);
				styleWarstwTalbedex.ZoneLayerKg.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKg);
				styleWarstwTalbedex.ZoneLayerKu.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKu);
				styleWarstwTalbedex.ZoneLayerKr.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKr);
				styleWarstwTalbedex.ZoneLayerKs.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKs);
				styleWarstwTalbedex.ZoneLayerKm.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKm);
				styleWarstwTalbedex.ZoneLayerKz.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKz);
				styleWarstwTalbedex.ZoneLayerKw.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKw);
				styleWarstwTalbedex.OTKE.CopyColorsFrom(styleWarstwTalbedex2.OTKE);
				styleWarstwTalbedex.ZoneLayerKb.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKb);
				styleWarstwTalbedex.ZoneLayerKy.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKy);
				styleWarstwTalbedex.ZoneLayerKt.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKt);
				styleWarstwTalbedex.ZoneLayerKn.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKn);
				styleWarstwTalbedex.ZoneLayerKa.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKa);
				styleWarstwTalbedex.ZoneLayerKl.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKl);
				styleWarstwTalbedex.ZoneLayerKi.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerKi);
				styleWarstwTalbedex.ZoneLayerZz.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerZz);
				styleWarstwTalbedex.ZoneLayerZk.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerZk);
				styleWarstwTalbedex.ZoneLayerZc.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerZc);
				styleWarstwTalbedex.ZoneLayerZt.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerZt);
				styleWarstwTalbedex.ZoneLayerZl.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerZl);
				styleWarstwTalbedex.ZoneLayerZg.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerZg);
				styleWarstwTalbedex.ZoneLayerZi.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerZi);
				styleWarstwTalbedex.ZoneLayerSb.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerSb);
				styleWarstwTalbedex.OTSP.CopyColorsFrom(styleWarstwTalbedex2.OTSP);
				styleWarstwTalbedex.ZoneLayerSz.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerSz);
				styleWarstwTalbedex.OTSW.CopyColorsFrom(styleWarstwTalbedex2.OTSW);
				styleWarstwTalbedex.OTSI.CopyColorsFrom(styleWarstwTalbedex2.OTSI);
				styleWarstwTalbedex.ZoneLayerWp.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWp);
				styleWarstwTalbedex.OTWS.CopyColorsFrom(styleWarstwTalbedex2.OTWS);
				styleWarstwTalbedex.ZoneLayerWw.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWw);
				styleWarstwTalbedex.ZoneLayerWm.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWm);
				styleWarstwTalbedex.ZoneLayerWj.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWj);
				styleWarstwTalbedex.ZoneLayerWl.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWl);
				styleWarstwTalbedex.ZoneLayerWg.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWg);
				styleWarstwTalbedex.ZoneLayerWz.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWz);
				styleWarstwTalbedex.ZoneLayerWt.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWt);
				styleWarstwTalbedex.ZoneLayerWo.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWo);
				styleWarstwTalbedex.ZoneLayerWi.CopyColorsFrom(styleWarstwTalbedex2.ZoneLayerWi);
				styleWarstwTalbedex.OTRU.CopyColorsFrom(styleWarstwTalbedex2.OTRU);
				styleWarstwTalbedex.OTRK.CopyColorsFrom(styleWarstwTalbedex2.OTRK);
				styleWarstwTalbedex.OTRS.CopyColorsFrom(styleWarstwTalbedex2.OTRS);
				styleWarstwTalbedex.OTRN.CopyColorsFrom(styleWarstwTalbedex2.OTRN);
				// Returning here keeps the reset branch from falling into the override branch,
				// where fje.Value would throw InvalidOperationException on a Color? with no value.
				return;
			}
			// The colour is read once into a local, so every ApplyColor call below receives the
			// same value.
			Color color = fje.Value;
			// This branch never reads fjc's layers, so fjc's colours have no effect here. Example:
			// with fje set to Color.Red, PlotLayerJe, EGDE, SUTP and every other listed layer each
			// get ApplyColor(Color.Red).
			styleWarstwTalbedex.PlotLayerJe.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerOe.ApplyColor(color);
			styleWarstwTalbedex.EGDE.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerPgs.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerPgn.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBu.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBn.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBp.ApplyColor(color);
			styleWarstwTalbedex.EGBL.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBa.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBz.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBy.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBt.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBw.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBi.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBo.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBr.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBd.ApplyColor(color);
			styleWarstwTalbedex.EGBS.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerBj.ApplyColor(color);
			styleWarstwTalbedex.EGUG.ApplyColor(color);
			styleWarstwTalbedex.PlotLayerKk.ApplyColor(color);
			styleWarstwTalbedex.EGAN.ApplyColor(color);
			styleWarstwTalbedex.RoadLayerNd.ApplyColor(color);
			styleWarstwTalbedex.RoadLayerNb.ApplyColor(color);
			styleWarstwTalbedex.RoadLayerNl.ApplyColor(color);
			// As in the reset list, a throwing call stops the sequence partway: the layers above
			// it already carry the override colour and the ones below do not.
			styleWarstwTalbedex.SupplyLayerRz.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerWp.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerKp.ApplyColor(color);
			styleWarstwTalbedex.SUTP.ApplyColor(color);
			styleWarstwTalbedex.SUTPB.ApplyColor(color);
			styleWarstwTalbedex.SUEP.ApplyColor(color);
			styleWarstwTalbedex.SUEPB.ApplyColor(color);
			styleWarstwTalbedex.SUEPC.ApplyColor(color);
			styleWarstwTalbedex.SUEPD.ApplyColor(color);
			styleWarstwTalbedex.SUEPE.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerGp.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerCp.ApplyColor(color);
			styleWarstwTalbedex.SUSP.ApplyColor(color);
			styleWarstwTalbedex.SUNP.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerWu.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerWw.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerWr.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerWh.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerWd.ApplyColor(color);
			styleWarstwTalbedex.SUWS.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerWg.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerKu.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerKw.ApplyColor(color);
			styleWarstwTalbedex.SUKS.ApplyColor(color);
			styleWarstwTalbedex.SUKK.ApplyColor(color);
			styleWarstwTalbedex.SUKL.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerKm.ApplyColor(color);
			styleWarstwTalbedex.SUKD.ApplyColor(color);
			styleWarstwTalbedex.SUKE.ApplyColor(color);
			styleWarstwTalbedex.SUKN.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerEu.ApplyColor(color);
			styleWarstwTalbedex.SUES.ApplyColor(color);
			styleWarstwTalbedex.SUET.ApplyColor(color);
			styleWarstwTalbedex.SUEO.ApplyColor(color);
			styleWarstwTalbedex.SUEM.ApplyColor(color);
			styleWarstwTalbedex.SUEA.ApplyColor(color);
			styleWarstwTalbedex.SUEL.ApplyColor(color);
			styleWarstwTalbedex.SUGU.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerGw.ApplyColor(color);
			styleWarstwTalbedex.SUGS.ApplyColor(color);
			styleWarstwTalbedex.SUGN.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerGv.ApplyColor(color);
			styleWarstwTalbedex.SUCU.ApplyColor(color);
			styleWarstwTalbedex.SupplyLayerCw.ApplyColor(color);
			styleWarstwTalbedex.SUTU.ApplyColor(color);
			styleWarstwTalbedex.SUTS.ApplyColor(color);
			styleWarstwTalbedex.SUTW.ApplyColor(color);
			styleWarstwTalbedex.SUTK.ApplyColor(color);
			styleWarstwTalbedex.SUSU.ApplyColor(color);
			styleWarstwTalbedex.SUNU.ApplyColor(color);
			styleWarstwTalbedex.SULL.ApplyColor(color);
			styleWarstwTalbedex.SULO.ApplyColor(color);
			styleWarstwTalbedex.SUPK.ApplyColor(color);
			styleWarstwTalbedex.SUPW.ApplyColor(color);
			styleWarstwTalbedex.SUPP.ApplyColor(color);
			styleWarstwTalbedex.SUPY.ApplyColor(color);
			styleWarstwTalbedex.SUPN.ApplyColor(color);
			styleWarstwTalbedex.SUPB.ApplyColor(color);
			// Nothing in this method undoes these calls except a later run with fje null, which
			// calls CopyColorsFrom with fjc's layers again.
			styleWarstwTalbedex.ZoneLayerBu.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBb.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBn.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBp.ApplyColor(color);
			styleWarstwTalbedex.OTBL.ApplyColor(color);
			styleWarstwTalbedex.OTBA.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBz.ApplyColor(color);
			styleWarstwTalbedex.OTBY.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBt.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBw.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBi.ApplyColor(color);
			styleWarstwTalbedex.OTBO.ApplyColor(color);
			styleWarstwTalbedex.OTBR.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBd.ApplyColor(color);
			styleWarstwTalbedex.OTBS.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerBj.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDk.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDo.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDc.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDz.ApplyColor(color);
			styleWarstwTalbedex.OTDS.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDw.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDb.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDa.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDm.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDf.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDt.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDp.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDr.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDn.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDd.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerDi.ApplyColor(color);
			styleWarstwTalbedex.OTOO.ApplyColor(color);
			styleWarstwTalbedex.OTOB.ApplyColor(color);
			styleWarstwTalbedex.OTOF.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKj.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKk.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKc.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKg.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKu.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKr.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKs.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKm.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKz.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKw.ApplyColor(color);
			styleWarstwTalbedex.OTKE.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKb.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKy.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKt.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKn.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKa.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKl.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerKi.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerZz.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerZk.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerZc.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerZt.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerZl.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerZg.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerZi.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerSb.ApplyColor(color);
			styleWarstwTalbedex.OTSP.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerSz.ApplyColor(color);
			styleWarstwTalbedex.OTSW.ApplyColor(color);
			styleWarstwTalbedex.OTSI.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWp.ApplyColor(color);
			styleWarstwTalbedex.OTWS.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWw.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWm.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWj.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWl.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWg.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWz.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWt.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWo.ApplyColor(color);
			styleWarstwTalbedex.ZoneLayerWi.ApplyColor(color);
			styleWarstwTalbedex.OTRU.ApplyColor(color);
			styleWarstwTalbedex.OTRK.ApplyColor(color);
			styleWarstwTalbedex.OTRS.ApplyColor(color);
			styleWarstwTalbedex.OTRN.ApplyColor(color);
		}

		/// <summary>
		/// The checks run in the order puntal, lineal, polygonal. A geometry is drawn by the first
		/// overload whose interface it implements and by no other.
		/// </summary>
		public override void Render(MapViewport viewport, Geometry geometry, Graphics graphics)
		{
			IPuntal puntal;
			// Each while loop runs at most once: the first two return on their first pass and the
			// third breaks, so they act as if statements. MultiPoint implements IPuntal in
			// NetTopologySuite, so a MultiPoint goes whole to the point overload here rather than
			// being split like a plain collection.
			while ((puntal = (geometry as IPuntal)) != null)
			{
				Render(viewport, puntal, graphics);
				return;
			}
			ILineal lineal;
			// MultiLineString implements ILineal, so it is drawn as one geometry by the line
			// overload.
			while ((lineal = (geometry as ILineal)) != null)
			{
				Render(viewport, lineal, graphics);
				return;
			}
			IPolygonal polygonal;
			// Only geometries that are neither point, line nor polygon reach this body. A plain
			// GeometryCollection is split here. Anything else, including a null geometry, for
			// which every as cast yields null, reaches the break with nothing drawn.
			while ((polygonal = (geometry as IPolygonal)) == null)
			{
				GeometryCollection collection = geometry as GeometryCollection;
				if (collection != null)
				{
					// Example: for a GeometryCollection holding a Point and a LineString, each
					// member takes the collection's UserData. The recursive call then sends the
					// Point to the point overload and the LineString to the line overload. A
					// nested collection is split again at the next level, and an empty one draws
					// nothing.
					foreach (Geometry item in (IEnumerable<Geometry>)collection.Geometries)
					{
						// The assignment replaces any UserData the member already carried, and the
						// change stays on the member geometry after rendering.
						item.UserData = collection.UserData;
						Render(viewport, item, graphics);
					}
				}
				// After the break, polygonal is still null for a collection, so the final check
				// skips it.
				break;
			}
			// polygonal is non-null only when the loop condition failed on entry, that is for
			// Polygon and MultiPolygon, which the polygon overload draws whole.
			if (polygonal != null)
			{
				Render(viewport, polygonal, graphics);
			}
		}
	}
}
