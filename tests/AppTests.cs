/*
 * Loads a GML file into a fresh Manager and checks what the app builds on top of it. It checks the
 * row views that features convert to, the numeric sort of land register units, and links set by
 * hand and then resolved. It also renders parcel and conduit geometries to a bitmap through their
 * layer styles, and writes style symbols into a DXF document that it reads back as group-code
 * pairs. Each test calls Load again, so edits made to features in one test never reach another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using App.DataBrowser;
using App.Resources;
using Cadastre;
using DefaultStyles;
using DxfShapes;
using EgibReference;
using Gesut;
using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.GML;
using GMLLib2.RCN;
using GMLRejestrGruntow2.Mapa.Style;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using SharpMap;
using Xunit;

// 008's string table has no data, so the loader skips every element whose name comes from it
// (a share's, a marriage's, a parcel's attributes and links). The tests load what plain names
// carry and set the rest on the loaded features, as the attribute editor would, then let the
// collection resolve the links.
public class AppTests
{
    /// <summary>
    /// The data files are copied beside the test assembly, so the path is built from the base
    /// directory rather than the working directory.
    /// </summary>
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "app");

    static Manager Load() => new Manager(Path.Combine(Data, "app.gml"));

    /// <summary>
    /// The cast throws InvalidCastException when the id belongs to a feature of a different type.
    /// </summary>
    static T Feature<T>(Manager manager, string id) where T : FeatureMember => (T)manager.FeatureCollection.FindById(id);

    [Fact]
    public void Rows_WrapLoadedFeatures_AndShowTheirColumns()
    {
        Manager manager = Load();
        // The feature is cast to its row type; the row's properties are the grid columns checked
        // below.
        var person = (PersonView)Feature<EGB_OsobaFizyczna>(manager, "PL.PZGiK.1.EGiB_OF1");
        Assert.Equal("Kowalski-Nowak", person.Nazwisko);
        Assert.Equal("80010112345", person.Pesel);
        Assert.Equal("Kowalski-Nowak Jan Adam", person.ToString());
        // The sort key follows the surname-first setting, as the name does.
        Assert.Equal("Kowalski-Nowak Jan", person.GetSortName());
        // The setting is shared by every test in the process, so the finally block puts it back to
        // true even when the assert fails.
        AppSettings.Default.Raporty_NazwiskoPierwsze = false;
        try { Assert.Equal("Jan Kowalski-Nowak", person.GetSortName()); }
        finally { AppSettings.Default.Raporty_NazwiskoPierwsze = true; }

        var institution = (InstitutionView)Feature<EGB_Instytucja>(manager, "PL.PZGiK.1.EGiB_I1");
        Assert.Equal("Gmina Testowo", institution.NazwaPelna);
        Assert.Equal("123456785", institution.Regon);

        var unit = (BuildingRegisterUnit)Feature<EGB_JednostkaRejestrowaBudynkow>(manager, "PL.PZGiK.1.EGiB_JRB1");
        Assert.Equal("5", unit.Budynki);

        var device = (HeatNetworkDevice)Feature<GES_UrzadzeniaSiecCieplownicza>(manager, "PL.PZGiK.1.GESUT_C1");
        Assert.Equal("Ciepłownia Miejska", device.WLADAJACY);
        Assert.Equal("C-17", device.IdBranzowy);
        // ToRow picks the row class from the feature's type, and IsType requires exactly
        // GasNetworkDevice, not a base or sibling row class.
        var gas = Assert.IsType<GasNetworkDevice>(DeterminationBase.ToRow(Feature<GES_UrzadzeniaSiecGazowa>(manager, "PL.PZGiK.1.GESUT_G1")));
        Assert.Equal("G-3", gas.IdBranzowy);

        var realEstate = (RealEstateRow)Feature<RCN_Nieruchomosc>(manager, "PL.PZGiK.1.RCN_N1");
        Assert.Equal("lokal mieszkalny", realEstate.Opis);
        Assert.Equal("T/15/2021", realEstate.Transakcje);
    }

    [Fact]
    public void RegisterUnits_SortByPrecinctAndNumber_AsNumbers()
    {
        Manager manager = Load();
        List<LandRegistryUnit> units = manager.FeatureCollection.Values.OfType<EGB_JednostkaRejestrowaGruntow>().Select(u => (LandRegistryUnit)u).ToList();
        // Sort uses the units' own ordering; "…0001.2" before "…0001.10" shows the numbers compare
        // as numbers, since a text compare would put "10" first.
        units.Sort();
        Assert.Equal(new[] { "146502_8.0001.2", "146502_8.0001.10", "146502_8.0002.1" }, units.Select(u => u.IdJednostkiRejestrowej));
    }

    [Fact]
    public void Share_OfAMarriage_ShowsRightShareAndRealEstate_AndBoundaryPointsTheOwners()
    {
        Manager manager = Load();
        var share = Feature<EGB_UdzialWeWlasnosci>(manager, "PL.PZGiK.1.EGiB_U1");
        var marriage = Feature<EGB_Malzenstwo>(manager, "PL.PZGiK.1.EGiB_M1");
        var parcel = Feature<EGB_DzialkaEwidencyjna>(manager, "PL.PZGiK.1.EGiB_D1");
        // The marriage's second and third persons are OF2 and OF1, and that order reappears in the
        // boundary point's owner list below.
        marriage.OsobaFizyczna2 = new Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>(new XLink("PL.PZGiK.1.EGiB_OF2"));
        marriage.OsobaFizyczna3 = new Reference<EGB_Malzenstwo, EGB_OsobaFizyczna>(new XLink("PL.PZGiK.1.EGiB_OF1"));
        share.RodzajPrawa = EGB_RodzajPrawa.wlasnosc;
        share.LicznikUlamkaOkreslajacegoWartoscUdzialu = 1;
        share.MianownikUlamkaOkreslajacegoWartoscUdzialu = 2;
        // Both the share and the parcel point at unit G2, which is how the boundary point later
        // finds the marriage as the parcel's owner.
        share.PodmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_Podmiot>(new XLink("PL.PZGiK.1.EGiB_M1"));
        share.PrzedmiotUdzialuWlasnosci = new Reference<EGB_UdzialWeWlasnosci, EGB_JednostkaRejestrowa>(new XLink("PL.PZGiK.1.EGiB_G2"));
        parcel.IdDzialki = "146502_8.0001.12/3";
        parcel.JRG2 = new Reference<EGB_DzialkaEwidencyjna, EGB_JednostkaRejestrowaGruntow>(new XLink("PL.PZGiK.1.EGiB_G2"));
        // ResolveReferences is asserted empty, meaning every XLink set above found its target in
        // the collection.
        Assert.Empty(manager.FeatureCollection.ResolveReferences());

        var right = (OwnershipRight)share;
        Assert.Equal("własność", right.RodzajPrawa);
        // The share text is numerator, separator text, denominator, built from the 1 and 2 set
        // above.
        Assert.Equal("1" + StringTable.StringAt1198() + "2", right.Udzial);
        Assert.Equal("146502_8.0001.12/3", right.Nieruchomosci);
        Assert.Equal(right.RodzajPrawa, ((OwnershipShare)right).RodzajPrawa);

        var couple = (MarriageView)marriage;
        Assert.Equal("Kowalska Ewa", couple.OsobaFizyczna2);
        Assert.Equal("Kowalski-Nowak Jan Adam", couple.OsobaFizyczna3);

        // The parcel is passed as parcel A and every other neighbour argument is null, so B's
        // owner list must come out empty rather than throw.
        var point = new BoundaryPointParcels(null, 1, parcel, null, null, null, null);
        // DzialkaAnr keeps only the part after the precinct number: "146502_8.0001.12/3" gives
        // "12/3".
        Assert.Equal("12/3", point.DzialkaAnr);
        Assert.Same(marriage, point.DzialkaAWlasciciele.Single());
        // The single-owner list expands the marriage into its two persons, in the order
        // OsobaFizyczna2, OsobaFizyczna3.
        Assert.Equal(new FeatureMember[] { marriage.OsobaFizyczna2.TargetObject, marriage.OsobaFizyczna3.TargetObject }, point.DzialkaAWlascicielePojedynczo);
        Assert.Empty(point.DzialkaBWlasciciele);
    }

    // A 200 x 200 image over 10 m: 0.05 m a pixel, so a 0.18 mm pen at the symbol scale is about
    // two pixels wide.
    static Bitmap Render(TalbedexLayerRenderer renderer, params Geometry[] geometries)
    {
        var bitmap = new Bitmap(200, 200);
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            graphics.Clear(Color.White);
            // The viewport is centred on (500, 500) and 10 m wide, so x runs 495 to 505 left to
            // right and y runs 505 to 495 top to bottom, both at 0.05 m a pixel.
            var viewport = new MapViewport(new Coordinate(500, 500), 10, new Size(200, 200));
            foreach (Geometry geometry in geometries) renderer.Render(viewport, geometry, graphics);
        }
        return bitmap;
    }

    static (Geometry parcel, Geometry conduit) ParcelAndConduit(Manager manager)
    {
        var reader = new WKTReader();
        // The square spans pixels 40 to 160 both ways, so its centre pixel (100, 100) lies inside
        // but away from every edge.
        Geometry parcel = reader.Read("POLYGON ((497 497, 503 497, 503 503, 497 503, 497 497))");
        parcel.UserData = Feature<EGB_DzialkaEwidencyjna>(manager, "PL.PZGiK.1.EGiB_D1");
        Geometry conduit = reader.Read("LINESTRING (496 496, 504 496)");
        conduit.UserData = Feature<GES_PrzewodElektroenergetyczny>(manager, "PL.PZGiK.1.GESUT_E1");
        return (parcel, conduit);
    }

    /// <summary>
    /// Checks the pixel and the two pixels either side of it, horizontally and vertically (offsets
    /// -2 to 2), so a pen that rounds a pixel off still matches.
    /// </summary>
    static bool Near(Bitmap bitmap, int x, int y, Func<Color, bool> test) =>
        Enumerable.Range(-2, 5).Any(d => test(bitmap.GetPixel(x + d, y)) || test(bitmap.GetPixel(x, y + d)));

    [Fact]
    public void Renderer_DrawsParcelAndConduit_InTheColoursOfTheirLayers()
    {
        (Geometry parcel, Geometry conduit) = ParcelAndConduit(Load());
        var renderer = new TalbedexLayerRenderer(null, new StyleWarstwTalbedex(), new StyleWarstwTalbedex());
        using (Bitmap bitmap = Render(renderer, parcel, conduit))
        {
            // The parcel (EGDE) edge x = 497 is pixel column 40, the conduit (SUEP) y = 496 pixel row 180.
            Assert.True(Near(bitmap, 40, 100, c => c.G > 100 && c.R < 100 && c.B < 100));
            Assert.True(Near(bitmap, 100, 180, c => c.R > 200 && c.G < 100 && c.B < 100));
            // The parcel's interior and a far corner stay white, so the layer draws an outline
            // only and nothing outside the geometry.
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(100, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
        }
        // A person feature placed on the map draws nothing: the pixel under its point stays white.
        Geometry person = new NetTopologySuite.Geometries.Point(500, 500) { UserData = Feature<EGB_OsobaFizyczna>(Load(), "PL.PZGiK.1.EGiB_OF1") };
        using (Bitmap bitmap = Render(renderer, person))
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(100, 100).ToArgb());
    }

    [Fact]
    public void ColorOverride_RecoloursEveryLayer_AndNullRestoresTheReferenceColours()
    {
        (Geometry parcel, Geometry conduit) = ParcelAndConduit(Load());
        var renderer = new TalbedexLayerRenderer(null, new StyleWarstwTalbedex(), new StyleWarstwTalbedex());
        // With the override set, both layers' strokes come out blue instead of their own colours.
        renderer.ColorOverride = Color.Blue;
        using (Bitmap bitmap = Render(renderer, parcel, conduit))
            Assert.True(Near(bitmap, 40, 100, c => c.B > 150 && c.G < 100 && c.R < 100));
        // Setting null again brings the parcel edge back to its green layer colour.
        renderer.ColorOverride = null;
        using (Bitmap bitmap = Render(renderer, parcel))
            Assert.True(Near(bitmap, 40, 100, c => c.G > 100 && c.B < 100));
    }

    [Fact]
    public void Symbols_BecomeDxfEntities_OnTheLayersOfTheirStyles()
    {
        // The cache is rebuilt first, and the EGUG style is cloned so that replacing its point
        // symbol leaves the cached style untouched.
        LayerStyleCache.RefreshAll();
        var style = (VectorStyle2)LayerStyleCache.StyleWarstw.EGUG.Clone();
        style.PointSymbol = new StyleGroup
        {
            Elements = new StyleElement[]
            {
                new OutlinedFillLayer { Left = -1, Top = -1, Width = 2, Height = 2 },
                new CircleSymbol { Left = -0.5f, Top = -1.5f, Width = 1, Height = 1 },
                new BrushLayer { Size = 0.5f, Offset = new PointF(0, 2) },
                new PenLayer { Points = new[] { new PointF(0, 0), new PointF(1, 0) } },
            }
        };
        var layer = new DxfLayerStyle("EGUG", style);
        var document = new netDxf.DxfDocument();
        // The last argument scales symbol units by 2. The circle's centre offset (0, -1) becomes
        // (0, -2), and with y flipped it lands at 2002; its radius of 0.5 becomes 1.
        DxfShape.AddSymbol(document, style.PointSymbol, new netDxf.Vector2(1000, 2000), 0, 2);
        DxfShape.AddSymbol(document, LayerStyleCache.StyleWarstw.PlotLayerPgn.PointSymbol, new netDxf.Vector2(0, 0), 0, 1);
        string file = Path.GetTempFileName();
        document.Save(file);

        string[] lines = File.ReadAllLines(file).Select(l => l.Trim()).ToArray();
        // A DXF text file alternates group-code lines and value lines, so consecutive lines are
        // paired. Records gathers the pairs after each "0" / type marker, up to the next code 0.
        var pairs = Enumerable.Range(0, lines.Length / 2).Select(i => (code: lines[2 * i], value: lines[2 * i + 1])).ToList();
        List<List<(string code, string value)>> Records(string type) =>
            pairs.Select((p, i) => (p, i)).Where(x => x.p.code == "0" && x.p.value == type)
                .Select(x => pairs.Skip(x.i + 1).TakeWhile(p => p.code != "0").ToList()).ToList();
        // First throws if the record has no pair with that code, so a missing group fails the
        // test.
        string Value(List<(string code, string value)> record, string code) => record.First(p => p.code == code).value;

        var box = Records("LWPOLYLINE").Single();
        Assert.Equal("EGUG", Value(box, "8"));
        // The polyline's linetype name (code 6) must be defined in the LTYPE table, and the EGUG
        // layer must exist in the LAYER table.
        Assert.Contains(Records("LTYPE"), t => Value(t, "2") == Value(box, "6"));
        Assert.Contains(Records("LAYER"), l => Value(l, "2") == "EGUG");
        var circle = Records("CIRCLE").Single();
        Assert.Equal(new[] { 1000.0, 2002.0, 1.0 }, new[] { "10", "20", "40" }.Select(c => double.Parse(Value(circle, c), System.Globalization.CultureInfo.InvariantCulture)));
        var points = Records("POINT");
        Assert.Equal(3, points.Count);
        // The brush point is offset (0, 2) in symbol units; doubled and flipped, it sits at y =
        // 2000 - 4 = 1996.
        Assert.Equal("1996", Value(points[0], "20").Split('.')[0]);
        // The second point comes from the plot layer's own symbol. It sits on that style's layer,
        // and its thickness (code 39) is 0.5.
        Assert.Equal(StringTable.EgpgnLayerName(), Value(points[1], "8"));
        Assert.Equal(0.5, double.Parse(Value(points[1], "39"), System.Globalization.CultureInfo.InvariantCulture));
    }
}
