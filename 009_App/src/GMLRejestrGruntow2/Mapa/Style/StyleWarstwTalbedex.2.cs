using System.Drawing;
using App.DataBrowser;
using App.Resources;

namespace GMLRejestrGruntow2.Mapa.Style
{
    public partial class StyleWarstwTalbedex : StyleBase
    {
        /// <summary>
        /// Sets the colour of the one layer whose name equals layerName. A null color puts that
        /// layer back to the colour held by the reference instance in wzorcowe. A name that matches
        /// no branch falls through every test, and nothing changes.
        /// </summary>
        public override void ApplyColor(string layerName, Color? color)
        {
            // The reference instance is created on first use and kept for later calls. The restore
            // branches below read their default colours from it, so it must exist before any of
            // them run. A fresh StyleWarstwTalbedex supplies the defaults, not the current state of
            // this object, so earlier edits to this object are not copied back in.
            if (wzorcowe == null) wzorcowe = new StyleWarstwTalbedex();

            // Names are compared with the string == operator, which is ordinal and case-sensitive,
            // so the layer name must match the StringTable text exactly. The tests run top to
            // bottom and the first match wins. If two StringTable entries ever returned the same
            // text, only the earlier branch would be reached. A null layerName matches no branch
            // unless a StringTable method itself returns null.
            if (layerName == StringTable.Vi())
            {
                // Every branch follows the same pattern. With a value, the given colour is passed
                // to the layer style's A method. Without one, the same layer's style from the
                // reference instance is passed in, so that layer takes on the reference default.
                // Only the layer named in that branch is touched, and every other layer keeps its
                // current colour.
                if (color.HasValue) PlotLayerJe.A(color.Value);
                else PlotLayerJe.A(wzorcowe.PlotLayerJe);
            }
            else if (layerName == StringTable.Vj())
            {
                // The same two cases apply here: an explicit colour, or a restore from the
                // same-named member of wzorcowe. Each branch reads its default from the member
                // with the same name, so a renamed field must be changed on both sides of the
                // else.
                if (color.HasValue) PlotLayerOe.A(color.Value);
                else PlotLayerOe.A(wzorcowe.PlotLayerOe);
            }
            else if (layerName == StringTable.Vk())
            {
                // The EG-prefixed members share this dispatch with the PlotLayer members. When a
                // restore runs, each one is paired with its own counterpart on the reference
                // instance.
                if (color.HasValue) EGDE.A(color.Value);
                else EGDE.A(wzorcowe.EGDE);
            }
            else if (layerName == StringTable.VM())
            {
                if (color.HasValue) PlotLayerPgs.A(color.Value);
                else PlotLayerPgs.A(wzorcowe.PlotLayerPgs);
            }
            else if (layerName == StringTable.VN())
            {
                if (color.HasValue) PlotLayerPgn.A(color.Value);
                else PlotLayerPgn.A(wzorcowe.PlotLayerPgn);
            }
            else if (layerName == StringTable.VQ())
            {
                if (color.HasValue) PlotLayerBu.A(color.Value);
                else PlotLayerBu.A(wzorcowe.PlotLayerBu);
            }
            else if (layerName == StringTable.VR())
            {
                if (color.HasValue) PlotLayerBn.A(color.Value);
                else PlotLayerBn.A(wzorcowe.PlotLayerBn);
            }
            else if (layerName == StringTable.VS())
            {
                if (color.HasValue) PlotLayerBp.A(color.Value);
                else PlotLayerBp.A(wzorcowe.PlotLayerBp);
            }
            else if (layerName == StringTable.VT())
            {
                if (color.HasValue) EGBL.A(color.Value);
                else EGBL.A(wzorcowe.EGBL);
            }
            else if (layerName == StringTable.VU())
            {
                if (color.HasValue) PlotLayerBa.A(color.Value);
                else PlotLayerBa.A(wzorcowe.PlotLayerBa);
            }
            else if (layerName == StringTable.VV())
            {
                if (color.HasValue) PlotLayerBz.A(color.Value);
                else PlotLayerBz.A(wzorcowe.PlotLayerBz);
            }
            else if (layerName == StringTable.VW())
            {
                if (color.HasValue) PlotLayerBy.A(color.Value);
                else PlotLayerBy.A(wzorcowe.PlotLayerBy);
            }
            else if (layerName == StringTable.VX())
            {
                if (color.HasValue) PlotLayerBt.A(color.Value);
                else PlotLayerBt.A(wzorcowe.PlotLayerBt);
            }
            else if (layerName == StringTable.VY())
            {
                if (color.HasValue) PlotLayerBw.A(color.Value);
                else PlotLayerBw.A(wzorcowe.PlotLayerBw);
            }
            else if (layerName == StringTable.VZ())
            {
                if (color.HasValue) PlotLayerBi.A(color.Value);
                else PlotLayerBi.A(wzorcowe.PlotLayerBi);
            }
            else if (layerName == StringTable.vB())
            {
                if (color.HasValue) PlotLayerBo.A(color.Value);
                else PlotLayerBo.A(wzorcowe.PlotLayerBo);
            }
            else if (layerName == StringTable.vC())
            {
                if (color.HasValue) PlotLayerBr.A(color.Value);
                else PlotLayerBr.A(wzorcowe.PlotLayerBr);
            }
            else if (layerName == StringTable.vE())
            {
                if (color.HasValue) PlotLayerBd.A(color.Value);
                else PlotLayerBd.A(wzorcowe.PlotLayerBd);
            }
            else if (layerName == StringTable.vA())
            {
                if (color.HasValue) EGBS.A(color.Value);
                else EGBS.A(wzorcowe.EGBS);
            }
            else if (layerName == StringTable.vD())
            {
                if (color.HasValue) PlotLayerBj.A(color.Value);
                else PlotLayerBj.A(wzorcowe.PlotLayerBj);
            }
            else if (layerName == StringTable.VO())
            {
                if (color.HasValue) EGUG.A(color.Value);
                else EGUG.A(wzorcowe.EGUG);
            }
            else if (layerName == StringTable.VP())
            {
                if (color.HasValue) PlotLayerKk.A(color.Value);
                else PlotLayerKk.A(wzorcowe.PlotLayerKk);
            }
            else if (layerName == StringTable.vF())
            {
                if (color.HasValue) EGAN.A(color.Value);
                else EGAN.A(wzorcowe.EGAN);
            }
            else if (layerName == StringTable.YH())
            {
                // The road layers start here. The dispatch rule is unchanged: one name maps to one
                // member, and the restore source is the matching member of wzorcowe.
                if (color.HasValue) RoadLayerNd.A(color.Value);
                else RoadLayerNd.A(wzorcowe.RoadLayerNd);
            }
            else if (layerName == StringTable.YI())
            {
                if (color.HasValue) RoadLayerNb.A(color.Value);
                else RoadLayerNb.A(wzorcowe.RoadLayerNb);
            }
            else if (layerName == StringTable.Yi())
            {
                if (color.HasValue) RoadLayerNl.A(color.Value);
                else RoadLayerNl.A(wzorcowe.RoadLayerNl);
            }
            else if (layerName == StringTable.Yf())
            {
                // The supply network layers start here. Both the SupplyLayer and the SU-prefixed
                // members are handled in the same way, each one restored from its own namesake on
                // the reference instance.
                if (color.HasValue) SupplyLayerRz.A(color.Value);
                else SupplyLayerRz.A(wzorcowe.SupplyLayerRz);
            }
            else if (layerName == StringTable.Xd())
            {
                if (color.HasValue) SupplyLayerWp.A(color.Value);
                else SupplyLayerWp.A(wzorcowe.SupplyLayerWp);
            }
            else if (layerName == StringTable.Xe())
            {
                if (color.HasValue) SupplyLayerKp.A(color.Value);
                else SupplyLayerKp.A(wzorcowe.SupplyLayerKp);
            }
            else if (layerName == StringTable.Xm())
            {
                if (color.HasValue) SUTP.A(color.Value);
                else SUTP.A(wzorcowe.SUTP);
            }
            else if (layerName == StringTable.Xn())
            {
                if (color.HasValue) SUTPB.A(color.Value);
                else SUTPB = wzorcowe.SUTPB;
            }
            else if (layerName == StringTable.Xf())
            {
                if (color.HasValue) SUEP.A(color.Value);
                else SUEP.A(wzorcowe.SUEP);
            }
            else if (layerName == StringTable.Xg())
            {
                if (color.HasValue) SUEPB.A(color.Value);
                else SUEPB.A(wzorcowe.SUEPB);
            }
            else if (layerName == StringTable.Xh())
            {
                if (color.HasValue) SUEPC.A(color.Value);
                else SUEPC.A(wzorcowe.SUEPC);
            }
            else if (layerName == StringTable.Xi())
            {
                if (color.HasValue) SUEPD.A(color.Value);
                else SUEPD.A(wzorcowe.SUEPD);
            }
            else if (layerName == StringTable.Xj())
            {
                if (color.HasValue) SUEPE.A(color.Value);
                else SUEPE.A(wzorcowe.SUEPE);
            }
            else if (layerName == StringTable.Xk())
            {
                if (color.HasValue) SupplyLayerGp.A(color.Value);
                else SupplyLayerGp.A(wzorcowe.SupplyLayerGp);
            }
            else if (layerName == StringTable.Xl())
            {
                if (color.HasValue) SupplyLayerCp.A(color.Value);
                else SupplyLayerCp.A(wzorcowe.SupplyLayerCp);
            }
            else if (layerName == StringTable.Xo())
            {
                if (color.HasValue) SUSP.A(color.Value);
                else SUSP.A(wzorcowe.SUSP);
            }
            else if (layerName == StringTable.Xp())
            {
                if (color.HasValue) SUNP.A(color.Value);
                else SUNP.A(wzorcowe.SUNP);
            }
            else if (layerName == StringTable.Xq())
            {
                if (color.HasValue) SupplyLayerWu.A(color.Value);
                else SupplyLayerWu.A(wzorcowe.SupplyLayerWu);
            }
            else if (layerName == StringTable.Xr())
            {
                if (color.HasValue) SupplyLayerWw.A(color.Value);
                else SupplyLayerWw.A(wzorcowe.SupplyLayerWw);
            }
            else if (layerName == StringTable.Xs())
            {
                if (color.HasValue) SupplyLayerWr.A(color.Value);
                else SupplyLayerWr.A(wzorcowe.SupplyLayerWr);
            }
            else if (layerName == StringTable.Xt())
            {
                if (color.HasValue) SupplyLayerWh.A(color.Value);
                else SupplyLayerWh.A(wzorcowe.SupplyLayerWh);
            }
            else if (layerName == StringTable.Xu())
            {
                if (color.HasValue) SupplyLayerWd.A(color.Value);
                else SupplyLayerWd.A(wzorcowe.SupplyLayerWd);
            }
            else if (layerName == StringTable.XV())
            {
                if (color.HasValue) SUWS.A(color.Value);
                else SUWS.A(wzorcowe.SUWS);
            }
            else if (layerName == StringTable.Xv())
            {
                if (color.HasValue) SupplyLayerWg.A(color.Value);
                else SupplyLayerWg.A(wzorcowe.SupplyLayerWg);
            }
            else if (layerName == StringTable.XW())
            {
                if (color.HasValue) SupplyLayerKu.A(color.Value);
                else SupplyLayerKu.A(wzorcowe.SupplyLayerKu);
            }
            else if (layerName == StringTable.XX())
            {
                if (color.HasValue) SupplyLayerKw.A(color.Value);
                else SupplyLayerKw.A(wzorcowe.SupplyLayerKw);
            }
            else if (layerName == StringTable.Xx())
            {
                if (color.HasValue) SUKS.A(color.Value);
                else SUKS.A(wzorcowe.SUKS);
            }
            else if (layerName == StringTable.Xy())
            {
                if (color.HasValue) SUKK.A(color.Value);
                else SUKK.A(wzorcowe.SUKK);
            }
            else if (layerName == StringTable.Xz())
            {
                if (color.HasValue) SUKL.A(color.Value);
                else SUKL.A(wzorcowe.SUKL);
            }
            else if (layerName == StringTable.xa())
            {
                if (color.HasValue) SupplyLayerKm.A(color.Value);
                else SupplyLayerKm.A(wzorcowe.SupplyLayerKm);
            }
            else if (layerName == StringTable.xb())
            {
                if (color.HasValue) SUKD.A(color.Value);
                else SUKD.A(wzorcowe.SUKD);
            }
            else if (layerName == StringTable.xc())
            {
                if (color.HasValue) SUKE.A(color.Value);
                else SUKE.A(wzorcowe.SUKE);
            }
            else if (layerName == StringTable.xd())
            {
                if (color.HasValue) SUKN.A(color.Value);
                else SUKN.A(wzorcowe.SUKN);
            }
            else if (layerName == StringTable.xe())
            {
                if (color.HasValue) SupplyLayerEu.A(color.Value);
                else SupplyLayerEu.A(wzorcowe.SupplyLayerEu);
            }
            else if (layerName == StringTable.xf())
            {
                if (color.HasValue) SUES.A(color.Value);
                else SUES.A(wzorcowe.SUES);
            }
            else if (layerName == StringTable.xg())
            {
                if (color.HasValue) SUET.A(color.Value);
                else SUET.A(wzorcowe.SUET);
            }
            else if (layerName == StringTable.xh())
            {
                if (color.HasValue) SUEO.A(color.Value);
                else SUEO.A(wzorcowe.SUEO);
            }
            else if (layerName == StringTable.xi())
            {
                if (color.HasValue) SUEM.A(color.Value);
                else SUEM.A(wzorcowe.SUEM);
            }
            else if (layerName == StringTable.xj())
            {
                if (color.HasValue) SUEA.A(color.Value);
                else SUEA.A(wzorcowe.SUEA);
            }
            else if (layerName == StringTable.xk())
            {
                if (color.HasValue) SUEL.A(color.Value);
                else SUEL.A(wzorcowe.SUEL);
            }
            else if (layerName == StringTable.xl())
            {
                if (color.HasValue) SUGU.A(color.Value);
                else SUGU.A(wzorcowe.SUGU);
            }
            else if (layerName == StringTable.xm())
            {
                if (color.HasValue) SupplyLayerGw.A(color.Value);
                else SupplyLayerGw.A(wzorcowe.SupplyLayerGw);
            }
            else if (layerName == StringTable.xN())
            {
                if (color.HasValue) SUGS.A(color.Value);
                else SUGS.A(wzorcowe.SUGS);
            }
            else if (layerName == StringTable.xO())
            {
                if (color.HasValue) SUGN.A(color.Value);
                else SUGN.A(wzorcowe.SUGN);
            }
            else if (layerName == StringTable.xP())
            {
                if (color.HasValue) SupplyLayerGv.A(color.Value);
                else SupplyLayerGv.A(wzorcowe.SupplyLayerGv);
            }
            else if (layerName == StringTable.xQ())
            {
                if (color.HasValue) SUCU.A(color.Value);
                else SUCU.A(wzorcowe.SUCU);
            }
            else if (layerName == StringTable.xR())
            {
                if (color.HasValue) SupplyLayerCw.A(color.Value);
                else SupplyLayerCw.A(wzorcowe.SupplyLayerCw);
            }
            else if (layerName == StringTable.xr())
            {
                if (color.HasValue) SUTU.A(color.Value);
                else SUTU.A(wzorcowe.SUTU);
            }
            else if (layerName == StringTable.xs())
            {
                if (color.HasValue) SUTS.A(color.Value);
                else SUTS.A(wzorcowe.SUTS);
            }
            else if (layerName == StringTable.xt())
            {
                if (color.HasValue) SUTW.A(color.Value);
                else SUTW.A(wzorcowe.SUTW);
            }
            else if (layerName == StringTable.xu())
            {
                if (color.HasValue) SUTK.A(color.Value);
                else SUTK.A(wzorcowe.SUTK);
            }
            else if (layerName == StringTable.xv())
            {
                if (color.HasValue) SUSU.A(color.Value);
                else SUSU.A(wzorcowe.SUSU);
            }
            else if (layerName == StringTable.xw())
            {
                if (color.HasValue) SUNU.A(color.Value);
                else SUNU.A(wzorcowe.SUNU);
            }
            else if (layerName == StringTable.xx())
            {
                if (color.HasValue) SULL.A(color.Value);
                else SULL.A(wzorcowe.SULL);
            }
            else if (layerName == StringTable.xy())
            {
                if (color.HasValue) SULO.A(color.Value);
                else SULO.A(wzorcowe.SULO);
            }
            else if (layerName == StringTable.xz())
            {
                if (color.HasValue) SUPK.A(color.Value);
                else SUPK.A(wzorcowe.SUPK);
            }
            else if (layerName == StringTable.Ya())
            {
                if (color.HasValue) SUPW.A(color.Value);
                else SUPW.A(wzorcowe.SUPW);
            }
            else if (layerName == StringTable.Yb())
            {
                if (color.HasValue) SUPP.A(color.Value);
                else SUPP.A(wzorcowe.SUPP);
            }
            else if (layerName == StringTable.Yc())
            {
                if (color.HasValue) SUPY.A(color.Value);
                else SUPY.A(wzorcowe.SUPY);
            }
            else if (layerName == StringTable.Yd())
            {
                if (color.HasValue) SUPN.A(color.Value);
                else SUPN.A(wzorcowe.SUPN);
            }
            else if (layerName == StringTable.Ye())
            {
                if (color.HasValue) SUPB.A(color.Value);
                else SUPB.A(wzorcowe.SUPB);
            }
            else if (layerName == StringTable.vh())
            {
                // The zone layers start here. ZoneLayer and OT-prefixed members are mixed in a
                // single chain. Branch order only matters if two names could be equal, as noted at
                // the top of the chain.
                if (color.HasValue) ZoneLayerBu.A(color.Value);
                else ZoneLayerBu.A(wzorcowe.ZoneLayerBu);
            }
            else if (layerName == StringTable.vI())
            {
                if (color.HasValue) ZoneLayerBb.A(color.Value);
                else ZoneLayerBb.A(wzorcowe.ZoneLayerBb);
            }
            else if (layerName == StringTable.vJ())
            {
                if (color.HasValue) ZoneLayerBn.A(color.Value);
                else ZoneLayerBn.A(wzorcowe.ZoneLayerBn);
            }
            else if (layerName == StringTable.vj())
            {
                if (color.HasValue) ZoneLayerBp.A(color.Value);
                else ZoneLayerBp.A(wzorcowe.ZoneLayerBp);
            }
            else if (layerName == StringTable.vK())
            {
                if (color.HasValue) OTBL.A(color.Value);
                else OTBL.A(wzorcowe.OTBL);
            }
            else if (layerName == StringTable.vk())
            {
                if (color.HasValue) OTBA.A(color.Value);
                else OTBA.A(wzorcowe.OTBA);
            }
            else if (layerName == StringTable.vL())
            {
                if (color.HasValue) ZoneLayerBz.A(color.Value);
                else ZoneLayerBz.A(wzorcowe.ZoneLayerBz);
            }
            else if (layerName == StringTable.vM())
            {
                if (color.HasValue) ZoneLayerBt.A(color.Value);
                else ZoneLayerBt.A(wzorcowe.ZoneLayerBt);
            }
            else if (layerName == StringTable.vm())
            {
                if (color.HasValue) ZoneLayerBw.A(color.Value);
                else ZoneLayerBw.A(wzorcowe.ZoneLayerBw);
            }
            else if (layerName == StringTable.vN())
            {
                if (color.HasValue) ZoneLayerBi.A(color.Value);
                else ZoneLayerBi.A(wzorcowe.ZoneLayerBi);
            }
            else if (layerName == StringTable.vO())
            {
                if (color.HasValue) OTBO.A(color.Value);
                else OTBO.A(wzorcowe.OTBO);
            }
            else if (layerName == StringTable.vP())
            {
                if (color.HasValue) OTBR.A(color.Value);
                else OTBR.A(wzorcowe.OTBR);
            }
            else if (layerName == StringTable.vQ())
            {
                if (color.HasValue) ZoneLayerBd.A(color.Value);
                else ZoneLayerBd.A(wzorcowe.ZoneLayerBd);
            }
            else if (layerName == StringTable.vn())
            {
                if (color.HasValue) OTBS.A(color.Value);
                else OTBS.A(wzorcowe.OTBS);
            }
            else if (layerName == StringTable.vp())
            {
                if (color.HasValue) ZoneLayerBj.A(color.Value);
                else ZoneLayerBj.A(wzorcowe.ZoneLayerBj);
            }
            else if (layerName == StringTable.vq())
            {
                if (color.HasValue) ZoneLayerDk.A(color.Value);
                else ZoneLayerDk.A(wzorcowe.ZoneLayerDk);
            }
            else if (layerName == StringTable.vr())
            {
                if (color.HasValue) ZoneLayerDo.A(color.Value);
                else ZoneLayerDo.A(wzorcowe.ZoneLayerDo);
            }
            else if (layerName == StringTable.vs())
            {
                if (color.HasValue) ZoneLayerDc.A(color.Value);
                else ZoneLayerDc.A(wzorcowe.ZoneLayerDc);
            }
            else if (layerName == StringTable.vt())
            {
                if (color.HasValue) ZoneLayerDz.A(color.Value);
                else ZoneLayerDz.A(wzorcowe.ZoneLayerDz);
            }
            else if (layerName == StringTable.vu())
            {
                if (color.HasValue) OTDS.A(color.Value);
                else OTDS.A(wzorcowe.OTDS);
            }
            else if (layerName == StringTable.vv())
            {
                if (color.HasValue) ZoneLayerDw.A(color.Value);
                else ZoneLayerDw.A(wzorcowe.ZoneLayerDw);
            }
            else if (layerName == StringTable.vw())
            {
                if (color.HasValue) ZoneLayerDb.A(color.Value);
                else ZoneLayerDb.A(wzorcowe.ZoneLayerDb);
            }
            else if (layerName == StringTable.vx())
            {
                if (color.HasValue) ZoneLayerDa.A(color.Value);
                else ZoneLayerDa.A(wzorcowe.ZoneLayerDa);
            }
            else if (layerName == StringTable.vy())
            {
                if (color.HasValue) ZoneLayerDm.A(color.Value);
                else ZoneLayerDm.A(wzorcowe.ZoneLayerDm);
            }
            else if (layerName == StringTable.vz())
            {
                if (color.HasValue) ZoneLayerDf.A(color.Value);
                else ZoneLayerDf.A(wzorcowe.ZoneLayerDf);
            }
            else if (layerName == StringTable.Wa())
            {
                if (color.HasValue) ZoneLayerDt.A(color.Value);
                else ZoneLayerDt.A(wzorcowe.ZoneLayerDt);
            }
            else if (layerName == StringTable.Wb())
            {
                if (color.HasValue) ZoneLayerDp.A(color.Value);
                else ZoneLayerDp.A(wzorcowe.ZoneLayerDp);
            }
            else if (layerName == StringTable.Wc())
            {
                if (color.HasValue) ZoneLayerDr.A(color.Value);
                else ZoneLayerDr.A(wzorcowe.ZoneLayerDr);
            }
            else if (layerName == StringTable.Wd())
            {
                if (color.HasValue) ZoneLayerDn.A(color.Value);
                else ZoneLayerDn.A(wzorcowe.ZoneLayerDn);
            }
            else if (layerName == StringTable.We())
            {
                if (color.HasValue) ZoneLayerDd.A(color.Value);
                else ZoneLayerDd.A(wzorcowe.ZoneLayerDd);
            }
            else if (layerName == StringTable.WF())
            {
                if (color.HasValue) ZoneLayerDi.A(color.Value);
                else ZoneLayerDi.A(wzorcowe.ZoneLayerDi);
            }
            else if (layerName == StringTable.Wg())
            {
                if (color.HasValue) OTOO.A(color.Value);
                else OTOO.A(wzorcowe.OTOO);
            }
            else if (layerName == StringTable.Wh())
            {
                if (color.HasValue) OTOB.A(color.Value);
                else OTOB.A(wzorcowe.OTOB);
            }
            else if (layerName == StringTable.Wi())
            {
                if (color.HasValue) OTOF.A(color.Value);
                else OTOF.A(wzorcowe.OTOF);
            }
            else if (layerName == StringTable.Wj())
            {
                if (color.HasValue) ZoneLayerKj.A(color.Value);
                else ZoneLayerKj.A(wzorcowe.ZoneLayerKj);
            }
            else if (layerName == StringTable.Wk())
            {
                if (color.HasValue) ZoneLayerKk.A(color.Value);
                else ZoneLayerKk.A(wzorcowe.ZoneLayerKk);
            }
            else if (layerName == StringTable.Wl())
            {
                if (color.HasValue) ZoneLayerKc.A(color.Value);
                else ZoneLayerKc.A(wzorcowe.ZoneLayerKc);
            }
            else if (layerName == StringTable.Wm())
            {
                if (color.HasValue) ZoneLayerKg.A(color.Value);
                else ZoneLayerKg.A(wzorcowe.ZoneLayerKg);
            }
            else if (layerName == StringTable.Wn())
            {
                if (color.HasValue) ZoneLayerKu.A(color.Value);
                else ZoneLayerKu.A(wzorcowe.ZoneLayerKu);
            }
            else if (layerName == StringTable.Wo())
            {
                if (color.HasValue) ZoneLayerKr.A(color.Value);
                else ZoneLayerKr.A(wzorcowe.ZoneLayerKr);
            }
            else if (layerName == StringTable.Wp())
            {
                if (color.HasValue) ZoneLayerKs.A(color.Value);
                else ZoneLayerKs.A(wzorcowe.ZoneLayerKs);
            }
            else if (layerName == StringTable.Wq())
            {
                if (color.HasValue) ZoneLayerKm.A(color.Value);
                else ZoneLayerKm.A(wzorcowe.ZoneLayerKm);
            }
            else if (layerName == StringTable.Wr())
            {
                if (color.HasValue) ZoneLayerKz.A(color.Value);
                else ZoneLayerKz.A(wzorcowe.ZoneLayerKz);
            }
            else if (layerName == StringTable.Ws())
            {
                if (color.HasValue) ZoneLayerKw.A(color.Value);
                else ZoneLayerKw.A(wzorcowe.ZoneLayerKw);
            }
            else if (layerName == StringTable.Wt())
            {
                if (color.HasValue) OTKE.A(color.Value);
                else OTKE.A(wzorcowe.OTKE);
            }
            else if (layerName == StringTable.Wu())
            {
                if (color.HasValue) ZoneLayerKb.A(color.Value);
                else ZoneLayerKb.A(wzorcowe.ZoneLayerKb);
            }
            else if (layerName == StringTable.Wv())
            {
                if (color.HasValue) ZoneLayerKy.A(color.Value);
                else ZoneLayerKy.A(wzorcowe.ZoneLayerKy);
            }
            else if (layerName == StringTable.Ww())
            {
                if (color.HasValue) ZoneLayerKt.A(color.Value);
                else ZoneLayerKt.A(wzorcowe.ZoneLayerKt);
            }
            else if (layerName == StringTable.Wx())
            {
                if (color.HasValue) ZoneLayerKn.A(color.Value);
                else ZoneLayerKn.A(wzorcowe.ZoneLayerKn);
            }
            else if (layerName == StringTable.Wy())
            {
                if (color.HasValue) ZoneLayerKa.A(color.Value);
                else ZoneLayerKa.A(wzorcowe.ZoneLayerKa);
            }
            else if (layerName == StringTable.WZ())
            {
                if (color.HasValue) ZoneLayerKl.A(color.Value);
                else ZoneLayerKl.A(wzorcowe.ZoneLayerKl);
            }
            else if (layerName == StringTable.wA())
            {
                if (color.HasValue) ZoneLayerKi.A(color.Value);
                else ZoneLayerKi.A(wzorcowe.ZoneLayerKi);
            }
            else if (layerName == StringTable.wB())
            {
                // Adding a layer means adding one more else-if with both the set and the restore
                // case. The restore case must name the same member on wzorcowe, or resetting to
                // default would copy another layer's style.
                if (color.HasValue) ZoneLayerZz.A(color.Value);
                else ZoneLayerZz.A(wzorcowe.ZoneLayerZz);
            }
            else if (layerName == StringTable.wC())
            {
                if (color.HasValue) ZoneLayerZk.A(color.Value);
                else ZoneLayerZk.A(wzorcowe.ZoneLayerZk);
            }
            else if (layerName == StringTable.wD())
            {
                if (color.HasValue) ZoneLayerZc.A(color.Value);
                else ZoneLayerZc.A(wzorcowe.ZoneLayerZc);
            }
            else if (layerName == StringTable.wE())
            {
                if (color.HasValue) ZoneLayerZt.A(color.Value);
                else ZoneLayerZt.A(wzorcowe.ZoneLayerZt);
            }
            else if (layerName == StringTable.wF())
            {
                if (color.HasValue) ZoneLayerZl.A(color.Value);
                else ZoneLayerZl.A(wzorcowe.ZoneLayerZl);
            }
            else if (layerName == StringTable.wG())
            {
                if (color.HasValue) ZoneLayerZg.A(color.Value);
                else ZoneLayerZg.A(wzorcowe.ZoneLayerZg);
            }
            else if (layerName == StringTable.wH())
            {
                if (color.HasValue) ZoneLayerZi.A(color.Value);
                else ZoneLayerZi.A(wzorcowe.ZoneLayerZi);
            }
            else if (layerName == StringTable.wI())
            {
                if (color.HasValue) ZoneLayerSb.A(color.Value);
                else ZoneLayerSb.A(wzorcowe.ZoneLayerSb);
            }
            else if (layerName == StringTable.wJ())
            {
                if (color.HasValue) OTSP.A(color.Value);
                else OTSP.A(wzorcowe.OTSP);
            }
            else if (layerName == StringTable.wK())
            {
                if (color.HasValue) ZoneLayerSz.A(color.Value);
                else ZoneLayerSz.A(wzorcowe.ZoneLayerSz);
            }
            else if (layerName == StringTable.wL())
            {
                if (color.HasValue) OTSW.A(color.Value);
                else OTSW.A(wzorcowe.OTSW);
            }
            else if (layerName == StringTable.wM())
            {
                if (color.HasValue) OTSI.A(color.Value);
                else OTSI.A(wzorcowe.OTSI);
            }
            else if (layerName == StringTable.wN())
            {
                if (color.HasValue) ZoneLayerWp.A(color.Value);
                else ZoneLayerWp.A(wzorcowe.ZoneLayerWp);
            }
            else if (layerName == StringTable.wO())
            {
                if (color.HasValue) OTWS.A(color.Value);
                else OTWS.A(wzorcowe.OTWS);
            }
            else if (layerName == StringTable.wP())
            {
                if (color.HasValue) ZoneLayerWw.A(color.Value);
                else ZoneLayerWw.A(wzorcowe.ZoneLayerWw);
            }
            else if (layerName == StringTable.wQ())
            {
                if (color.HasValue) ZoneLayerWm.A(color.Value);
                else ZoneLayerWm.A(wzorcowe.ZoneLayerWm);
            }
            else if (layerName == StringTable.wR())
            {
                if (color.HasValue) ZoneLayerWj.A(color.Value);
                else ZoneLayerWj.A(wzorcowe.ZoneLayerWj);
            }
            else if (layerName == StringTable.wS())
            {
                if (color.HasValue) ZoneLayerWl.A(color.Value);
                else ZoneLayerWl.A(wzorcowe.ZoneLayerWl);
            }
            else if (layerName == StringTable.wT())
            {
                if (color.HasValue) ZoneLayerWg.A(color.Value);
                else ZoneLayerWg.A(wzorcowe.ZoneLayerWg);
            }
            else if (layerName == StringTable.wU())
            {
                if (color.HasValue) ZoneLayerWz.A(color.Value);
                else ZoneLayerWz.A(wzorcowe.ZoneLayerWz);
            }
            else if (layerName == StringTable.wV())
            {
                if (color.HasValue) ZoneLayerWt.A(color.Value);
                else ZoneLayerWt.A(wzorcowe.ZoneLayerWt);
            }
            else if (layerName == StringTable.wW())
            {
                if (color.HasValue) ZoneLayerWo.A(color.Value);
                else ZoneLayerWo.A(wzorcowe.ZoneLayerWo);
            }
            else if (layerName == StringTable.wX())
            {
                if (color.HasValue) ZoneLayerWi.A(color.Value);
                else ZoneLayerWi.A(wzorcowe.ZoneLayerWi);
            }
            else if (layerName == StringTable.wY())
            {
                if (color.HasValue) OTRU.A(color.Value);
                else OTRU.A(wzorcowe.OTRU);
            }
            else if (layerName == StringTable.wZ())
            {
                if (color.HasValue) OTRK.A(color.Value);
                else OTRK.A(wzorcowe.OTRK);
            }
            else if (layerName == StringTable.XA())
            {
                if (color.HasValue) OTRS.A(color.Value);
                else OTRS.A(wzorcowe.OTRS);
            }
            else if (layerName == StringTable.XB())
            {
                // This is the final branch. There is no trailing else, so an unrecognised name
                // leaves every layer as it was and raises no error.
                if (color.HasValue) OTRN.A(color.Value);
                else OTRN.A(wzorcowe.OTRN);
            }
        }
    }
}
