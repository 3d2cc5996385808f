/*
 * Builds every vector drawing style this map uses, all inside one constructor. Each style object
 * is created from a string that StringTable returns for a fixed index. An object initializer then
 * gives it pens, brushes, label settings and composite symbols, and the result goes into a named
 * member declared elsewhere in the partial class or in StyleBase. The local variable style only
 * carries each new object to its member, and every statement builds fresh style, pen and brush
 * objects, so no two members start from the same instance. Member names fall into prefix families
 * (PlotLayer and EG, RoadLayer, SupplyLayer and SU, ZoneLayer and OT), and many zone styles repeat
 * plot settings value for value, so an edit to one family does not carry over to the other.
 */
using System.Drawing;
using SharpMap.Styles;
using App.DataBrowser;
using App.Resources;
using DefaultStyles;
using DxfShapes;
namespace GMLRejestrGruntow2.Mapa.Style
{
public partial class StyleWarstwTalbedex : StyleBase
{
	/// <summary>
	/// Takes no arguments and reads nothing but StringTable, so every instance gets an identical
	/// set of settings. All values are literals. If a StringTable lookup or a constructor throws
	/// partway through, the members after that statement keep whatever value they had before this
	/// constructor ran. Pen widths, dash entries, offsets and symbol coordinates share the units of
	/// whatever surface draws them. Nothing here converts units.
	/// </summary>
	public StyleWarstwTalbedex()
	{
		// wzorcowe is set to null and gets no other value in this constructor, so code that reads
		// it after construction must cope with null until something else assigns it.
		wzorcowe = null;
		// DefaultScaleLimit is double.MaxValue here, unlike the 1000000 on PlotLayerOe below. GDI+
		// scales each DashPattern entry by the pen width. At width 0.35 the pattern {3, 0.825,
		// 0.35, 0.825} becomes a 1.05 dash, a 0.28875 gap, a 0.1225 dot and another 0.28875 gap,
		// for a period of 1.75. Setting DashPattern also switches the pen's DashStyle to Custom.
		// LabelSpacing 3.5 and the gray label brush match PlotLayerOe, so the two differ only in
		// their dash pattern and scale limit.
		var style=new VectorStyle2(StringTable.StringAt2305())
		{DefaultScaleLimit=double.MaxValue,PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Gray,0.35f){DashPattern = new float[]{3f,0.825f,0.35f,0.825f},},LabelSpacing=3.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Gray),};
// The finished instance moves into PlotLayerJe before style is pointed at the next new object.
// Reassigning the local does not affect the object already stored.
PlotLayerJe=style;
// The pattern {3, 2} at width 0.35 gives a 1.05 dash and a 0.7 gap. That is the same 1.75 period
// as PlotLayerJe, so the two outlines repeat at the same rate and differ only in how each period
// is split. Only these two styles set DefaultScaleLimit; every other style keeps VectorStyle2's
// default.
style=new VectorStyle2(StringTable.StringAt2307())
{DefaultScaleLimit=1000000,PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Gray,0.35f){DashPattern = new float[]{3f,2f},},LabelSpacing=3.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Gray),};
PlotLayerOe=style;
// A solid green outline of width 0.18 with a green label brush. No LabelSpacing is set, so the
// spacing stays at VectorStyle2's default rather than the 3.5 used by the two gray styles above.
style=new VectorStyle2(StringTable.StringAt2309())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Green,0.18f),LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Green),};
EGDE=style;
// The point symbol stacks two BrushLayers: a green one with no Size set, then a white one at Size
// 0.64. Labels sit left and bottom-aligned, shifted by (0.25, 0.25), with spacing 1.6. FillBrush
// and LabelBrush are separate green brush objects, so swapping one colour leaves the other as it
// was.
style=new VectorStyle2(StringTable.StringAt2312())
{FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Green),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new BrushLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Green),},new BrushLayer(){Size=0.64f,Brush=new System.Drawing.SolidBrush(System.Drawing.Color.White),},},},LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Green),LabelSpacing=1.6f,LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,LabelOffset=new System.Drawing.PointF(0.25f,0.25f),};
PlotLayerPgs=style;
// The same structure as PlotLayerPgs with the colours of the two BrushLayers swapped: a white
// layer with no Size, then a green one at Size 0.18. All label settings are repeated literally, so
// a label change made to one of these two styles has to be made to the other by hand.
style=new VectorStyle2(StringTable.StringAt2314())
{FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Green),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new BrushLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.White),},new BrushLayer(){Size=0.18f,Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Green),},},},LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Green),LabelSpacing=1.6f,LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,LabelOffset=new System.Drawing.PointF(0.25f,0.25f),};
PlotLayerPgn=style;
// A light green outline dashed {1, 1} at width 0.18, which gives 0.18 dash and 0.18 gap. The label
// offset (-1, -1.5) places it on the opposite horizontal side from PlotLayerKk's (1.5, -1.5), at
// the same vertical shift.
style=new VectorStyle2(StringTable.StringAt2316())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.LightGreen,0.18f){DashPattern = new float[]{1f,1f},},LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.LightGreen),LabelOffset=new System.Drawing.PointF(-1f,-1.5f),};
EGUG=style;
// A green-yellow outline dashed {3, 1} at width 0.18, which gives a 0.54 dash and a 0.18 gap.
style=new VectorStyle2(StringTable.StringAt2318())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.GreenYellow,0.18f){DashPattern = new float[]{3f,1f},},LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.GreenYellow),LabelOffset=new System.Drawing.PointF(1.5f,-1.5f),};
PlotLayerKk=style;
// A solid black outline of width 0.5. No label brush or spacing is set, so labels, if any, use
// VectorStyle2's defaults.
style=new VectorStyle2(StringTable.StringAt2320())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.5f),};
PlotLayerBu=style;
// Built from its StringTable string alone with no initializer, so every drawing property keeps
// VectorStyle2's default. The same holds for PlotLayerBy, PlotLayerBo, PlotLayerBr and PlotLayerBd
// below.
PlotLayerBn=new VectorStyle2(StringTable.StringAt2322());
// A black outline dashed {2, 1} at width 0.18, which gives a 0.36 dash and a 0.18 gap, for a
// period of 0.54. PlotLayerBz and EGBL repeat exactly these settings in their own pen objects.
style=new VectorStyle2(StringTable.StringAt2324())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
PlotLayerBp=style;
// Identical settings to PlotLayerBp. ZoneLayerBp, OTBL and ZoneLayerBz in the zone family repeat
// them too.
style=new VectorStyle2(StringTable.StringAt2326())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
EGBL=style;
// Pattern {4, 1} at width 0.18 gives a 0.72 dash and a 0.18 gap, for a period of 0.9. This is
// longer than the 0.54 period of the {2, 1} outlines, which is the only difference between them.
// OTBA repeats it.
style=new VectorStyle2(StringTable.StringAt2328())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{4f,1f},},};
PlotLayerBa=style;
// Same outline as PlotLayerBp.
style=new VectorStyle2(StringTable.StringAt2330())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
PlotLayerBz=style;
// Only the string is passed in and nothing else is set.
PlotLayerBy=new VectorStyle2(StringTable.StringAt2332());
// Only a negative BufferDistance is set, with no BufferPen. Whatever the buffer outline is drawn
// with therefore comes from VectorStyle2's default. ZoneLayerBt repeats this.
PlotLayerBt=new VectorStyle2(StringTable.StringAt2334())
{BufferDistance=-1f,};
// BufferDistance -1 with a BufferPen dashed {1, 1} at width 0.18, which gives equal 0.18 dashes
// and gaps. The style's own polygon pen is left at its default.
style=new VectorStyle2(StringTable.StringAt2336())
{BufferDistance=-1f,BufferPen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{1f,1f},},};
PlotLayerBw=style;
// Pattern {0.18, 0.82} at width 0.18 gives a 0.0324 dash and a 0.1476 gap. The two entries sum to
// 1, so one period equals exactly one pen width (0.18). This is the finest pattern in the file.
style=new VectorStyle2(StringTable.StringAt2338())
{BufferDistance=-1f,BufferPen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{0.18f,0.82f},},};
PlotLayerBi=style;
// Together with the next two lines, these are plain styles built from their strings alone.
PlotLayerBo=new VectorStyle2(StringTable.StringAt2238());
PlotLayerBr=new VectorStyle2(StringTable.StringAt2240());
PlotLayerBd=new VectorStyle2(StringTable.StringAt2244());
// The LeadSymbol group is a 1 by 1 square centred on the origin, with a transparent pen, so its
// outline draws nothing visible. A black horizontal stroke runs across its middle from x -0.5 to
// 0.5. No Brush is set on the square, so any fill comes from OutlinedFillLayer's default. OTBS and
// ZoneLayerKs repeat this group exactly.
style=new VectorStyle2(StringTable.StringAt2236())
{LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent,0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.5f,0f),new System.Drawing.PointF(0.5f,0f),},},},},};
EGBS=style;
// LeadSymbol: a transparent-outlined 4 by 2 rectangle spanning x -2 to 2 and y -1 to 1. It holds
// two BrushLayers of Size 0.18 at offsets (-1, -0.5) and (1, 0.5), one in each opposite quarter,
// so the pair is point-symmetric about the origin. Neither BrushLayer sets a Brush. ZoneLayerBj is
// identical.
style=new VectorStyle2(StringTable.StringAt2242())
{LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent,0.18f),Left=-2f,Top=-1f,Width=4f,Height=2f,},new BrushLayer(){Size=0.18f,Offset=new System.Drawing.PointF(-1f,-0.5f),},new BrushLayer(){Size=0.18f,Offset=new System.Drawing.PointF(1f,0.5f),},},},};
PlotLayerBj=style;
// A gray point of PointSize 0.5 with a gray label. The label is bottom-aligned and offset (0,
// 0.25). Horizontal alignment stays at its default, unlike the Left alignment used by the green
// point styles above.
style=new VectorStyle2(StringTable.StringAt2246())
{PointSize=0.5f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Gray),LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Gray),LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,LabelOffset=new System.Drawing.PointF(0f,0.25f),};
EGAN=style;
// A dark blue outline of width 0.18 with a matching label brush. RoadLayerNb below uses plain blue
// at width 0.5, so the width as well as the shade tells the two apart.
style=new VectorStyle2(StringTable.StringAt2614())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.DarkBlue,0.18f),LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.DarkBlue),};
RoadLayerNd=style;
// A blue outline nearly three times as wide as RoadLayerNd's (0.5 against 0.18).
style=new VectorStyle2(StringTable.StringAt2616())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Blue,0.5f),LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Blue),};
RoadLayerNb=style;
// This style sets no outline pen. Only a light blue FillBrush and a label brush of the same colour
// are set, with the label bottom-aligned and offset by 0.25 along y.
style=new VectorStyle2(StringTable.StringAt2617())
{FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.LightBlue),LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.LightBlue),LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,LabelOffset=new System.Drawing.PointF(0f,0.25f),};
RoadLayerNl=style;
// Sets only PointSize 0.18 and LabelSpacing 1.5. No colour is set, so pens and brushes keep
// VectorStyle2's defaults.
style=new VectorStyle2(StringTable.StringAt2611())
{PointSize=0.18f,LabelSpacing=1.5f,};
SupplyLayerRz=style;
style=new VectorStyle2(StringTable.StringAt2503())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerWp=style;
// Same layout as SupplyLayerWp with RGB 128, 51, 0. The point styles from SupplyLayerKu to SUKN
// reuse that colour.
style=new VectorStyle2(StringTable.StringAt2505())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerKp=style;
// Same layout with RGB 255, 145, 0. SUTPB below starts from exactly these settings.
style=new VectorStyle2(StringTable.StringAt2521())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,145,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUTP=style;
// SUTP's settings plus an EndpointSymbol of seven 0.18 strokes. A baseline runs from the origin to
// x -37. Three pairs of short diagonal strokes sit near x -4, -19 and -33. Each pair has one
// stroke touching the baseline and one running between y -1 and the baseline, for example (-4, 0)
// to (-2, 1) and (-4, -1) to (-6, 0). Every stroke gets its own Pen object.
style=new VectorStyle2(StringTable.StringAt2523())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,145,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,EndpointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(-37f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-4f,0f),new System.Drawing.PointF(-2f,1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-4f,-1f),new System.Drawing.PointF(-6f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-19f,0f),new System.Drawing.PointF(-21f,1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-19f,-1f),new System.Drawing.PointF(-17f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-33f,0f),new System.Drawing.PointF(-31f,1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-33f,-1f),new System.Drawing.PointF(-35f,0f),},},},},};
SUTPB=style;
// Red line layout (RGB 255, 0, 0). SUEPB, SUEPC, SUEPD and SUEPE repeat these base values
// literally and differ only in their EndpointSymbol.
style=new VectorStyle2(StringTable.StringAt2507())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUEP=style;
// EndpointSymbol: a baseline from the origin to x -30, and two arrowheads of two strokes each. The
// strokes meet on the baseline at x -10 and x -30 and run back to x -7 and -27 at y ±1, so each
// vertex points toward negative x. For example, (-10, 0) to (-7, -1) and (-10, 0) to (-7, 1).
style=new VectorStyle2(StringTable.StringAt2509())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,EndpointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(-30f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-10f,0f),new System.Drawing.PointF(-7f,-1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-10f,0f),new System.Drawing.PointF(-7f,1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-30f,0f),new System.Drawing.PointF(-27f,-1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-30f,0f),new System.Drawing.PointF(-27f,1f),},},},},};
SUEPB=style;
// The baseline is 36 long. The arrowheads come in doubled pairs: vertices at x -10 and -12 near
// the start, and at x -34 and -36 at the far end. Each arm is 3 long in x and 1 in y, as in SUEPB.
style=new VectorStyle2(StringTable.StringAt2511())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,EndpointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(-36f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-10f,0f),new System.Drawing.PointF(-7f,-1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-10f,0f),new System.Drawing.PointF(-7f,1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-12f,0f),new System.Drawing.PointF(-9f,-1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-12f,0f),new System.Drawing.PointF(-9f,1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-34f,0f),new System.Drawing.PointF(-31f,-1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-34f,0f),new System.Drawing.PointF(-31f,1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-36f,0f),new System.Drawing.PointF(-33f,-1f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-36f,0f),new System.Drawing.PointF(-33f,1f),},},},},};
SUEPC=style;
// The baseline is 45 long. At x -15 four strokes trace an arrowhead outline: from the vertex out
// to (-11, ±1.5), then back in to a notch at (-13, 0). The same four-stroke shape repeats at x
// -45, with arms to x -41 and the notch at x -43.
style=new VectorStyle2(StringTable.StringAt2513())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,EndpointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(-45f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-15f,0f),new System.Drawing.PointF(-11f,-1.5f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-15f,0f),new System.Drawing.PointF(-11f,1.5f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-11f,-1.5f),new System.Drawing.PointF(-13f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-11f,1.5f),new System.Drawing.PointF(-13f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-45f,0f),new System.Drawing.PointF(-41f,-1.5f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-45f,0f),new System.Drawing.PointF(-41f,1.5f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-41f,-1.5f),new System.Drawing.PointF(-43f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-41f,1.5f),new System.Drawing.PointF(-43f,0f),},},},},};
SUEPD=style;
// The baseline is 60 long, followed by sixteen strokes forming four notched arrowheads of four
// strokes each (1 + 4 × 4 = 17 elements). Their vertices are at x -20 and -16 (notches at -18 and
// -14) and at x -60 and -56 (notches at -58 and -54), with arms reaching y ±2.
style=new VectorStyle2(StringTable.StringAt2515())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,EndpointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(-60f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-20f,0f),new System.Drawing.PointF(-16f,-2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-20f,0f),new System.Drawing.PointF(-16f,2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-16f,-2f),new System.Drawing.PointF(-18f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-16f,2f),new System.Drawing.PointF(-18f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-16f,0f),new System.Drawing.PointF(-12f,-2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-16f,0f),new System.Drawing.PointF(-12f,2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-12f,-2f),new System.Drawing.PointF(-14f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-12f,2f),new System.Drawing.PointF(-14f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-60f,0f),new System.Drawing.PointF(-56f,-2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-60f,0f),new System.Drawing.PointF(-56f,2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-56f,-2f),new System.Drawing.PointF(-58f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-56f,2f),new System.Drawing.PointF(-58f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-56f,0f),new System.Drawing.PointF(-52f,-2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-56f,0f),new System.Drawing.PointF(-52f,2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-52f,-2f),new System.Drawing.PointF(-54f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-52f,2f),new System.Drawing.PointF(-54f,0f),},},},},};
SUEPE=style;
// Same line layout with RGB 191, 191, 0. SUGU, SupplyLayerGw, SUGS, SUGN and SupplyLayerGv reuse
// that colour.
style=new VectorStyle2(StringTable.StringAt2517())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerGp=style;
// Same line layout with RGB 210, 0, 210. SUCU and SupplyLayerCw reuse that colour.
style=new VectorStyle2(StringTable.StringAt2519())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,210,0,210),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,210,0,210)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerCp=style;
// Black line layout built with FromArgb(255, 0, 0, 0). It draws the same as Color.Black, but
// System.Drawing's Color equality also compares the named-colour state, so == between the two is
// false. Code that matches colours should compare ToArgb() values. SUNP is identical.
style=new VectorStyle2(StringTable.StringAt2525())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUSP=style;
// Same settings as SUSP in separate objects.
style=new VectorStyle2(StringTable.StringAt2527())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Center,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUNP=style;
// This is the point layout that later SupplyLayer and SU point styles reuse: PointSize 0.8, with
// FillBrush, LinePen (0.18), PolygonOutlinePen (0.18) and LabelBrush all in one colour, here
// opaque blue, plus left and bottom label alignment. SupplyLayerWw is identical.
style=new VectorStyle2(StringTable.StringAt2529())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerWu=style;
// A value-for-value copy of SupplyLayerWu.
style=new VectorStyle2(StringTable.StringAt2531())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerWw=style;
// The LinePen is 0.25 wide while the polygon outline stays 0.18. No label alignment is set, so
// labels use VectorStyle2's default alignment.
style=new VectorStyle2(StringTable.StringAt2533())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.25f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),};
SupplyLayerWr=style;
// PointSymbol: a blue circle of diameter 2 centred on the origin, a stem from its edge at (0, -1)
// out to (0, -2), and a head polyline (-0.71, -1.29) to (0, -2) to (0.71, -1.29). The head's arms
// run at 45 degrees and are about 1.0 long (0.71 × √2 ≈ 1.0). The blue pens here reuse the style's
// FromArgb colour.
style=new VectorStyle2(StringTable.StringAt2535())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),Left=-1f,Top=-1f,Width=2f,Height=2f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-1f),new System.Drawing.PointF(0f,-2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.71f,-1.29f),new System.Drawing.PointF(0f,-2f),new System.Drawing.PointF(0.71f,-1.29f),},},},},};
SupplyLayerWh=style;
// The same circle and stem as SupplyLayerWh but in black. The head polyline is (-1, -2) to (0, -2)
// to (0.71, -1.29): one arm runs level and 1 long, the other is diagonal. The symbol pens use
// Color.Black, while the style's own pens and brushes use FromArgb(255, 0, 0, 0), so the two are
// not == equal even though they look the same.
style=new VectorStyle2(StringTable.StringAt2537())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Left=-1f,Top=-1f,Width=2f,Height=2f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-1f),new System.Drawing.PointF(0f,-2f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1f,-2f),new System.Drawing.PointF(0f,-2f),new System.Drawing.PointF(0.71f,-1.29f),},},},},};
SupplyLayerWd=style;
// PointSymbol: two concentric blue circles centred on the origin, diameters 1 and 3 (radii 0.5 and
// 1.5). No label alignment is set.
style=new VectorStyle2(StringTable.StringAt2538())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,255)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,255),0.18f),Left=-1.5f,Top=-1.5f,Width=3f,Height=3f,},},},};
SUWS=style;
// The same two circles in black, plus a stem from the outer circle's edge (0, -1.5) to (0, -2.5).
// Two 1 by 1 arcs have Left 0 and -1 and Top -3, which puts their centres at (0.5, -2.5) and
// (-0.5, -2.5). Each starts at 180 and sweeps 180, a half circle, and both touch the stem's end at
// (0, -2.5).
style=new VectorStyle2(StringTable.StringAt2539())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Left=-1.5f,Top=-1.5f,Width=3f,Height=3f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-1.5f),new System.Drawing.PointF(0f,-2.5f),},},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Left=0f,Top=-3f,Width=1f,Height=1f,StartAngle=180f,SweepAngle=180f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Left=-1f,Top=-3f,Width=1f,Height=1f,StartAngle=180f,SweepAngle=180f,},},},};
SupplyLayerWg=style;
// The point layout in RGB 128, 51, 0. SupplyLayerKw is a value-for-value copy.
style=new VectorStyle2(StringTable.StringAt2540())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerKu=style;
style=new VectorStyle2(StringTable.StringAt2542())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerKw=style;
// The RGB 128, 51, 0 point layout plus a PointSymbol of one outlined circle of diameter 1 centred
// on the origin.
style=new VectorStyle2(StringTable.StringAt2543())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},},},};
SUKS=style;
// PointSymbol: a rectangle from x -1.05 to 1.05 and y -0.5 to 0.5, drawn with a 0.18 pen. Vertical
// strokes at x -0.35 and 0.35 split its 2.1 width into three equal parts of 0.7. No label
// alignment is set.
style=new VectorStyle2(StringTable.StringAt2545())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),Left=-1.05f,Top=-0.5f,Width=2.1f,Height=1f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.35f,-0.5f),new System.Drawing.PointF(-0.35f,0.5f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0.35f,-0.5f),new System.Drawing.PointF(0.35f,0.5f),},},},},};
SUKK=style;
// Point layout without label alignment and without a symbol.
style=new VectorStyle2(StringTable.StringAt2547())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),};
SUKL=style;
// The RGB 128, 51, 0 point layout with left and bottom labels. SUKD is identical.
style=new VectorStyle2(StringTable.StringAt2445())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerKm=style;
style=new VectorStyle2(StringTable.StringAt2447())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUKD=style;
// PointSymbol: a circle of diameter 2 centred on the origin, with its horizontal diameter (-1, 0)
// to (1, 0) and its vertical diameter (0, -1) to (0, 1) drawn across it.
style=new VectorStyle2(StringTable.StringAt2449())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),Left=-1f,Top=-1f,Width=2f,Height=2f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1f,0f),new System.Drawing.PointF(1f,0f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-1f),new System.Drawing.PointF(0f,1f),},},},},};
SUKE=style;
// Both the LinePen and the polygon outline are 0.25 wide instead of 0.18. No label alignment is
// set.
style=new VectorStyle2(StringTable.StringAt2451())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.25f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,128,51,0),0.25f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,128,51,0)),};
SUKN=style;
// Point layout in red (RGB 255, 0, 0). SUES, SUET and SUEA reuse that colour.
style=new VectorStyle2(StringTable.StringAt2453())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerEu=style;
// PointSymbol: a 2 by 1 red rectangle centred on the origin. The label is also offset by (0.25,
// 0.25), which SupplyLayerEu does not do.
style=new VectorStyle2(StringTable.StringAt2455())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,LabelOffset=new System.Drawing.PointF(0.25f,0.25f),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Left=-1f,Top=-0.5f,Width=2f,Height=1f,},},},};
SUES=style;
// Red point layout with PointSize 0.5 instead of 0.8 and no symbol.
style=new VectorStyle2(StringTable.StringAt2457())
{PointSize=0.5f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUET=style;
// Sets no pens or brushes of its own and defines three black groups. PointSymbol is an outlined
// circle of diameter 1 with four diagonal ticks from (±1.06, ±1.06) to (±1.77, ±1.77), that is
// from about 1.5 to about 2.5 from the centre (1.06 × √2 ≈ 1.5). MultiPointSymbol is the circle
// alone. MultiPointCentroidSymbol is a filled dot of diameter 0.18 with shorter ticks from about
// 1.09 to 2.09 out (0.77 × √2 and 1.48 × √2).
style=new VectorStyle2(StringTable.StringAt2459())
{PointSize=0.8f,LabelSpacing=1.5f,PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(1.06f,1.06f),new System.Drawing.PointF(1.77f,1.77f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1.06f,1.06f),new System.Drawing.PointF(-1.77f,1.77f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(1.06f,-1.06f),new System.Drawing.PointF(1.77f,-1.77f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1.06f,-1.06f),new System.Drawing.PointF(-1.77f,-1.77f),},},},},
MultiPointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},},},
MultiPointCentroidSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Left=-0.09f,Top=-0.09f,Width=0.18f,Height=0.18f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0.77f,0.77f),new System.Drawing.PointF(1.48f,1.48f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.77f,0.77f),new System.Drawing.PointF(-1.48f,1.48f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0.77f,-0.77f),new System.Drawing.PointF(1.48f,-1.48f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.77f,-0.77f),new System.Drawing.PointF(-1.48f,-1.48f),},},},},};
SUEO=style;
// Identical to SUEO except that the diameter-1 circles in PointSymbol and MultiPointSymbol are
// filled with a black brush instead of outlined with a pen. The centroid group is repeated
// unchanged.
style=new VectorStyle2(StringTable.StringAt2461())
{PointSize=0.8f,LabelSpacing=1.5f,PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(1.06f,1.06f),new System.Drawing.PointF(1.77f,1.77f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1.06f,1.06f),new System.Drawing.PointF(-1.77f,1.77f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(1.06f,-1.06f),new System.Drawing.PointF(1.77f,-1.77f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1.06f,-1.06f),new System.Drawing.PointF(-1.77f,-1.77f),},},},},
MultiPointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},},},
MultiPointCentroidSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Left=-0.09f,Top=-0.09f,Width=0.18f,Height=0.18f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0.77f,0.77f),new System.Drawing.PointF(1.48f,1.48f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.77f,0.77f),new System.Drawing.PointF(-1.48f,1.48f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0.77f,-0.77f),new System.Drawing.PointF(1.48f,-1.48f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.77f,-0.77f),new System.Drawing.PointF(-1.48f,-1.48f),},},},},};
SUEM=style;
// The style's pens and brushes are red and PointSize is 0.5, but the symbol is four black filled
// ComplexOutlineLayer shapes. Each repeats its first point as its last, closing it into a
// triangle. One is a thin spike from (±0.25, 0) to the apex (0, -3.2). The other three share that
// apex and reach toward (-0.89, -1.63)/(-1.32, -1.87), toward (-1.09, -4.64)/(-0.69, -4.94), and
// level to (1.8, -3.2)/(1.8, -2.7).
style=new VectorStyle2(StringTable.StringAt2463())
{PointSize=0.5f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,0,0)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new ComplexOutlineLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.25f,0f),new System.Drawing.PointF(0f,-3.2f),new System.Drawing.PointF(0.25f,0f),new System.Drawing.PointF(-0.25f,0f),},},new ComplexOutlineLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-3.2f),new System.Drawing.PointF(-0.89f,-1.63f),new System.Drawing.PointF(-1.32f,-1.87f),new System.Drawing.PointF(0f,-3.2f),},},new ComplexOutlineLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-3.2f),new System.Drawing.PointF(-1.09f,-4.64f),new System.Drawing.PointF(-0.69f,-4.94f),new System.Drawing.PointF(0f,-3.2f),},},new ComplexOutlineLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-3.2f),new System.Drawing.PointF(1.8f,-3.2f),new System.Drawing.PointF(1.8f,-2.7f),new System.Drawing.PointF(0f,-3.2f),},},},},};
SUEA=style;
// Light red (RGB 255, 64, 64). Only FillBrush and LabelBrush are set, with no line or polygon pen.
// PointSymbol is one outlined circle of diameter 2.5 (radius 1.25) centred on the origin.
style=new VectorStyle2(StringTable.StringAt2465())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,64,64)),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,64,64)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,64,64),0.18f),Left=-1.25f,Top=-1.25f,Width=2.5f,Height=2.5f,},},},};
SUEL=style;
// Point layout in RGB 191, 191, 0 with left and bottom labels. SupplyLayerGw is identical.
style=new VectorStyle2(StringTable.StringAt2467())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUGU=style;
style=new VectorStyle2(StringTable.StringAt2469())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerGw=style;
// The same layout with a 2 by 1 rectangle centred on the origin as the point symbol.
style=new VectorStyle2(StringTable.StringAt2470())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,PointSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),Left=-1f,Top=-0.5f,Width=2f,Height=1f,},},},};
SUGS=style;
// RGB 191, 191, 0 point layout without label alignment. SupplyLayerGv is identical.
style=new VectorStyle2(StringTable.StringAt2472())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),};
SUGN=style;
style=new VectorStyle2(StringTable.StringAt2474())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,191,191,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,191,191,0)),};
SupplyLayerGv=style;
// Point layout in RGB 210, 0, 210 with left and bottom labels. SupplyLayerCw is identical.
style=new VectorStyle2(StringTable.StringAt2476())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,210,0,210)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,210,0,210),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,210,0,210),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,210,0,210)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUCU=style;
style=new VectorStyle2(StringTable.StringAt2478())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,210,0,210)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,210,0,210),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,210,0,210),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,210,0,210)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SupplyLayerCw=style;
// Point layout in RGB 255, 145, 0. SUTS adds a 2 by 1 rectangle symbol and SUTK repeats SUTU.
style=new VectorStyle2(StringTable.StringAt2479())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,145,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,145,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUTU=style;
// The orange layout plus a 2 by 1 rectangle centred on the origin.
style=new VectorStyle2(StringTable.StringAt2481())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,145,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,145,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,PointSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),Left=-1f,Top=-0.5f,Width=2f,Height=1f,},},},};
SUTS=style;
// Black, with LabelSpacing 2.5. The symbol has three strokes from (0, 0), (-1.5, 0) and (1.5, 0)
// up to the apex (0, -3.7). A filled 0.7 circle centred at (0, -3.35) sits just below the apex.
// Two opposite 90-degree arc pairs (start 135 and 315) lie on circles of diameter 1.75, centred at
// (0, -3.45), and diameter 3, centred at (0, -3.4). Those centres come from Left + Width/2 and Top
// + Height/2, for example -4.9 + 1.5 = -3.4.
style=new VectorStyle2(StringTable.StringAt2483())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=2.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,PointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(0f,-3.7f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1.5f,0f),new System.Drawing.PointF(0f,-3.7f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(1.5f,0f),new System.Drawing.PointF(0f,-3.7f),},},new CircleSymbol(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),Left=-0.35f,Top=-3.7f,Width=0.7f,Height=0.7f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),Left=-0.875f,Top=-4.325f,Width=1.75f,Height=1.75f,StartAngle=135f,SweepAngle=90f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),Left=-0.875f,Top=-4.325f,Width=1.75f,Height=1.75f,StartAngle=315f,SweepAngle=90f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),Left=-1.5f,Top=-4.9f,Width=3f,Height=3f,StartAngle=135f,SweepAngle=90f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),Left=-1.5f,Top=-4.9f,Width=3f,Height=3f,StartAngle=315f,SweepAngle=90f,},},},};
SUTW=style;
// The orange point layout with left and bottom labels and no symbol, value for value the same as
// SUTU.
style=new VectorStyle2(StringTable.StringAt2485())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,145,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,145,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,255,145,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUTK=style;
// Point layout in black built with FromArgb. SUNU and SULL are value-for-value copies.
style=new VectorStyle2(StringTable.StringAt2487())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUSU=style;
style=new VectorStyle2(StringTable.StringAt2489())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SUNU=style;
style=new VectorStyle2(StringTable.StringAt2491())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SULL=style;
// The same as SUSU except for a 0.35 LinePen. The polygon outline stays 0.18.
style=new VectorStyle2(StringTable.StringAt2493())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.35f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
SULO=style;
// Black point layout plus one outlined circle of diameter 1 centred on the origin.
style=new VectorStyle2(StringTable.StringAt2495())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},},},};
SUPK=style;
// The circle's pen is red (RGB 255, 0, 0) even though the rest of the style is black. After it
// come two transparent-outlined rectangles, 1 by 1 and 1.5 by 1, both centred on the origin with
// no Brush set. Whatever those two draw comes only from OutlinedFillLayer's default fill.
style=new VectorStyle2(StringTable.StringAt2601())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,255,0,0),0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent,0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent,0.18f),Left=-0.75f,Top=-0.5f,Width=1.5f,Height=1f,},},},};
SUPW=style;
// PointSymbol: a white-filled circle of diameter 1 and a black-outlined circle with the same
// bounds. ConnectorPen is dashed {1, 1} at width 0.18, which gives equal 0.18 dashes and gaps. It
// is the only ConnectorPen set in this constructor.
style=new VectorStyle2(StringTable.StringAt2603())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.White),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new CircleSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},},},ConnectorPen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f){DashPattern = new float[]{1f,1f},},};
SUPP=style;
// A white circle of diameter 1 centred on the origin. A polyline starts at its top edge (0, -0.5),
// runs to (0, -4.3), jogs to (-1.4, -3.3) and ends at (-1.4, -7.5). A chevron (-2.4, -6.5) to
// (-1.4, -7.5) to (-0.4, -6.5) caps that end, with 45-degree arms about 1.41 long (√2).
style=new VectorStyle2(StringTable.StringAt2605())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.White),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-0.5f),new System.Drawing.PointF(0f,-4.3f),new System.Drawing.PointF(-1.4f,-3.3f),new System.Drawing.PointF(-1.4f,-7.5f),},},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-2.4f,-6.5f),new System.Drawing.PointF(-1.4f,-7.5f),new System.Drawing.PointF(-0.4f,-6.5f),},},},},};
SUPY=style;
// Only a white-filled circle of diameter 1 as the symbol. It has no outline element, so its edge
// is not drawn by this group.
style=new VectorStyle2(StringTable.StringAt2607())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f),LabelSpacing=1.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.White),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},},},};
SUPN=style;
// Both line and polygon outline are dashed {2, 1} at width 0.18, which gives a 0.36 dash and a
// 0.18 gap. LabelSpacing is 2.
style=new VectorStyle2(StringTable.StringAt2609())
{PointSize=0.8f,FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f){DashPattern = new float[]{2f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,0,0),0.18f){DashPattern = new float[]{2f,1f},},LabelSpacing=2f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,0,0)),};
SUPB=style;
// From here on, most ZoneLayer and OT styles repeat the PlotLayer and EG styles above value for
// value, with new objects. ZoneLayerBu matches PlotLayerBu.
style=new VectorStyle2(StringTable.StringAt2251())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.5f),};
ZoneLayerBu=style;
style=new VectorStyle2(StringTable.StringAt2252())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.5f),BufferDistance=-1f,BufferPen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
ZoneLayerBb=style;
// Plain style from its string, like PlotLayerBn.
ZoneLayerBn=new VectorStyle2(StringTable.StringAt2254());
// Repeats PlotLayerBp's {2, 1} outline.
style=new VectorStyle2(StringTable.StringAt2255())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
ZoneLayerBp=style;
// Repeats EGBL's {2, 1} outline.
style=new VectorStyle2(StringTable.StringAt2256())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
OTBL=style;
// Repeats PlotLayerBa's {4, 1} outline (0.72 dash, 0.18 gap).
style=new VectorStyle2(StringTable.StringAt2257())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{4f,1f},},};
OTBA=style;
// Repeats PlotLayerBz's {2, 1} outline.
style=new VectorStyle2(StringTable.StringAt2258())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
ZoneLayerBz=style;
// Plain style from its string, like PlotLayerBy.
OTBY=new VectorStyle2(StringTable.StringAt2259());
// Negative BufferDistance with no BufferPen, like PlotLayerBt.
ZoneLayerBt=new VectorStyle2(StringTable.StringAt2260())
{BufferDistance=-1f,};
// BufferDistance -1 with a {1, 1} BufferPen (0.18 dash, 0.18 gap), like PlotLayerBw.
style=new VectorStyle2(StringTable.StringAt2261())
{BufferDistance=-1f,BufferPen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{1f,1f},},};
ZoneLayerBw=style;
// BufferDistance -1 with the {0.18, 0.82} BufferPen, whose period equals one 0.18 pen width, like
// PlotLayerBi.
style=new VectorStyle2(StringTable.StringAt2262())
{BufferDistance=-1f,BufferPen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{0.18f,0.82f},},};
ZoneLayerBi=style;
// With the next two lines, plain styles repeating PlotLayerBo, PlotLayerBr and PlotLayerBd.
OTBO=new VectorStyle2(StringTable.StringAt2264());
OTBR=new VectorStyle2(StringTable.StringAt2266());
ZoneLayerBd=new VectorStyle2(StringTable.StringAt2268());
// The same LeadSymbol as EGBS: a transparent-outlined 1 by 1 square with a black horizontal stroke
// across its centre.
style=new VectorStyle2(StringTable.StringAt2263())
{
LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent,0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.5f,0f),new System.Drawing.PointF(0.5f,0f),},},},},};
OTBS=style;
// The same LeadSymbol as PlotLayerBj: a 4 by 2 transparent frame with two Size 0.18 BrushLayers at
// (-1, -0.5) and (1, 0.5).
style=new VectorStyle2(StringTable.StringAt2267())
{
LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent,0.18f),Left=-2f,Top=-1f,Width=4f,Height=2f,},new BrushLayer(){Size=0.18f,Offset=new System.Drawing.PointF(-1f,-0.5f),},new BrushLayer(){Size=0.18f,Offset=new System.Drawing.PointF(1f,0.5f),},},},};
ZoneLayerBj=style;
// A black 0.35 outline with BufferDistance -2, twice the -1 used elsewhere. No BufferPen is set.
style=new VectorStyle2(StringTable.StringAt2269())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),BufferDistance=-2f,};
ZoneLayerDk=style;
// This is the only style here that sets PolygonFillBrush rather than FillBrush; it is black. Code
// that reads FillBrush will not see it.
style=new VectorStyle2(StringTable.StringAt2271())
{PolygonFillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.Black),};
ZoneLayerDo=style;
// A black 0.25 outline, LabelSpacing 1.5, and left and bottom label alignment.
style=new VectorStyle2(StringTable.StringAt2273())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.25f),LabelSpacing=1.5f,LabelHorizontalAlignment=LabelStyle.HorizontalAlignmentEnum.Left,LabelVerticalAlignment=LabelStyle.VerticalAlignmentEnum.Bottom,};
ZoneLayerDc=style;
// Black 0.25 outline with LabelSpacing 1.5. OTDS and ZoneLayerDw are value-for-value copies.
style=new VectorStyle2(StringTable.StringAt2275())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.25f),LabelSpacing=1.5f,};
ZoneLayerDz=style;
// Same as ZoneLayerDz.
style=new VectorStyle2(StringTable.StringAt2277())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.25f),LabelSpacing=1.5f,};
OTDS=style;
// Same as ZoneLayerDz.
style=new VectorStyle2(StringTable.StringAt2279())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.25f),LabelSpacing=1.5f,};
ZoneLayerDw=style;
// Sets only LabelSpacing. The outline keeps VectorStyle2's default.
style=new VectorStyle2(StringTable.StringAt2281())
{LabelSpacing=1.5f,};
ZoneLayerDb=style;
// A {2, 1} dashed outline (0.36 dash, 0.18 gap). The VertexSymbol holds two 1 by 1 squares centred
// on the origin: the first filled with a white brush, the second with no brush or pen set, so its
// look comes from OutlinedFillLayer's defaults.
style=new VectorStyle2(StringTable.StringAt2283())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},LabelSpacing=1.5f,
VertexSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.White),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new OutlinedFillLayer(){Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},},},};
ZoneLayerDa=style;
// Black 0.25 outline with LabelSpacing 1.5, the same values as ZoneLayerDz.
style=new VectorStyle2(StringTable.StringAt2285())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.25f),LabelSpacing=1.5f,};
ZoneLayerDm=style;
// PointSymbol: three PenLayers with no Pen set, so their colour and width come from PenLayer's
// default. They draw a short stroke (0, 0) to (1, 0), a stem (0, 0) to (0, -3), and a crossbar
// (-1, -2) to (1, -2).
style=new VectorStyle2(StringTable.StringAt2287())
{
PointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(1f,0f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(0f,-3f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1f,-2f),new System.Drawing.PointF(1f,-2f),},},},},};
ZoneLayerDf=style;
// PointSymbol: a circle of diameter 2 centred on the origin, a stem from its edge (0, -1) to (0,
// -3), and two 1.75 by 1 half-ellipse arcs (start 180, sweep 180) centred at (0.875, -2.5) and
// (-0.875, -2.5), which meet at x 0. FirstVertexSymbol repeats only the two arcs with Top -0.5, so
// their centres sit at y 0, shifted 2.5 from the PointSymbol copies.
style=new VectorStyle2(StringTable.StringAt2393())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.25f),
PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Left=-1f,Top=-1f,Width=2f,Height=2f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-1f),new System.Drawing.PointF(0f,-3f),},},new ArcSymbol(){Left=0f,Top=-3f,Width=1.75f,Height=1f,StartAngle=180f,SweepAngle=180f,},new ArcSymbol(){Left=-1.75f,Top=-3f,Width=1.75f,Height=1f,StartAngle=180f,SweepAngle=180f,},},},
FirstVertexSymbol=new StyleGroup{Elements=new StyleElement[]{new ArcSymbol(){Left=0f,Top=-0.5f,Width=1.75f,Height=1f,StartAngle=180f,SweepAngle=180f,},new ArcSymbol(){Left=-1.75f,Top=-0.5f,Width=1.75f,Height=1f,StartAngle=180f,SweepAngle=180f,},},},};
ZoneLayerDt=style;
style=new VectorStyle2(StringTable.StringAt2395())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.25f),
PointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1.5f,0f),new System.Drawing.PointF(1.5f,0f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.75f,0f),new System.Drawing.PointF(-0.75f,-2.25f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0.75f,0f),new System.Drawing.PointF(0.75f,-2.25f),},},new ArcSymbol(){Left=-0.75f,Top=-2.75f,Width=1.5f,Height=1.5f,StartAngle=180f,SweepAngle=180f,},},},
FirstVertexSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1.5f,1.5f),new System.Drawing.PointF(1.5f,1.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.75f,1.5f),new System.Drawing.PointF(-0.75f,-0.75f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0.75f,1.5f),new System.Drawing.PointF(0.75f,-0.75f),},},new ArcSymbol(){Left=-0.75f,Top=-1.25f,Width=1.5f,Height=1.5f,StartAngle=180f,SweepAngle=180f,},},},};
ZoneLayerDp=style;
// A black 0.5 outline dashed {4, 2}, which gives a 2.0 dash and a 1.0 gap, for a period of 3.0.
// This is the longest dash period in the file.
style=new VectorStyle2(StringTable.StringAt2397())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.5f){DashPattern = new float[]{4f,2f},},LabelSpacing=1.5f};
ZoneLayerDr=style;
style=new VectorStyle2(StringTable.StringAt2399())
{
LineSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-5.59f,Top=-0.59000003f,Width=11.189f,Height=1.1800001f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-5.5f,-0.5f),new System.Drawing.PointF(5.5f,-0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-5.5f,0.5f),new System.Drawing.PointF(5.5f,0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1f,0.5f),new System.Drawing.PointF(0f,-0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0.5f),new System.Drawing.PointF(1f,-0.5f),},},},},
TrailSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-5.59f,Top=-0.59000003f,Width=11.189f,Height=1.1800001f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-5.5f,-0.5f),new System.Drawing.PointF(5.5f,-0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-5.5f,0.5f),new System.Drawing.PointF(5.5f,0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1f,0.5f),new System.Drawing.PointF(0f,-0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,0.5f),new System.Drawing.PointF(1f,-0.5f),},},},},
EndpointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-0.5f),new System.Drawing.PointF(0f,0.5f),},},},},};
ZoneLayerDn=style;
// PointSymbol: one circle of diameter 1 centred on the origin. No pen or brush is set, so its look
// comes from CircleSymbol's defaults.
style=new VectorStyle2(StringTable.StringAt2401())
{
PointSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},},},};
ZoneLayerDd=style;
// Sets only PointSize 0.8 and LabelSpacing 1.5.
style=new VectorStyle2(StringTable.StringAt2402())
{PointSize=0.8f,LabelSpacing=1.5f,};
ZoneLayerDi=style;
// LineSymbol: a transparent frame 15 by 0.7 centred on the origin, a BrushLayer of Size 0.7 with
// no Brush set, and a black 0.35 stroke along the x axis from -7.5 to 7.5, the full width of the
// frame.
style=new VectorStyle2(StringTable.StringAt2405())
{
LineSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-7.5f,Top=-0.35f,Width=15f,Height=0.7f,},new BrushLayer(){Size=0.7f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-7.5f,0f),new System.Drawing.PointF(7.5f,0f),},},},},};
OTOO=style;
// LineCentroidSymbol: two quarter arcs of radius 3. The first lies on the circle centred at (-3,
// 0), starting at 270; the second on the circle centred at (3, 0), starting at 180. Both circles
// pass through the origin.
style=new VectorStyle2(StringTable.StringAt2407())
{
LineCentroidSymbol=new StyleGroup{Elements=new StyleElement[]{new ArcSymbol(){Left=-6f,Top=-3f,Width=6f,Height=6f,StartAngle=270f,SweepAngle=90f,},new ArcSymbol(){Left=0f,Top=-3f,Width=6f,Height=6f,StartAngle=180f,SweepAngle=90f,},},},};
OTOB=style;
// Only the second of OTOB's two quarter arcs: radius 3, centred at (3, 0), start 180, sweep 90.
style=new VectorStyle2(StringTable.StringAt2409())
{
LineCentroidSymbol=new StyleGroup{Elements=new StyleElement[]{new ArcSymbol(){Left=0f,Top=-3f,Width=6f,Height=6f,StartAngle=180f,SweepAngle=90f,},},},};
OTOF=style;
// Line and polygon outline both dashed {3, 1} at width 0.18 (0.54 dash, 0.18 gap). ZoneLayerKu is
// a value-for-value copy.
style=new VectorStyle2(StringTable.StringAt2411())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{3f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{3f,1f},},LabelSpacing=1.5f,};
ZoneLayerKj=style;
// A solid black 0.25 LinePen with no polygon pen set, so polygons keep the default outline.
style=new VectorStyle2(StringTable.StringAt2413())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.25f),LabelSpacing=1.5f,};
ZoneLayerKk=style;
// Line and polygon outline dashed {2, 1} (0.36 dash, 0.18 gap). ZoneLayerKg is identical.
style=new VectorStyle2(StringTable.StringAt2415())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},LabelSpacing=1.5f,};
ZoneLayerKc=style;
// Same as ZoneLayerKc.
style=new VectorStyle2(StringTable.StringAt2417())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},LabelSpacing=1.5f,};
ZoneLayerKg=style;
// Same as ZoneLayerKj.
style=new VectorStyle2(StringTable.StringAt2419())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{3f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{3f,1f},},LabelSpacing=1.5f,};
ZoneLayerKu=style;
// Sets only LabelSpacing.
style=new VectorStyle2(StringTable.StringAt2421())
{LabelSpacing=1.5f,};
ZoneLayerKr=style;
// The same LeadSymbol as EGBS and OTBS.
style=new VectorStyle2(StringTable.StringAt2423())
{
LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent,0.18f),Left=-0.5f,Top=-0.5f,Width=1f,Height=1f,},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0.5f,0f),new System.Drawing.PointF(0.5f,0f),},},},},};
ZoneLayerKs=style;
// A solid black 0.35 outline. ZoneLayerKw and OTKE repeat it.
style=new VectorStyle2(StringTable.StringAt2425())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),};
ZoneLayerKm=style;
// Line and outline dashed {1, 1.6} at width 0.35, which gives a 0.35 dash and a 0.56 gap, for a
// period of 0.91. EndpointSymbol is a chevron with its vertex at the origin and arms to (1, ±0.8)
// on the positive-x side, drawn at the same 0.35 width.
style=new VectorStyle2(StringTable.StringAt2427())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f){DashPattern = new float[]{1f,1.6f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f){DashPattern = new float[]{1f,1.6f},},
EndpointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(1f,-0.8f),new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(1f,0.8f),},},},},};
ZoneLayerKz=style;
// Same as ZoneLayerKm.
style=new VectorStyle2(StringTable.StringAt2429())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),};
ZoneLayerKw=style;
// Same as ZoneLayerKm.
style=new VectorStyle2(StringTable.StringAt2431())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),};
OTKE=style;
style=new VectorStyle2(StringTable.StringAt2433())
{
LineSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-3.5f,Top=-0.53f,Width=7f,Height=0.88f,},new CircleSymbol(){Left=-0.35f,Top=-0.35f,Width=0.7f,Height=0.7f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-3.5f,0f),new System.Drawing.PointF(-0.18f,0f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0.18f,0f),new System.Drawing.PointF(3.5f,0f),},},},},};
ZoneLayerKb=style;
// LineSymbol: rails at y ±0.5 from x -13 to 13, with a V of two diagonals from (0, -0.5) to (±1.5,
// 0.5). EndpointSymbol is one bar at x 0 spanning between the rails, the same bar as
// ZoneLayerDn's.
style=new VectorStyle2(StringTable.StringAt2435())
{
LineSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-13f,Top=-0.68f,Width=26f,Height=0.68f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-13f,-0.5f),new System.Drawing.PointF(13f,-0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-13f,0.5f),new System.Drawing.PointF(13f,0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-0.5f),new System.Drawing.PointF(-1.5f,0.5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-0.5f),new System.Drawing.PointF(1.5f,0.5f),},},},},
EndpointSymbol=new StyleGroup{Elements=new StyleElement[]{new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-0.5f),new System.Drawing.PointF(0f,0.5f),},},},},};
ZoneLayerKy=style;
// A solid black 0.35 LinePen only.
style=new VectorStyle2(StringTable.StringAt2437())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),};
ZoneLayerKt=style;
// Sets only LabelSpacing. ZoneLayerKa below is identical.
style=new VectorStyle2(StringTable.StringAt2439())
{LabelSpacing=1.5f,};
ZoneLayerKn=style;
// Same as ZoneLayerKn.
style=new VectorStyle2(StringTable.StringAt2441())
{LabelSpacing=1.5f,};
ZoneLayerKa=style;
// LabelSpacing plus a VertexSymbol of one 1.2 by 1.2 square centred on the origin. It has no pen
// or brush, so its look comes from OutlinedFillLayer's defaults.
style=new VectorStyle2(StringTable.StringAt2442())
{LabelSpacing=1.5f,
VertexSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Left=-0.6f,Top=-0.6f,Width=1.2f,Height=1.2f,},},},};
ZoneLayerKl=style;
// Sets only LabelSpacing.
style=new VectorStyle2(StringTable.StringAt2340())
{LabelSpacing=1.5f,};
ZoneLayerKi=style;
// A {2, 1} dashed outline. The LeadSymbol has a 16 by 16 transparent frame. Circles of diameter 2
// are centred at (4, -4) and (-4, 4), on one diagonal. Chevrons (-5, -3) to (-4, -5) to (-3, -3)
// and (3, 5) to (4, 3) to (5, 5) lie on the other diagonal. The marks have no pens set, so they
// use element defaults.
style=new VectorStyle2(StringTable.StringAt2342())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},
LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-8f,Top=-8f,Width=16f,Height=16f,},new CircleSymbol(){Left=3f,Top=-5f,Width=2f,Height=2f,},new CircleSymbol(){Left=-5f,Top=3f,Width=2f,Height=2f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-5f,-3f),new System.Drawing.PointF(-4f,-5f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-4f,-5f),new System.Drawing.PointF(-3f,-3f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(3f,5f),new System.Drawing.PointF(4f,3f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(4f,3f),new System.Drawing.PointF(5f,5f),},},},},};
ZoneLayerZz=style;
// A {2, 1} dashed outline. The LeadSymbol has a 12 by 12 frame, circles of diameter 2 centred at
// (-3, -3) and (3, 3), and three-quarter arcs (start 135, sweep 270) centred at (3, -3) and (-3,
// 3), so each diagonal carries one kind of mark.
style=new VectorStyle2(StringTable.StringAt2344())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},
LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-6f,Top=-6f,Width=12f,Height=12f,},new CircleSymbol(){Left=-4f,Top=-4f,Width=2f,Height=2f,},new CircleSymbol(){Left=2f,Top=2f,Width=2f,Height=2f,},new ArcSymbol(){Left=2f,Top=-4f,Width=2f,Height=2f,StartAngle=135f,SweepAngle=270f,},new ArcSymbol(){Left=-4f,Top=2f,Width=2f,Height=2f,StartAngle=135f,SweepAngle=270f,},},},};
ZoneLayerZk=style;
// A {2, 1} dashed outline. The LeadSymbol has a 10 by 6 frame and two crosses. The first is a
// vertical stroke at x -2.5 from y -3 to 0 with a bar at y -2 from x -3.5 to -1.5. The second is
// the first moved by (5, 3); for example, (-2.5, -3) becomes (2.5, 0).
style=new VectorStyle2(StringTable.StringAt2346())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},
LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-5f,Top=-3f,Width=10f,Height=6f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-2.5f,-3f),new System.Drawing.PointF(-2.5f,0f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-1.5f,-2f),new System.Drawing.PointF(-3.5f,-2f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(2.5f,0f),new System.Drawing.PointF(2.5f,3f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(1.5f,1f),new System.Drawing.PointF(3.5f,1f),},},},},};
ZoneLayerZc=style;
// A {2, 1} dashed outline. The LeadSymbol has a 10 by 10 frame and two pairs of vertical strokes,
// each 1.5 long. The first pair is at x -3 and -2, from y -3.25 to -1.75. The second is the first
// moved by (5, 5), at x 2 and 3 from y 1.75 to 3.25.
style=new VectorStyle2(StringTable.StringAt2348())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},
LeadSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-5f,Top=-5f,Width=10f,Height=10f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-3f,-3.25f),new System.Drawing.PointF(-3f,-1.75f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-2f,-3.25f),new System.Drawing.PointF(-2f,-1.75f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(2f,1.75f),new System.Drawing.PointF(2f,3.25f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(3f,1.75f),new System.Drawing.PointF(3f,3.25f),},},},},};
ZoneLayerZt=style;
style=new VectorStyle2(StringTable.StringAt2350())
{FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,128,0)),
PointSymbol=new StyleGroup{Elements=new StyleElement[]{new BrushLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,128,0)),Size=0.2f,Offset=new System.Drawing.PointF(0f,0f),},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,128,0),0.18f),Left=0.1f,Top=-0.7f,Width=1.4f,Height=1.4f,StartAngle=300f,SweepAngle=120f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,128,0),0.18f),Left=-0.45f,Top=-1.46f,Width=1.4f,Height=1.4f,StartAngle=228f,SweepAngle=120f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,128,0),0.18f),Left=-1.35f,Top=-1.17f,Width=1.4f,Height=1.4f,StartAngle=156f,SweepAngle=120f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,128,0),0.18f),Left=-1.35f,Top=-0.23f,Width=1.4f,Height=1.4f,StartAngle=84f,SweepAngle=120f,},new ArcSymbol(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,128,0),0.18f),Left=-0.45f,Top=0.06f,Width=1.4f,Height=1.4f,StartAngle=12f,SweepAngle=120f,},},},};
ZoneLayerZl=style;
// A 0.2 centre dot and one closed polyline of 11 points, whose first and last point are both (0,
// -0.61); -0f and 0f are the same value. The outer points (-0.94, -1.29), (-1.52, 0.49), (0, 1.6),
// (1.52, 0.49) and (0.94, -1.29) all lie about 1.6 from the origin. The inner points lie about
// 0.61 away, giving a five-pointed star with one tip at (0, 1.6).
style=new VectorStyle2(StringTable.StringAt2352())
{FillBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,128,0)),
PointSymbol=new StyleGroup{Elements=new StyleElement[]{new BrushLayer(){Brush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,0,128,0)),Size=0.2f,Offset=new System.Drawing.PointF(0f,0f),},new PenLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,0,128,0),0.18f),Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-0f,-0.61f),new System.Drawing.PointF(-0.94f,-1.29f),new System.Drawing.PointF(-0.58f,-0.19f),new System.Drawing.PointF(-1.52f,0.49f),new System.Drawing.PointF(-0.36f,0.49f),new System.Drawing.PointF(0f,1.6f),new System.Drawing.PointF(0.36f,0.49f),new System.Drawing.PointF(1.52f,0.49f),new System.Drawing.PointF(0.58f,-0.19f),new System.Drawing.PointF(0.94f,-1.29f),new System.Drawing.PointF(0f,-0.61f),},},},},};
ZoneLayerZg=style;
// PointSize 0.8 with line and outline dashed {2, 1} at 0.18 (0.36 dash, 0.18 gap).
style=new VectorStyle2(StringTable.StringAt2354())
{PointSize=0.8f,LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},LabelSpacing=1.5f,};
ZoneLayerZi=style;
// Sets only LabelSpacing.
style=new VectorStyle2(StringTable.StringAt2356())
{LabelSpacing=1.5f,};
ZoneLayerSb=style;
// A {2, 1} dashed outline. The FirstVertexSymbol holds five circles of diameter 3 in two rows.
// Three are centred at x -3.8, 0 and 3.8 with y -0.75, and two at x -1.9 and 1.9 with y 0.75. Each
// centre is Left + 1.5 and Top + 1.5, for example -5.3 + 1.5 = -3.8.
style=new VectorStyle2(StringTable.StringAt2358())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},
FirstVertexSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Left=-5.3f,Top=-2.25f,Width=3f,Height=3f,},new CircleSymbol(){Left=-1.5f,Top=-2.25f,Width=3f,Height=3f,},new CircleSymbol(){Left=2.3f,Top=-2.25f,Width=3f,Height=3f,},new CircleSymbol(){Left=-3.4f,Top=-0.75f,Width=3f,Height=3f,},new CircleSymbol(){Left=0.4f,Top=-0.75f,Width=3f,Height=3f,},},},};
OTSP=style;
// The same outline with three circles of diameter 3, centred at (-1.9, -0.75), (1.9, -0.75) and
// (0, 0.75). The two outer ones sit on the upper row and the third is centred below them.
style=new VectorStyle2(StringTable.StringAt2360())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},
FirstVertexSymbol=new StyleGroup{Elements=new StyleElement[]{new CircleSymbol(){Left=-3.4f,Top=-2.25f,Width=3f,Height=3f,},new CircleSymbol(){Left=0.4f,Top=-2.25f,Width=3f,Height=3f,},new CircleSymbol(){Left=-1.5f,Top=-0.75f,Width=3f,Height=3f,},},},};
ZoneLayerSz=style;
// LineSymbol: a transparent frame, a single rail at y -0.3 from x -5 to 5, and one diagonal from
// (0, -0.3) to (-1, 0.3).
style=new VectorStyle2(StringTable.StringAt2362())
{
LineSymbol=new StyleGroup{Elements=new StyleElement[]{new OutlinedFillLayer(){Pen=new System.Drawing.Pen(System.Drawing.Color.Transparent),Left=-5f,Top=-0.48000002f,Width=10f,Height=0.48000002f,},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(-5f,-0.3f),new System.Drawing.PointF(5f,-0.3f),},},new PenLayer(){Points=new System.Drawing.PointF[]{new System.Drawing.PointF(0f,-0.3f),new System.Drawing.PointF(-1f,0.3f),},},},},};
OTSW=style;
// Line and outline dashed {2, 1} at 0.18. No label settings are set.
style=new VectorStyle2(StringTable.StringAt2364())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
OTSI=style;
// Line and outline in RGB 89, 217, 255 at width 0.18, with LabelSpacing 2.5 and a label brush of
// the same colour. OTWS is a value-for-value copy.
style=new VectorStyle2(StringTable.StringAt2366())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,89,217,255),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,89,217,255),0.18f),LabelSpacing=2.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,89,217,255)),};
ZoneLayerWp=style;
// Same as ZoneLayerWp.
style=new VectorStyle2(StringTable.StringAt2368())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,89,217,255),0.18f),PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.FromArgb(255,89,217,255),0.18f),LabelSpacing=2.5f,LabelBrush=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255,89,217,255)),};
OTWS=style;
// Built as ReferenceStyle instead of VectorStyle2 and assigned directly, without going through
// style. It carries line and outline pens dashed {2, 1}. ZoneLayerWg repeats these settings.
ZoneLayerWw=new ReferenceStyle(StringTable.StringAt2370())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
// Line and outline dashed {1, 1} at 0.18 (equal 0.18 dashes and gaps), with LabelSpacing 1.5.
style=new VectorStyle2(StringTable.StringAt2372())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{1f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{1f,1f},},LabelSpacing=1.5f,};
ZoneLayerWm=style;
// Solid black 0.35 outline with LabelSpacing 1.5. ZoneLayerWl and ZoneLayerWz repeat it.
style=new VectorStyle2(StringTable.StringAt2374())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),LabelSpacing=1.5f,};
ZoneLayerWj=style;
// Same as ZoneLayerWj.
style=new VectorStyle2(StringTable.StringAt2376())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),LabelSpacing=1.5f,};
ZoneLayerWl=style;
// A ReferenceStyle with the same two {2, 1} dashed pens as ZoneLayerWw.
ZoneLayerWg=new ReferenceStyle(StringTable.StringAt2378())
{LinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
// Same as ZoneLayerWj.
style=new VectorStyle2(StringTable.StringAt2380())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.35f),LabelSpacing=1.5f,};
ZoneLayerWz=style;
// Plain style from its string with every property at its default.
ZoneLayerWt=new VectorStyle2(StringTable.StringAt2382());
// Sets only LabelSpacing.
style=new VectorStyle2(StringTable.StringAt2384())
{LabelSpacing=1.5f,};
ZoneLayerWo=style;
// Sets only PointSize 0.8.
style=new VectorStyle2(StringTable.StringAt2386())
{PointSize=0.8f,};
ZoneLayerWi=style;
// A ReferenceStyle from its string alone. OTRK next adds only a {2, 1} dashed polygon outline on
// top of the same kind of object.
OTRU=new ReferenceStyle(StringTable.StringAt2388());
OTRK=new ReferenceStyle(StringTable.StringAt2390())
{PolygonOutlinePen=new System.Drawing.Pen(System.Drawing.Color.Black,0.18f){DashPattern = new float[]{2f,1f},},};
// Sets only PointSize 0.18 and LabelSpacing 1.5. OTRN is identical, and these two are the last
// members assigned here.
style=new VectorStyle2(StringTable.StringAt2496())
{PointSize=0.18f,LabelSpacing=1.5f,};
OTRS=style;
// Same as OTRS.
style=new VectorStyle2(StringTable.StringAt2498())
{PointSize=0.18f,LabelSpacing=1.5f,};
OTRN=style;
	}
}
}
