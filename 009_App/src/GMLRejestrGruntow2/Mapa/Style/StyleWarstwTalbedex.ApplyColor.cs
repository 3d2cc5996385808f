/*
 * Maps a layer name to one colour-bearing member of StyleWarstwTalbedex, then either recolours
 * that member or copies its colours back from a default instance. The names come from StringTable
 * methods, tested in one fixed else-if chain, and each branch pairs one name with one member. The
 * members come in runs by prefix: EG and PlotLayer, then RoadLayer, then SupplyLayer and SU, then
 * ZoneLayer and OT. A restore with a null colour affects only the named layer, and the default
 * instance is built on the first call that needs it.
 */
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
                // to the layer style's ApplyColor. Without one, the same layer's style from the
                // reference instance is passed to CopyColorsFrom, so that layer takes on the reference default.
                // Only the layer named in that branch is touched, and every other layer keeps its
                // current colour.
                if (color.HasValue) PlotLayerJe.ApplyColor(color.Value);
                else PlotLayerJe.CopyColorsFrom(wzorcowe.PlotLayerJe);
            }
            else if (layerName == StringTable.Vj())
            {
                // The same two cases apply here: an explicit colour, or a restore from the
                // same-named member of wzorcowe. Each branch reads its default from the member
                // with the same name, so a renamed field must be changed on both sides of the
                // else.
                if (color.HasValue) PlotLayerOe.ApplyColor(color.Value);
                else PlotLayerOe.CopyColorsFrom(wzorcowe.PlotLayerOe);
            }
            else if (layerName == StringTable.Vk())
            {
                // The EG-prefixed members share this dispatch with the PlotLayer members. When a
                // restore runs, each one is paired with its own counterpart on the reference
                // instance.
                if (color.HasValue) EGDE.ApplyColor(color.Value);
                else EGDE.CopyColorsFrom(wzorcowe.EGDE);
            }
            else if (layerName == StringTable.VM())
            {
                // StringTable.VM and StringTable.VN are tested next to each other and lead to
                // PlotLayerPgs and PlotLayerPgn, whose names differ in one letter. Swapping either
                // side of the pair would recolour the wrong layer without any error.
                if (color.HasValue) PlotLayerPgs.ApplyColor(color.Value);
                else PlotLayerPgs.CopyColorsFrom(wzorcowe.PlotLayerPgs);
            }
            else if (layerName == StringTable.VN())
            {
                // Color.Value is read only under HasValue, so a null colour never reaches the
                // Value getter. Color.Empty, by contrast, counts as a value, so it goes to
                // ApplyColor and does not restore PlotLayerPgn.
                if (color.HasValue) PlotLayerPgn.ApplyColor(color.Value);
                else PlotLayerPgn.CopyColorsFrom(wzorcowe.PlotLayerPgn);
            }
            else if (layerName == StringTable.VQ())
            {
                // Worked case: ApplyColor(StringTable.VQ(), Color.Red) passes Color.Red to
                // PlotLayerBu.ApplyColor. A later ApplyColor(StringTable.VQ(), null) hands
                // wzorcowe.PlotLayerBu to PlotLayerBu.CopyColorsFrom, and neither call touches any
                // other member.
                if (color.HasValue) PlotLayerBu.ApplyColor(color.Value);
                else PlotLayerBu.CopyColorsFrom(wzorcowe.PlotLayerBu);
            }
            else if (layerName == StringTable.VR())
            {
                // PlotLayerBn is a different member from ZoneLayerBn further down. It is reached
                // by StringTable.VR here and the other by StringTable.vJ there, so the shared
                // suffix does not link the two.
                if (color.HasValue) PlotLayerBn.ApplyColor(color.Value);
                else PlotLayerBn.CopyColorsFrom(wzorcowe.PlotLayerBn);
            }
            else if (layerName == StringTable.VS())
            {
                // PlotLayerBp and ZoneLayerBp are likewise separate, so a colour set through
                // StringTable.VS leaves the zone member with the same suffix unchanged.
                if (color.HasValue) PlotLayerBp.ApplyColor(color.Value);
                else PlotLayerBp.CopyColorsFrom(wzorcowe.PlotLayerBp);
            }
            else if (layerName == StringTable.VT())
            {
                // EGBL sits among the PlotLayer members. Its place in the chain only decides how
                // many earlier tests run before its name is compared, one StringTable call per
                // earlier branch.
                if (color.HasValue) EGBL.ApplyColor(color.Value);
                else EGBL.CopyColorsFrom(wzorcowe.EGBL);
            }
            else if (layerName == StringTable.VU())
            {
                // Color is a struct, so PlotLayerBa receives a copy of the caller's value, and
                // later changes to the caller's variable do not reach the layer.
                if (color.HasValue) PlotLayerBa.ApplyColor(color.Value);
                else PlotLayerBa.CopyColorsFrom(wzorcowe.PlotLayerBa);
            }
            else if (layerName == StringTable.VV())
            {
                // PlotLayerBz and ZoneLayerBz again share a suffix, but they are matched by two
                // different methods, StringTable.VV and StringTable.vL.
                if (color.HasValue) PlotLayerBz.ApplyColor(color.Value);
                else PlotLayerBz.CopyColorsFrom(wzorcowe.PlotLayerBz);
            }
            else if (layerName == StringTable.VW())
            {
                // A restore reads wzorcowe.PlotLayerBy and not a value saved before an earlier
                // ApplyColor, so the default comes back even after several colour changes in a
                // row.
                if (color.HasValue) PlotLayerBy.ApplyColor(color.Value);
                else PlotLayerBy.CopyColorsFrom(wzorcowe.PlotLayerBy);
            }
            else if (layerName == StringTable.VX())
            {
                // PlotLayerBt pairs with StringTable.VX, while ZoneLayerBt below pairs with
                // StringTable.vM. Each suffix therefore needs its own branch in each run.
                if (color.HasValue) PlotLayerBt.ApplyColor(color.Value);
                else PlotLayerBt.CopyColorsFrom(wzorcowe.PlotLayerBt);
            }
            else if (layerName == StringTable.VY())
            {
                // Repeating a restore on PlotLayerBw copies from the same reference member again.
                // While nothing changes wzorcowe.PlotLayerBw, the second restore gives the same
                // colours as the first.
                if (color.HasValue) PlotLayerBw.ApplyColor(color.Value);
                else PlotLayerBw.CopyColorsFrom(wzorcowe.PlotLayerBw);
            }
            else if (layerName == StringTable.VZ())
            {
                // The chain tests StringTable.VZ here and StringTable.vN for ZoneLayerBi further
                // down. Renaming either StringTable method means changing the test that calls it.
                if (color.HasValue) PlotLayerBi.ApplyColor(color.Value);
                else PlotLayerBi.CopyColorsFrom(wzorcowe.PlotLayerBi);
            }
            else if (layerName == StringTable.vB())
            {
                // From here the plot tests switch to StringTable methods whose names start in
                // lower case, such as vB and vC. C# names are case-sensitive, so these are methods
                // apart from the upper-case ones above.
                if (color.HasValue) PlotLayerBo.ApplyColor(color.Value);
                else PlotLayerBo.CopyColorsFrom(wzorcowe.PlotLayerBo);
            }
            else if (layerName == StringTable.vC())
            {
                // PlotLayerBr shares its last two letters with OTBR, which is reached by
                // StringTable.vP in the zone run. The prefixes differ, so the two are separate
                // members.
                if (color.HasValue) PlotLayerBr.ApplyColor(color.Value);
                else PlotLayerBr.CopyColorsFrom(wzorcowe.PlotLayerBr);
            }
            else if (layerName == StringTable.vE())
            {
                // The chain tests vE before vA and vD, so the branches are not in alphabetical
                // order of method name. While every name is distinct, the order affects only how
                // many tests run, not which member is changed.
                if (color.HasValue) PlotLayerBd.ApplyColor(color.Value);
                else PlotLayerBd.CopyColorsFrom(wzorcowe.PlotLayerBd);
            }
            else if (layerName == StringTable.vA())
            {
                // EGBS, matched by StringTable.vA, shares its ending with OTBS, which
                // StringTable.vn reaches in the zone run. A restore here copies only
                // wzorcowe.EGBS.
                if (color.HasValue) EGBS.ApplyColor(color.Value);
                else EGBS.CopyColorsFrom(wzorcowe.EGBS);
            }
            else if (layerName == StringTable.vD())
            {
                // PlotLayerBj and ZoneLayerBj, the latter reached by StringTable.vp, are distinct
                // members despite the same suffix.
                if (color.HasValue) PlotLayerBj.ApplyColor(color.Value);
                else PlotLayerBj.CopyColorsFrom(wzorcowe.PlotLayerBj);
            }
            else if (layerName == StringTable.VO())
            {
                // StringTable.VO and VP bring the chain back to upper-case methods after the run
                // of vA to vE, still within the block that ends with EGAN.
                if (color.HasValue) EGUG.ApplyColor(color.Value);
                else EGUG.CopyColorsFrom(wzorcowe.EGUG);
            }
            else if (layerName == StringTable.VP())
            {
                // PlotLayerKk is matched by StringTable.VP and ZoneLayerKk below by
                // StringTable.Wk, so a colour for one leaves the other as it is.
                if (color.HasValue) PlotLayerKk.ApplyColor(color.Value);
                else PlotLayerKk.CopyColorsFrom(wzorcowe.PlotLayerKk);
            }
            else if (layerName == StringTable.vF())
            {
                // EGAN closes the run of EG and PlotLayer members, and the next test moves on to
                // the RoadLayer members.
                if (color.HasValue) EGAN.ApplyColor(color.Value);
                else EGAN.CopyColorsFrom(wzorcowe.EGAN);
            }
            else if (layerName == StringTable.YH())
            {
                // The road layers start here. The dispatch rule is unchanged: one name maps to one
                // member, and the restore source is the matching member of wzorcowe.
                if (color.HasValue) RoadLayerNd.ApplyColor(color.Value);
                else RoadLayerNd.CopyColorsFrom(wzorcowe.RoadLayerNd);
            }
            else if (layerName == StringTable.YI())
            {
                // StringTable.YI, used here, and StringTable.Yi, used in the next branch, differ
                // only in the case of the second letter. They are two separate methods, matched to
                // RoadLayerNb and RoadLayerNl in turn.
                if (color.HasValue) RoadLayerNb.ApplyColor(color.Value);
                else RoadLayerNb.CopyColorsFrom(wzorcowe.RoadLayerNb);
            }
            else if (layerName == StringTable.Yi())
            {
                // RoadLayerNl is the last road member. The supply tests that follow start with
                // StringTable.Yf and then jump to the X-named methods.
                if (color.HasValue) RoadLayerNl.ApplyColor(color.Value);
                else RoadLayerNl.CopyColorsFrom(wzorcowe.RoadLayerNl);
            }
            else if (layerName == StringTable.Yf())
            {
                // The supply network layers start here. Both the SupplyLayer and the SU-prefixed
                // members are handled in the same way, each one restored from its own namesake on
                // the reference instance.
                if (color.HasValue) SupplyLayerRz.ApplyColor(color.Value);
                else SupplyLayerRz.CopyColorsFrom(wzorcowe.SupplyLayerRz);
            }
            else if (layerName == StringTable.Xd())
            {
                // SupplyLayerWp is not ZoneLayerWp, which is reached later through StringTable.wN.
                // Both carry the Wp suffix, but they sit in different runs.
                if (color.HasValue) SupplyLayerWp.ApplyColor(color.Value);
                else SupplyLayerWp.CopyColorsFrom(wzorcowe.SupplyLayerWp);
            }
            else if (layerName == StringTable.Xe())
            {
                // For example, a call with StringTable.Xe() and no colour fails every test above,
                // one StringTable call each, and then copies wzorcowe.SupplyLayerKp into
                // SupplyLayerKp.
                if (color.HasValue) SupplyLayerKp.ApplyColor(color.Value);
                else SupplyLayerKp.CopyColorsFrom(wzorcowe.SupplyLayerKp);
            }
            else if (layerName == StringTable.Xm())
            {
                // StringTable.Xm and Xn are tested before Xf, so SUTP and SUTPB are checked ahead
                // of the SUEP members even though their method names sort later.
                if (color.HasValue) SUTP.ApplyColor(color.Value);
                else SUTP.CopyColorsFrom(wzorcowe.SUTP);
            }
            else if (layerName == StringTable.Xn())
            {
                // SUTPB is a member separate from SUTP, so a colour given for StringTable.Xn
                // leaves SUTP unchanged.
                if (color.HasValue) SUTPB.ApplyColor(color.Value);
                else SUTPB.CopyColorsFrom(wzorcowe.SUTPB);
            }
            else if (layerName == StringTable.Xf())
            {
                // SUEP and the members SUEPB to SUEPE after it are matched one by one by
                // StringTable.Xf to Xj, and each restore copies only its own member from wzorcowe.
                if (color.HasValue) SUEP.ApplyColor(color.Value);
                else SUEP.CopyColorsFrom(wzorcowe.SUEP);
            }
            else if (layerName == StringTable.Xg())
            {
                // Restoring SUEPB does not restore SUEP or its other siblings, so resetting the
                // whole run takes one call per name.
                if (color.HasValue) SUEPB.ApplyColor(color.Value);
                else SUEPB.CopyColorsFrom(wzorcowe.SUEPB);
            }
            else if (layerName == StringTable.Xh())
            {
                // SUEPC comes through StringTable.Xh, and its restore source is wzorcowe.SUEPC,
                // never a sibling such as wzorcowe.SUEPB.
                if (color.HasValue) SUEPC.ApplyColor(color.Value);
                else SUEPC.CopyColorsFrom(wzorcowe.SUEPC);
            }
            else if (layerName == StringTable.Xi())
            {
                // The colour given to SUEPD is the caller's Color as passed in, and nothing in the
                // branch scales or converts it.
                if (color.HasValue) SUEPD.ApplyColor(color.Value);
                else SUEPD.CopyColorsFrom(wzorcowe.SUEPD);
            }
            else if (layerName == StringTable.Xj())
            {
                // SUEPE ends the SUEP run. StringTable.Xk and Xl, tested next, lead back to
                // SupplyLayer members.
                if (color.HasValue) SUEPE.ApplyColor(color.Value);
                else SUEPE.CopyColorsFrom(wzorcowe.SUEPE);
            }
            else if (layerName == StringTable.Xk())
            {
                // SupplyLayerGp and SupplyLayerCp are tested between the SUEP run and SUSP, in
                // branch order Xk then Xl.
                if (color.HasValue) SupplyLayerGp.ApplyColor(color.Value);
                else SupplyLayerGp.CopyColorsFrom(wzorcowe.SupplyLayerGp);
            }
            else if (layerName == StringTable.Xl())
            {
                // SupplyLayerCp is matched by StringTable.Xl. That is a method apart from the
                // lower-case xl, which matches SUGU further down.
                if (color.HasValue) SupplyLayerCp.ApplyColor(color.Value);
                else SupplyLayerCp.CopyColorsFrom(wzorcowe.SupplyLayerCp);
            }
            else if (layerName == StringTable.Xo())
            {
                // SUSP and SUNP are tested here through Xo and Xp, while SUSU and SUNU come much
                // later through xv and xw. Each of the four is restored from its own namesake.
                if (color.HasValue) SUSP.ApplyColor(color.Value);
                else SUSP.CopyColorsFrom(wzorcowe.SUSP);
            }
            else if (layerName == StringTable.Xp())
            {
                if (color.HasValue) SUNP.ApplyColor(color.Value);
                else SUNP.CopyColorsFrom(wzorcowe.SUNP);
            }
            else if (layerName == StringTable.Xq())
            {
                // Xq to Xu lead to the SupplyLayerW members in a row. The branch for
                // StringTable.XV, with an upper-case V, comes between Xu and Xv.
                if (color.HasValue) SupplyLayerWu.ApplyColor(color.Value);
                else SupplyLayerWu.CopyColorsFrom(wzorcowe.SupplyLayerWu);
            }
            else if (layerName == StringTable.Xr())
            {
                // SupplyLayerWw differs from ZoneLayerWw, which StringTable.wP reaches later.
                if (color.HasValue) SupplyLayerWw.ApplyColor(color.Value);
                else SupplyLayerWw.CopyColorsFrom(wzorcowe.SupplyLayerWw);
            }
            else if (layerName == StringTable.Xs())
            {
                if (color.HasValue) SupplyLayerWr.ApplyColor(color.Value);
                else SupplyLayerWr.CopyColorsFrom(wzorcowe.SupplyLayerWr);
            }
            else if (layerName == StringTable.Xt())
            {
                if (color.HasValue) SupplyLayerWh.ApplyColor(color.Value);
                else SupplyLayerWh.CopyColorsFrom(wzorcowe.SupplyLayerWh);
            }
            else if (layerName == StringTable.Xu())
            {
                if (color.HasValue) SupplyLayerWd.ApplyColor(color.Value);
                else SupplyLayerWd.CopyColorsFrom(wzorcowe.SupplyLayerWd);
            }
            else if (layerName == StringTable.XV())
            {
                // StringTable.XV here and StringTable.Xv in the next branch are two methods that
                // differ only in the case of the V. Mixing them up would send the colour to SUWS
                // instead of SupplyLayerWg, or the other way round.
                if (color.HasValue) SUWS.ApplyColor(color.Value);
                else SUWS.CopyColorsFrom(wzorcowe.SUWS);
            }
            else if (layerName == StringTable.Xv())
            {
                if (color.HasValue) SupplyLayerWg.ApplyColor(color.Value);
                else SupplyLayerWg.CopyColorsFrom(wzorcowe.SupplyLayerWg);
            }
            else if (layerName == StringTable.XW())
            {
                // SupplyLayerKu and ZoneLayerKu, reached through StringTable.XW and Wn, are
                // separate members with the same suffix.
                if (color.HasValue) SupplyLayerKu.ApplyColor(color.Value);
                else SupplyLayerKu.CopyColorsFrom(wzorcowe.SupplyLayerKu);
            }
            else if (layerName == StringTable.XX())
            {
                // StringTable.XX here and Xx in the next branch again differ only in case, and
                // they lead to SupplyLayerKw and SUKS.
                if (color.HasValue) SupplyLayerKw.ApplyColor(color.Value);
                else SupplyLayerKw.CopyColorsFrom(wzorcowe.SupplyLayerKw);
            }
            else if (layerName == StringTable.Xx())
            {
                if (color.HasValue) SUKS.ApplyColor(color.Value);
                else SUKS.CopyColorsFrom(wzorcowe.SUKS);
            }
            else if (layerName == StringTable.Xy())
            {
                if (color.HasValue) SUKK.ApplyColor(color.Value);
                else SUKK.CopyColorsFrom(wzorcowe.SUKK);
            }
            else if (layerName == StringTable.Xz())
            {
                if (color.HasValue) SUKL.ApplyColor(color.Value);
                else SUKL.CopyColorsFrom(wzorcowe.SUKL);
            }
            else if (layerName == StringTable.xa())
            {
                // From xa onward the supply tests use methods whose names start in lower case.
                // SupplyLayerKm here is not ZoneLayerKm, which StringTable.Wq matches.
                if (color.HasValue) SupplyLayerKm.ApplyColor(color.Value);
                else SupplyLayerKm.CopyColorsFrom(wzorcowe.SupplyLayerKm);
            }
            else if (layerName == StringTable.xb())
            {
                if (color.HasValue) SUKD.ApplyColor(color.Value);
                else SUKD.CopyColorsFrom(wzorcowe.SUKD);
            }
            else if (layerName == StringTable.xc())
            {
                // SUKD, SUKE and SUKN, reached through xb to xd, are restored one by one, and no
                // branch covers several of them at once.
                if (color.HasValue) SUKE.ApplyColor(color.Value);
                else SUKE.CopyColorsFrom(wzorcowe.SUKE);
            }
            else if (layerName == StringTable.xd())
            {
                if (color.HasValue) SUKN.ApplyColor(color.Value);
                else SUKN.CopyColorsFrom(wzorcowe.SUKN);
            }
            else if (layerName == StringTable.xe())
            {
                // SupplyLayerEu leads the E run of SU members that goes on through SUEL, and each
                // keeps its own name in both the set call and the restore call.
                if (color.HasValue) SupplyLayerEu.ApplyColor(color.Value);
                else SupplyLayerEu.CopyColorsFrom(wzorcowe.SupplyLayerEu);
            }
            else if (layerName == StringTable.xf())
            {
                if (color.HasValue) SUES.ApplyColor(color.Value);
                else SUES.CopyColorsFrom(wzorcowe.SUES);
            }
            else if (layerName == StringTable.xg())
            {
                if (color.HasValue) SUET.ApplyColor(color.Value);
                else SUET.CopyColorsFrom(wzorcowe.SUET);
            }
            else if (layerName == StringTable.xh())
            {
                // SUEO is matched by StringTable.xh, not by the upper-case Xh that matched SUEPC
                // above.
                if (color.HasValue) SUEO.ApplyColor(color.Value);
                else SUEO.CopyColorsFrom(wzorcowe.SUEO);
            }
            else if (layerName == StringTable.xi())
            {
                if (color.HasValue) SUEM.ApplyColor(color.Value);
                else SUEM.CopyColorsFrom(wzorcowe.SUEM);
            }
            else if (layerName == StringTable.xj())
            {
                // SUEA comes through xj. The xj and Xj methods are separate, and Xj leads to
                // SUEPE.
                if (color.HasValue) SUEA.ApplyColor(color.Value);
                else SUEA.CopyColorsFrom(wzorcowe.SUEA);
            }
            else if (layerName == StringTable.xk())
            {
                if (color.HasValue) SUEL.ApplyColor(color.Value);
                else SUEL.CopyColorsFrom(wzorcowe.SUEL);
            }
            else if (layerName == StringTable.xl())
            {
                // SUGU starts the G run, which mixes SU and SupplyLayer members in branch order:
                // SUGU, SupplyLayerGw, SUGS, SUGN, SupplyLayerGv.
                if (color.HasValue) SUGU.ApplyColor(color.Value);
                else SUGU.CopyColorsFrom(wzorcowe.SUGU);
            }
            else if (layerName == StringTable.xm())
            {
                if (color.HasValue) SupplyLayerGw.ApplyColor(color.Value);
                else SupplyLayerGw.CopyColorsFrom(wzorcowe.SupplyLayerGw);
            }
            else if (layerName == StringTable.xN())
            {
                // The test uses StringTable.xN, with an upper-case N, and is followed by xO, xP,
                // xQ and xR. Only after those come xr, xs and the later lower-case methods.
                if (color.HasValue) SUGS.ApplyColor(color.Value);
                else SUGS.CopyColorsFrom(wzorcowe.SUGS);
            }
            else if (layerName == StringTable.xO())
            {
                if (color.HasValue) SUGN.ApplyColor(color.Value);
                else SUGN.CopyColorsFrom(wzorcowe.SUGN);
            }
            else if (layerName == StringTable.xP())
            {
                if (color.HasValue) SupplyLayerGv.ApplyColor(color.Value);
                else SupplyLayerGv.CopyColorsFrom(wzorcowe.SupplyLayerGv);
            }
            else if (layerName == StringTable.xQ())
            {
                if (color.HasValue) SUCU.ApplyColor(color.Value);
                else SUCU.CopyColorsFrom(wzorcowe.SUCU);
            }
            else if (layerName == StringTable.xR())
            {
                // SupplyLayerCw is matched by xR, while the next branch calls xr, a different
                // method, for SUTU.
                if (color.HasValue) SupplyLayerCw.ApplyColor(color.Value);
                else SupplyLayerCw.CopyColorsFrom(wzorcowe.SupplyLayerCw);
            }
            else if (layerName == StringTable.xr())
            {
                if (color.HasValue) SUTU.ApplyColor(color.Value);
                else SUTU.CopyColorsFrom(wzorcowe.SUTU);
            }
            else if (layerName == StringTable.xs())
            {
                if (color.HasValue) SUTS.ApplyColor(color.Value);
                else SUTS.CopyColorsFrom(wzorcowe.SUTS);
            }
            else if (layerName == StringTable.xt())
            {
                // SUTU, SUTS, SUTW and SUTK are separate from SUTP and SUTPB, which Xm and Xn
                // matched much earlier.
                if (color.HasValue) SUTW.ApplyColor(color.Value);
                else SUTW.CopyColorsFrom(wzorcowe.SUTW);
            }
            else if (layerName == StringTable.xu())
            {
                if (color.HasValue) SUTK.ApplyColor(color.Value);
                else SUTK.CopyColorsFrom(wzorcowe.SUTK);
            }
            else if (layerName == StringTable.xv())
            {
                if (color.HasValue) SUSU.ApplyColor(color.Value);
                else SUSU.CopyColorsFrom(wzorcowe.SUSU);
            }
            else if (layerName == StringTable.xw())
            {
                if (color.HasValue) SUNU.ApplyColor(color.Value);
                else SUNU.CopyColorsFrom(wzorcowe.SUNU);
            }
            else if (layerName == StringTable.xx())
            {
                // SULL and SULO come through xx and xy. The xx method is apart from the upper-case
                // XX that matched SupplyLayerKw.
                if (color.HasValue) SULL.ApplyColor(color.Value);
                else SULL.CopyColorsFrom(wzorcowe.SULL);
            }
            else if (layerName == StringTable.xy())
            {
                if (color.HasValue) SULO.ApplyColor(color.Value);
                else SULO.CopyColorsFrom(wzorcowe.SULO);
            }
            else if (layerName == StringTable.xz())
            {
                // SUPK starts the SUP run, which goes on through Ya to Ye and so moves from
                // x-named to Y-named methods midway.
                if (color.HasValue) SUPK.ApplyColor(color.Value);
                else SUPK.CopyColorsFrom(wzorcowe.SUPK);
            }
            else if (layerName == StringTable.Ya())
            {
                if (color.HasValue) SUPW.ApplyColor(color.Value);
                else SUPW.CopyColorsFrom(wzorcowe.SUPW);
            }
            else if (layerName == StringTable.Yb())
            {
                if (color.HasValue) SUPP.ApplyColor(color.Value);
                else SUPP.CopyColorsFrom(wzorcowe.SUPP);
            }
            else if (layerName == StringTable.Yc())
            {
                if (color.HasValue) SUPY.ApplyColor(color.Value);
                else SUPY.CopyColorsFrom(wzorcowe.SUPY);
            }
            else if (layerName == StringTable.Yd())
            {
                if (color.HasValue) SUPN.ApplyColor(color.Value);
                else SUPN.CopyColorsFrom(wzorcowe.SUPN);
            }
            else if (layerName == StringTable.Ye())
            {
                // SUPB ends the supply members. The zone tests that follow use v-named and w-named
                // methods, with StringTable.vh first.
                if (color.HasValue) SUPB.ApplyColor(color.Value);
                else SUPB.CopyColorsFrom(wzorcowe.SUPB);
            }
            else if (layerName == StringTable.vh())
            {
                // The zone layers start here. ZoneLayer and OT-prefixed members are mixed in a
                // single chain. Branch order only matters if two names could be equal, as noted at
                // the top of the chain.
                if (color.HasValue) ZoneLayerBu.ApplyColor(color.Value);
                else ZoneLayerBu.CopyColorsFrom(wzorcowe.ZoneLayerBu);
            }
            else if (layerName == StringTable.vI())
            {
                // ZoneLayerBb comes through vI, and the zone run then goes on with vJ, vj, vK and
                // vk in that order.
                if (color.HasValue) ZoneLayerBb.ApplyColor(color.Value);
                else ZoneLayerBb.CopyColorsFrom(wzorcowe.ZoneLayerBb);
            }
            else if (layerName == StringTable.vJ())
            {
                if (color.HasValue) ZoneLayerBn.ApplyColor(color.Value);
                else ZoneLayerBn.CopyColorsFrom(wzorcowe.ZoneLayerBn);
            }
            else if (layerName == StringTable.vj())
            {
                // vJ and vj, vK and vk, vM and vm, vN and vn are pairs of methods that differ only
                // in case, and each pair matches two different members. For example, vJ goes to
                // ZoneLayerBn but vj goes to ZoneLayerBp.
                if (color.HasValue) ZoneLayerBp.ApplyColor(color.Value);
                else ZoneLayerBp.CopyColorsFrom(wzorcowe.ZoneLayerBp);
            }
            else if (layerName == StringTable.vK())
            {
                // OTBL and EGBL both end in BL but are separate members, matched by StringTable.vK
                // and StringTable.VT.
                if (color.HasValue) OTBL.ApplyColor(color.Value);
                else OTBL.CopyColorsFrom(wzorcowe.OTBL);
            }
            else if (layerName == StringTable.vk())
            {
                // OTBA and PlotLayerBa, reached by vk and VU, are separate members, and this
                // restore copies only wzorcowe.OTBA.
                if (color.HasValue) OTBA.ApplyColor(color.Value);
                else OTBA.CopyColorsFrom(wzorcowe.OTBA);
            }
            else if (layerName == StringTable.vL())
            {
                if (color.HasValue) ZoneLayerBz.ApplyColor(color.Value);
                else ZoneLayerBz.CopyColorsFrom(wzorcowe.ZoneLayerBz);
            }
            else if (layerName == StringTable.vM())
            {
                if (color.HasValue) ZoneLayerBt.ApplyColor(color.Value);
                else ZoneLayerBt.CopyColorsFrom(wzorcowe.ZoneLayerBt);
            }
            else if (layerName == StringTable.vm())
            {
                if (color.HasValue) ZoneLayerBw.ApplyColor(color.Value);
                else ZoneLayerBw.CopyColorsFrom(wzorcowe.ZoneLayerBw);
            }
            else if (layerName == StringTable.vN())
            {
                if (color.HasValue) ZoneLayerBi.ApplyColor(color.Value);
                else ZoneLayerBi.CopyColorsFrom(wzorcowe.ZoneLayerBi);
            }
            else if (layerName == StringTable.vO())
            {
                // OTBO shares its ending with PlotLayerBo, which StringTable.vB reaches. The
                // method names give no hint of which member they reach, so the branch itself is
                // the only record of the mapping.
                if (color.HasValue) OTBO.ApplyColor(color.Value);
                else OTBO.CopyColorsFrom(wzorcowe.OTBO);
            }
            else if (layerName == StringTable.vP())
            {
                if (color.HasValue) OTBR.ApplyColor(color.Value);
                else OTBR.CopyColorsFrom(wzorcowe.OTBR);
            }
            else if (layerName == StringTable.vQ())
            {
                // The tests for vQ, then vn, then vp show that the chain is not sorted by method
                // name. A new branch can go anywhere as long as its name is unique.
                if (color.HasValue) ZoneLayerBd.ApplyColor(color.Value);
                else ZoneLayerBd.CopyColorsFrom(wzorcowe.ZoneLayerBd);
            }
            else if (layerName == StringTable.vn())
            {
                if (color.HasValue) OTBS.ApplyColor(color.Value);
                else OTBS.CopyColorsFrom(wzorcowe.OTBS);
            }
            else if (layerName == StringTable.vp())
            {
                if (color.HasValue) ZoneLayerBj.ApplyColor(color.Value);
                else ZoneLayerBj.CopyColorsFrom(wzorcowe.ZoneLayerBj);
            }
            else if (layerName == StringTable.vq())
            {
                // ZoneLayerDk starts the D run of zone members, matched by vq to vz and then by Wa
                // to WF, with OTDS among them at vu.
                if (color.HasValue) ZoneLayerDk.ApplyColor(color.Value);
                else ZoneLayerDk.CopyColorsFrom(wzorcowe.ZoneLayerDk);
            }
            else if (layerName == StringTable.vr())
            {
                if (color.HasValue) ZoneLayerDo.ApplyColor(color.Value);
                else ZoneLayerDo.CopyColorsFrom(wzorcowe.ZoneLayerDo);
            }
            else if (layerName == StringTable.vs())
            {
                if (color.HasValue) ZoneLayerDc.ApplyColor(color.Value);
                else ZoneLayerDc.CopyColorsFrom(wzorcowe.ZoneLayerDc);
            }
            else if (layerName == StringTable.vt())
            {
                if (color.HasValue) ZoneLayerDz.ApplyColor(color.Value);
                else ZoneLayerDz.CopyColorsFrom(wzorcowe.ZoneLayerDz);
            }
            else if (layerName == StringTable.vu())
            {
                if (color.HasValue) OTDS.ApplyColor(color.Value);
                else OTDS.CopyColorsFrom(wzorcowe.OTDS);
            }
            else if (layerName == StringTable.vv())
            {
                // vv and vw are tested one after the other for ZoneLayerDw and ZoneLayerDb. Since
                // their texts differ, the order between the two branches has no effect.
                if (color.HasValue) ZoneLayerDw.ApplyColor(color.Value);
                else ZoneLayerDw.CopyColorsFrom(wzorcowe.ZoneLayerDw);
            }
            else if (layerName == StringTable.vw())
            {
                if (color.HasValue) ZoneLayerDb.ApplyColor(color.Value);
                else ZoneLayerDb.CopyColorsFrom(wzorcowe.ZoneLayerDb);
            }
            else if (layerName == StringTable.vx())
            {
                if (color.HasValue) ZoneLayerDa.ApplyColor(color.Value);
                else ZoneLayerDa.CopyColorsFrom(wzorcowe.ZoneLayerDa);
            }
            else if (layerName == StringTable.vy())
            {
                if (color.HasValue) ZoneLayerDm.ApplyColor(color.Value);
                else ZoneLayerDm.CopyColorsFrom(wzorcowe.ZoneLayerDm);
            }
            else if (layerName == StringTable.vz())
            {
                if (color.HasValue) ZoneLayerDf.ApplyColor(color.Value);
                else ZoneLayerDf.CopyColorsFrom(wzorcowe.ZoneLayerDf);
            }
            else if (layerName == StringTable.Wa())
            {
                // The chain moves from v-named to W-named methods here, from Wa onward, while it
                // still handles the D run of ZoneLayer members.
                if (color.HasValue) ZoneLayerDt.ApplyColor(color.Value);
                else ZoneLayerDt.CopyColorsFrom(wzorcowe.ZoneLayerDt);
            }
            else if (layerName == StringTable.Wb())
            {
                if (color.HasValue) ZoneLayerDp.ApplyColor(color.Value);
                else ZoneLayerDp.CopyColorsFrom(wzorcowe.ZoneLayerDp);
            }
            else if (layerName == StringTable.Wc())
            {
                if (color.HasValue) ZoneLayerDr.ApplyColor(color.Value);
                else ZoneLayerDr.CopyColorsFrom(wzorcowe.ZoneLayerDr);
            }
            else if (layerName == StringTable.Wd())
            {
                if (color.HasValue) ZoneLayerDn.ApplyColor(color.Value);
                else ZoneLayerDn.CopyColorsFrom(wzorcowe.ZoneLayerDn);
            }
            else if (layerName == StringTable.We())
            {
                if (color.HasValue) ZoneLayerDd.ApplyColor(color.Value);
                else ZoneLayerDd.CopyColorsFrom(wzorcowe.ZoneLayerDd);
            }
            else if (layerName == StringTable.WF())
            {
                // StringTable.WF, with an upper-case F, sits between We and Wg. It is a method
                // separate from the lower-case wF, which matches ZoneLayerZl.
                if (color.HasValue) ZoneLayerDi.ApplyColor(color.Value);
                else ZoneLayerDi.CopyColorsFrom(wzorcowe.ZoneLayerDi);
            }
            else if (layerName == StringTable.Wg())
            {
                // OTOO, OTOB and OTOF, matched by Wg to Wi, form the O run of OT members, and each
                // is restored from its own counterpart.
                if (color.HasValue) OTOO.ApplyColor(color.Value);
                else OTOO.CopyColorsFrom(wzorcowe.OTOO);
            }
            else if (layerName == StringTable.Wh())
            {
                if (color.HasValue) OTOB.ApplyColor(color.Value);
                else OTOB.CopyColorsFrom(wzorcowe.OTOB);
            }
            else if (layerName == StringTable.Wi())
            {
                if (color.HasValue) OTOF.ApplyColor(color.Value);
                else OTOF.CopyColorsFrom(wzorcowe.OTOF);
            }
            else if (layerName == StringTable.Wj())
            {
                // ZoneLayerKj opens the K run of zone members, which StringTable.Wj to wA match,
                // with OTKE among them at Wt.
                if (color.HasValue) ZoneLayerKj.ApplyColor(color.Value);
                else ZoneLayerKj.CopyColorsFrom(wzorcowe.ZoneLayerKj);
            }
            else if (layerName == StringTable.Wk())
            {
                if (color.HasValue) ZoneLayerKk.ApplyColor(color.Value);
                else ZoneLayerKk.CopyColorsFrom(wzorcowe.ZoneLayerKk);
            }
            else if (layerName == StringTable.Wl())
            {
                if (color.HasValue) ZoneLayerKc.ApplyColor(color.Value);
                else ZoneLayerKc.CopyColorsFrom(wzorcowe.ZoneLayerKc);
            }
            else if (layerName == StringTable.Wm())
            {
                if (color.HasValue) ZoneLayerKg.ApplyColor(color.Value);
                else ZoneLayerKg.CopyColorsFrom(wzorcowe.ZoneLayerKg);
            }
            else if (layerName == StringTable.Wn())
            {
                if (color.HasValue) ZoneLayerKu.ApplyColor(color.Value);
                else ZoneLayerKu.CopyColorsFrom(wzorcowe.ZoneLayerKu);
            }
            else if (layerName == StringTable.Wo())
            {
                if (color.HasValue) ZoneLayerKr.ApplyColor(color.Value);
                else ZoneLayerKr.CopyColorsFrom(wzorcowe.ZoneLayerKr);
            }
            else if (layerName == StringTable.Wp())
            {
                if (color.HasValue) ZoneLayerKs.ApplyColor(color.Value);
                else ZoneLayerKs.CopyColorsFrom(wzorcowe.ZoneLayerKs);
            }
            else if (layerName == StringTable.Wq())
            {
                if (color.HasValue) ZoneLayerKm.ApplyColor(color.Value);
                else ZoneLayerKm.CopyColorsFrom(wzorcowe.ZoneLayerKm);
            }
            else if (layerName == StringTable.Wr())
            {
                if (color.HasValue) ZoneLayerKz.ApplyColor(color.Value);
                else ZoneLayerKz.CopyColorsFrom(wzorcowe.ZoneLayerKz);
            }
            else if (layerName == StringTable.Ws())
            {
                if (color.HasValue) ZoneLayerKw.ApplyColor(color.Value);
                else ZoneLayerKw.CopyColorsFrom(wzorcowe.ZoneLayerKw);
            }
            else if (layerName == StringTable.Wt())
            {
                // OTKE is the only OT member in the K run, and its branch is built the same way as
                // the ZoneLayer branches around it.
                if (color.HasValue) OTKE.ApplyColor(color.Value);
                else OTKE.CopyColorsFrom(wzorcowe.OTKE);
            }
            else if (layerName == StringTable.Wu())
            {
                if (color.HasValue) ZoneLayerKb.ApplyColor(color.Value);
                else ZoneLayerKb.CopyColorsFrom(wzorcowe.ZoneLayerKb);
            }
            else if (layerName == StringTable.Wv())
            {
                if (color.HasValue) ZoneLayerKy.ApplyColor(color.Value);
                else ZoneLayerKy.CopyColorsFrom(wzorcowe.ZoneLayerKy);
            }
            else if (layerName == StringTable.Ww())
            {
                if (color.HasValue) ZoneLayerKt.ApplyColor(color.Value);
                else ZoneLayerKt.CopyColorsFrom(wzorcowe.ZoneLayerKt);
            }
            else if (layerName == StringTable.Wx())
            {
                if (color.HasValue) ZoneLayerKn.ApplyColor(color.Value);
                else ZoneLayerKn.CopyColorsFrom(wzorcowe.ZoneLayerKn);
            }
            else if (layerName == StringTable.Wy())
            {
                if (color.HasValue) ZoneLayerKa.ApplyColor(color.Value);
                else ZoneLayerKa.CopyColorsFrom(wzorcowe.ZoneLayerKa);
            }
            else if (layerName == StringTable.WZ())
            {
                // StringTable.WZ, with an upper-case Z, is separate from wZ, which matches OTRK
                // further down.
                if (color.HasValue) ZoneLayerKl.ApplyColor(color.Value);
                else ZoneLayerKl.CopyColorsFrom(wzorcowe.ZoneLayerKl);
            }
            else if (layerName == StringTable.wA())
            {
                // wA ends the K run, and the wB test that follows opens the Z run.
                if (color.HasValue) ZoneLayerKi.ApplyColor(color.Value);
                else ZoneLayerKi.CopyColorsFrom(wzorcowe.ZoneLayerKi);
            }
            else if (layerName == StringTable.wB())
            {
                // Adding a layer means adding one more else-if with both the set and the restore
                // case. The restore case must name the same member on wzorcowe, or resetting to
                // default would copy another layer's style.
                if (color.HasValue) ZoneLayerZz.ApplyColor(color.Value);
                else ZoneLayerZz.CopyColorsFrom(wzorcowe.ZoneLayerZz);
            }
            else if (layerName == StringTable.wC())
            {
                // ZoneLayerZk and ZoneLayerKk differ only in the first letter of their suffix and
                // are reached by wC and Wk. A slip in either pair of names would point a branch at
                // the other layer.
                if (color.HasValue) ZoneLayerZk.ApplyColor(color.Value);
                else ZoneLayerZk.CopyColorsFrom(wzorcowe.ZoneLayerZk);
            }
            else if (layerName == StringTable.wD())
            {
                if (color.HasValue) ZoneLayerZc.ApplyColor(color.Value);
                else ZoneLayerZc.CopyColorsFrom(wzorcowe.ZoneLayerZc);
            }
            else if (layerName == StringTable.wE())
            {
                if (color.HasValue) ZoneLayerZt.ApplyColor(color.Value);
                else ZoneLayerZt.CopyColorsFrom(wzorcowe.ZoneLayerZt);
            }
            else if (layerName == StringTable.wF())
            {
                if (color.HasValue) ZoneLayerZl.ApplyColor(color.Value);
                else ZoneLayerZl.CopyColorsFrom(wzorcowe.ZoneLayerZl);
            }
            else if (layerName == StringTable.wG())
            {
                if (color.HasValue) ZoneLayerZg.ApplyColor(color.Value);
                else ZoneLayerZg.CopyColorsFrom(wzorcowe.ZoneLayerZg);
            }
            else if (layerName == StringTable.wH())
            {
                if (color.HasValue) ZoneLayerZi.ApplyColor(color.Value);
                else ZoneLayerZi.CopyColorsFrom(wzorcowe.ZoneLayerZi);
            }
            else if (layerName == StringTable.wI())
            {
                // ZoneLayerSb starts the S run, where OTSP, OTSW and OTSI sit among ZoneLayer
                // members, each on its own branch.
                if (color.HasValue) ZoneLayerSb.ApplyColor(color.Value);
                else ZoneLayerSb.CopyColorsFrom(wzorcowe.ZoneLayerSb);
            }
            else if (layerName == StringTable.wJ())
            {
                if (color.HasValue) OTSP.ApplyColor(color.Value);
                else OTSP.CopyColorsFrom(wzorcowe.OTSP);
            }
            else if (layerName == StringTable.wK())
            {
                if (color.HasValue) ZoneLayerSz.ApplyColor(color.Value);
                else ZoneLayerSz.CopyColorsFrom(wzorcowe.ZoneLayerSz);
            }
            else if (layerName == StringTable.wL())
            {
                if (color.HasValue) OTSW.ApplyColor(color.Value);
                else OTSW.CopyColorsFrom(wzorcowe.OTSW);
            }
            else if (layerName == StringTable.wM())
            {
                if (color.HasValue) OTSI.ApplyColor(color.Value);
                else OTSI.CopyColorsFrom(wzorcowe.OTSI);
            }
            else if (layerName == StringTable.wN())
            {
                // ZoneLayerWp, reached through wN, is separate from SupplyLayerWp, which Xd
                // reaches. The W run of zone members follows, with OTWS at wO.
                if (color.HasValue) ZoneLayerWp.ApplyColor(color.Value);
                else ZoneLayerWp.CopyColorsFrom(wzorcowe.ZoneLayerWp);
            }
            else if (layerName == StringTable.wO())
            {
                if (color.HasValue) OTWS.ApplyColor(color.Value);
                else OTWS.CopyColorsFrom(wzorcowe.OTWS);
            }
            else if (layerName == StringTable.wP())
            {
                if (color.HasValue) ZoneLayerWw.ApplyColor(color.Value);
                else ZoneLayerWw.CopyColorsFrom(wzorcowe.ZoneLayerWw);
            }
            else if (layerName == StringTable.wQ())
            {
                if (color.HasValue) ZoneLayerWm.ApplyColor(color.Value);
                else ZoneLayerWm.CopyColorsFrom(wzorcowe.ZoneLayerWm);
            }
            else if (layerName == StringTable.wR())
            {
                if (color.HasValue) ZoneLayerWj.ApplyColor(color.Value);
                else ZoneLayerWj.CopyColorsFrom(wzorcowe.ZoneLayerWj);
            }
            else if (layerName == StringTable.wS())
            {
                if (color.HasValue) ZoneLayerWl.ApplyColor(color.Value);
                else ZoneLayerWl.CopyColorsFrom(wzorcowe.ZoneLayerWl);
            }
            else if (layerName == StringTable.wT())
            {
                // ZoneLayerWg and SupplyLayerWg, reached through wT and Xv, are distinct. The same
                // holds for the other W suffixes that both runs share.
                if (color.HasValue) ZoneLayerWg.ApplyColor(color.Value);
                else ZoneLayerWg.CopyColorsFrom(wzorcowe.ZoneLayerWg);
            }
            else if (layerName == StringTable.wU())
            {
                if (color.HasValue) ZoneLayerWz.ApplyColor(color.Value);
                else ZoneLayerWz.CopyColorsFrom(wzorcowe.ZoneLayerWz);
            }
            else if (layerName == StringTable.wV())
            {
                if (color.HasValue) ZoneLayerWt.ApplyColor(color.Value);
                else ZoneLayerWt.CopyColorsFrom(wzorcowe.ZoneLayerWt);
            }
            else if (layerName == StringTable.wW())
            {
                if (color.HasValue) ZoneLayerWo.ApplyColor(color.Value);
                else ZoneLayerWo.CopyColorsFrom(wzorcowe.ZoneLayerWo);
            }
            else if (layerName == StringTable.wX())
            {
                // ZoneLayerWi ends the W run. The OTR members follow, matched by wY, wZ, XA and
                // XB.
                if (color.HasValue) ZoneLayerWi.ApplyColor(color.Value);
                else ZoneLayerWi.CopyColorsFrom(wzorcowe.ZoneLayerWi);
            }
            else if (layerName == StringTable.wY())
            {
                if (color.HasValue) OTRU.ApplyColor(color.Value);
                else OTRU.CopyColorsFrom(wzorcowe.OTRU);
            }
            else if (layerName == StringTable.wZ())
            {
                // StringTable.wZ here is separate from WZ, which matched ZoneLayerKl, and the
                // chain then moves on to the upper-case XA and XB.
                if (color.HasValue) OTRK.ApplyColor(color.Value);
                else OTRK.CopyColorsFrom(wzorcowe.OTRK);
            }
            else if (layerName == StringTable.XA())
            {
                // A name that matches OTRS has run through every earlier test in the chain, one
                // StringTable call per branch, before this one succeeds, and only XB is tested
                // after it.
                if (color.HasValue) OTRS.ApplyColor(color.Value);
                else OTRS.CopyColorsFrom(wzorcowe.OTRS);
            }
            else if (layerName == StringTable.XB())
            {
                // This is the final branch. There is no trailing else, so an unrecognised name
                // leaves every layer as it was and raises no error.
                if (color.HasValue) OTRN.ApplyColor(color.Value);
                else OTRN.CopyColorsFrom(wzorcowe.OTRN);
            }
        }
    }
}
