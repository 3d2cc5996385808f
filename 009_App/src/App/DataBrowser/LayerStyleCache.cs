/*
 * Builds and holds one DxfLayerStyle per named drawing layer. Each style pairs a name from
 * StringTable with a style taken from one of two tables kept in static fields. The map table feeds
 * LoadMapLayers and the error table feeds LoadErrorLayers, and each loader replaces its whole set
 * of cached fields with newly built instances. Assigning either table through its property stores
 * it first and then reloads the matching set, while RefreshAll reloads both without changing the
 * tables. Until a loader has run, every cached layer field except surzLayer is null, so one of
 * these entry points must be called before the fields are read.
 */
using netDxf;
using netDxf.Entities;
using GMLLib2;
using Raporty;
using netDxf.Tables;
using App.Resources;

namespace App.DataBrowser
{
    /// <summary>
    /// Static, so the two tables and every cached layer are shared by all code in the program, and
    /// a reload is seen by every later reader.
    /// </summary>
    internal static class LayerStyleCache
    {
        /// <summary>
        /// The setter stores the new table before calling LoadMapLayers because the loader reads
        /// the mapStyles field, not the value; swapping the two would rebuild from the old table.
        /// Assigning null stores it and then throws a NullReferenceException in the loader.
        /// baseLayer does not read the table, so it is rebuilt first, and the throw comes on the
        /// egjeLayer line. All other map layers keep their previous instances, and mapStyles is
        /// left null.
        /// </summary>
        public static GMLRejestrGruntow2.Mapa.Style.StyleWarstwTalbedex StyleWarstw { get { return mapStyles; } set { mapStyles = value;  LoadMapLayers(); } }
        /// <summary>
        /// Starts as a default-constructed table. surzLayer's initializer further down reads this
        /// field, and static field initializers run in the order they appear. This declaration must
        /// therefore stay above it, or the type initializer would fail on a null table.
        /// </summary>
        static GMLRejestrGruntow2.Mapa.Style.StyleWarstwTalbedex mapStyles = new GMLRejestrGruntow2.Mapa.Style.StyleWarstwTalbedex();
        /// <summary>
        /// Same store-then-reload order as StyleWarstw, but only the four error layers are rebuilt
        /// and the map layers are left alone. A null value throws on the first line of
        /// LoadErrorLayers, before any error layer is replaced.
        /// </summary>
        public static GMLRejestrGruntow2.Mapa.Style.StyleWarstwBlad StyleWarstwBlad { get { return errorStyles; } set { errorStyles = value; LoadErrorLayers(); } }
        /// <summary>
        /// Default-constructed like mapStyles, but no initializer reads it, so the error layers
        /// stay null until LoadErrorLayers runs.
        /// </summary>
        static GMLRejestrGruntow2.Mapa.Style.StyleWarstwBlad errorStyles = new GMLRejestrGruntow2.Mapa.Style.StyleWarstwBlad();
        /// <summary>
        /// Rebuilds both sets from the tables as they currently stand. The getters hand out the
        /// stored table itself, so editing its members rebuilds nothing; this call is what applies
        /// such edits. It also fills the fields if no table has been assigned yet. Map layers are
        /// rebuilt before error layers, so a throw in the first loader skips the second.
        /// </summary>
        internal static void RefreshAll() { LoadMapLayers(); LoadErrorLayers(); }
        /// <summary>
        /// Replaces the four error-layer fields with styles built from errorStyles. Each field is
        /// reassigned rather than updated, so any reference to a previous instance still sees the
        /// previous style.
        /// </summary>
        private static void LoadErrorLayers()
        {
            // The name is fetched from StringTable on every reload rather than kept, so each
            // rebuilt layer uses whatever StringTable returns at the time of the call.
            bladLayer = new DxfLayerStyle(StringTable.BladLayerName(), errorStyles.BLAD);
            // blad8010Layer reads its own BLAD8010 member rather than sharing BLAD, so the two
            // layers can be styled apart.
            blad8010Layer = new DxfLayerStyle(StringTable.Blad8010LayerName(), errorStyles.BLAD8010);
            zakresLayer = new DxfLayerStyle(StringTable.ZakresLayerName(), errorStyles.ZAKRES);
            pikietaLayer = new DxfLayerStyle(StringTable.PikietaLayerName(), errorStyles.PIKIETA);
        }
        
        /// <summary>
        /// This is the only cached layer with an initializer. It therefore holds a style built from
        /// the default map table from type initialization on, while all its neighbours are still
        /// null. It is declared here, apart from the other fields below, and LoadMapLayers replaces
        /// it like the rest.
        /// </summary>
        static DxfLayerStyle surzLayer = new DxfLayerStyle(StringTable.SurzLayerName(), mapStyles.SupplyLayerRz);
        /// <summary>
        /// Rebuilds every map layer, one assignment per field, from mapStyles and the matching
        /// StringTable name. The statements do not depend on each other, so their order matters
        /// only when one throws. Fields assigned before the failing line hold new instances, and
        /// the rest keep their previous ones, or stay null on a first call.
        /// </summary>
        private static void LoadMapLayers()
        {
            // baseLayer is the one map layer not taken from mapStyles. Its style is a new
            // VectorStyle2 built from the layer name alone, so it does not depend on which table
            // is assigned.
            baseLayer = new DxfLayerStyle(StringTable.BaseLayerName(), new VectorStyle2(StringTable.BaseLayerName()));
            // From here to egbjLayer the styles come from a mix of PlotLayer members and
            // upper-case members of the table. The field, the StringTable accessor and the table
            // member are matched only by the shared prefix in each line. A new layer therefore
            // needs its field, its accessor and its line here added together.
            egjeLayer = new DxfLayerStyle(StringTable.EgjeLayerName(), mapStyles.PlotLayerJe);
            egoeLayer = new DxfLayerStyle(StringTable.EgoeLayerName(), mapStyles.PlotLayerOe);
            egdeLayer = new DxfLayerStyle(StringTable.EgdeLayerName(), mapStyles.EGDE);
            egugLayer = new DxfLayerStyle(StringTable.EgugLayerName(), mapStyles.EGUG);
            egkkLayer = new DxfLayerStyle(StringTable.EgkkLayerName(),mapStyles.PlotLayerKk);
            eganLayer = new DxfLayerStyle(StringTable.EganLayerName(), mapStyles.EGAN);
            egpgsLayer = new DxfLayerStyle(StringTable.EgpgsLayerName(), mapStyles.PlotLayerPgs);
            // Scale is set through an object initializer, so it is applied after the constructor
            // has run. This is the only layer in the file given a Scale (0.5); every other layer
            // keeps whatever DxfLayerStyle sets by default.
            egpgnLayer = new DxfLayerStyle(StringTable.EgpgnLayerName(), mapStyles.PlotLayerPgn) { Scale = 0.5 };
            egbuLayer = new DxfLayerStyle(StringTable.EgbuLayerName(), mapStyles.PlotLayerBu);
            egbnLayer = new DxfLayerStyle(StringTable.EgbnLayerName(), mapStyles.PlotLayerBn);
            egbpLayer = new DxfLayerStyle(StringTable.EgbpLayerName(), mapStyles.PlotLayerBp);
            egblLayer = new DxfLayerStyle(StringTable.EgblLayerName(), mapStyles.EGBL);
            egbaLayer = new DxfLayerStyle(StringTable.EgbaLayerName(), mapStyles.PlotLayerBa);
            egbzLayer = new DxfLayerStyle(StringTable.EgbzLayerName(), mapStyles.PlotLayerBz);
            egbyLayer = new DxfLayerStyle(StringTable.EgbyLayerName(), mapStyles.PlotLayerBy);
            egbtLayer = new DxfLayerStyle(StringTable.EgbtLayerName(), mapStyles.PlotLayerBt);
            egbwLayer = new DxfLayerStyle(StringTable.EgbwLayerName(), mapStyles.PlotLayerBw);
            egbiLayer = new DxfLayerStyle(StringTable.EgbiLayerName(), mapStyles.PlotLayerBi);
            egboLayer = new DxfLayerStyle(StringTable.EgboLayerName(), mapStyles.PlotLayerBo);
            egbrLayer = new DxfLayerStyle(StringTable.EgbrLayerName(), mapStyles.PlotLayerBr);
            egbdLayer = new DxfLayerStyle(StringTable.EgbdLayerName(), mapStyles.PlotLayerBd);
            egbsLayer = new DxfLayerStyle(StringTable.EgbsLayerName(), mapStyles.EGBS);
            egbjLayer = new DxfLayerStyle(StringTable.EgbjLayerName(), mapStyles.PlotLayerBj);
            // These three layers read RoadLayer members of the table.
            rcndLayer = new DxfLayerStyle(StringTable.RcndLayerName(), mapStyles.RoadLayerNd);
            rcnbLayer = new DxfLayerStyle(StringTable.RcnbLayerName(), mapStyles.RoadLayerNb);
            rcnlLayer = new DxfLayerStyle(StringTable.RcnlLayerName(), mapStyles.RoadLayerNl);
            // surzLayer is reassigned here, so after the first reload its initializer-built
            // instance is replaced and it follows the assigned table like every other map layer.
            surzLayer = new DxfLayerStyle(StringTable.SurzLayerName(), mapStyles.SupplyLayerRz);
            // From here to supbLayer the styles come from SupplyLayer members and upper-case SU
            // members. The five-letter names, suepb to suepe and sutpb, each read their own table
            // member rather than sharing one with their four-letter base.
            suwpLayer = new DxfLayerStyle(StringTable.SuwpLayerName(), mapStyles.SupplyLayerWp);
            suwuLayer = new DxfLayerStyle(StringTable.SuwuLayerName(), mapStyles.SupplyLayerWu);
            suwwLayer = new DxfLayerStyle(StringTable.SuwwLayerName(), mapStyles.SupplyLayerWw);
            suwrLayer = new DxfLayerStyle(StringTable.SuwrLayerName(), mapStyles.SupplyLayerWr);
            suwhLayer = new DxfLayerStyle(StringTable.SuwhLayerName(), mapStyles.SupplyLayerWh);
            suwdLayer = new DxfLayerStyle(StringTable.SuwdLayerName(), mapStyles.SupplyLayerWd);
            suwsLayer = new DxfLayerStyle(StringTable.SuwsLayerName(), mapStyles.SUWS);
            suwgLayer = new DxfLayerStyle(StringTable.SuwgLayerName(), mapStyles.SupplyLayerWg);
            sukpLayer = new DxfLayerStyle(StringTable.SukpLayerName(), mapStyles.SupplyLayerKp);
            sukuLayer = new DxfLayerStyle(StringTable.SukuLayerName(), mapStyles.SupplyLayerKu);
            sukwLayer = new DxfLayerStyle(StringTable.SukwLayerName(), mapStyles.SupplyLayerKw);
            suksLayer = new DxfLayerStyle(StringTable.SuksLayerName(), mapStyles.SUKS);
            sukkLayer = new DxfLayerStyle(StringTable.SukkLayerName(), mapStyles.SUKK);
            suklLayer = new DxfLayerStyle(StringTable.SuklLayerName(), mapStyles.SUKL);
            sukmLayer = new DxfLayerStyle(StringTable.SukmLayerName(), mapStyles.SupplyLayerKm);
            sukdLayer = new DxfLayerStyle(StringTable.SukdLayerName(), mapStyles.SUKD);
            sukeLayer = new DxfLayerStyle(StringTable.SukeLayerName(), mapStyles.SUKE);
            suknLayer = new DxfLayerStyle(StringTable.SuknLayerName(), mapStyles.SUKN);
            suepLayer = new DxfLayerStyle(StringTable.SuepLayerName(), mapStyles.SUEP);
            suepbLayer = new DxfLayerStyle(StringTable.SuepbLayerName(), mapStyles.SUEPB);
            suepcLayer = new DxfLayerStyle(StringTable.SuepcLayerName(), mapStyles.SUEPC);
            suepdLayer = new DxfLayerStyle(StringTable.SuepdLayerName(), mapStyles.SUEPD);
            suepeLayer = new DxfLayerStyle(StringTable.SuepeLayerName(), mapStyles.SUEPE);
            sueuLayer = new DxfLayerStyle(StringTable.SueuLayerName(), mapStyles.SupplyLayerEu);
            suesLayer = new DxfLayerStyle(StringTable.SuesLayerName(), mapStyles.SUES);
            suetLayer = new DxfLayerStyle(StringTable.SuetLayerName(), mapStyles.SUET);
            sueoLayer = new DxfLayerStyle(StringTable.SueoLayerName(), mapStyles.SUEO);
            suemLayer = new DxfLayerStyle(StringTable.SuemLayerName(), mapStyles.SUEM);
            sueaLayer = new DxfLayerStyle(StringTable.SueaLayerName(), mapStyles.SUEA);
            suelLayer = new DxfLayerStyle(StringTable.SuelLayerName(), mapStyles.SUEL);
            sugpLayer = new DxfLayerStyle(StringTable.SugpLayerName(), mapStyles.SupplyLayerGp);
            suguLayer = new DxfLayerStyle(StringTable.SuguLayerName(), mapStyles.SUGU);
            sugwLayer = new DxfLayerStyle(StringTable.SugwLayerName(), mapStyles.SupplyLayerGw);
            sugsLayer = new DxfLayerStyle(StringTable.SugsLayerName(), mapStyles.SUGS);
            sugnLayer = new DxfLayerStyle(StringTable.SugnLayerName(), mapStyles.SUGN);
            sugvLayer = new DxfLayerStyle(StringTable.SugvLayerName(), mapStyles.SupplyLayerGv);
            sucpLayer = new DxfLayerStyle(StringTable.SucpLayerName(), mapStyles.SupplyLayerCp);
            sucuLayer = new DxfLayerStyle(StringTable.SucuLayerName(), mapStyles.SUCU);
            sucwLayer = new DxfLayerStyle(StringTable.SucwLayerName(), mapStyles.SupplyLayerCw);
            sutpLayer = new DxfLayerStyle(StringTable.SutpLayerName(), mapStyles.SUTP);
            sutpbLayer = new DxfLayerStyle(StringTable.SutpbLayerName(), mapStyles.SUTPB);
            sutuLayer = new DxfLayerStyle(StringTable.SutuLayerName(), mapStyles.SUTU);
            sutsLayer = new DxfLayerStyle(StringTable.SutsLayerName(), mapStyles.SUTS);
            sutwLayer = new DxfLayerStyle(StringTable.SutwLayerName(), mapStyles.SUTW);
            sutkLayer = new DxfLayerStyle(StringTable.SutkLayerName(), mapStyles.SUTK);
            suspLayer = new DxfLayerStyle(StringTable.SuspLayerName(), mapStyles.SUSP);
            susuLayer = new DxfLayerStyle(StringTable.SusuLayerName(), mapStyles.SUSU);
            sunpLayer = new DxfLayerStyle(StringTable.SunpLayerName(), mapStyles.SUNP);
            sunuLayer = new DxfLayerStyle(StringTable.SunuLayerName(), mapStyles.SUNU);
            sullLayer = new DxfLayerStyle(StringTable.SullLayerName(), mapStyles.SULL);
            suloLayer = new DxfLayerStyle(StringTable.SuloLayerName(), mapStyles.SULO);
            supkLayer = new DxfLayerStyle(StringTable.SupkLayerName(), mapStyles.SUPK);
            supwLayer = new DxfLayerStyle(StringTable.SupwLayerName(), mapStyles.SUPW);
            suppLayer = new DxfLayerStyle(StringTable.SuppLayerName(), mapStyles.SUPP);
            supyLayer = new DxfLayerStyle(StringTable.SupyLayerName(), mapStyles.SUPY);
            supnLayer = new DxfLayerStyle(StringTable.SupnLayerName(), mapStyles.SUPN);
            supbLayer = new DxfLayerStyle(StringTable.SupbLayerName(), mapStyles.SUPB);
            // From here to the end of the method the styles come from ZoneLayer members and
            // upper-case OT members, built the same way as above.
            otbuLayer = new DxfLayerStyle(StringTable.OtbuLayerName(), mapStyles.ZoneLayerBu);
            otbbLayer = new DxfLayerStyle(StringTable.OtbbLayerName(), mapStyles.ZoneLayerBb);
            otbnLayer = new DxfLayerStyle(StringTable.OtbnLayerName(), mapStyles.ZoneLayerBn);
            otbpLayer = new DxfLayerStyle(StringTable.OtbpLayerName(), mapStyles.ZoneLayerBp);
            otblLayer = new DxfLayerStyle(StringTable.OtblLayerName(), mapStyles.OTBL);
            otbaLayer = new DxfLayerStyle(StringTable.OtbaLayerName(), mapStyles.OTBA);
            otbzLayer = new DxfLayerStyle(StringTable.OtbzLayerName(), mapStyles.ZoneLayerBz);
            otbyLayer = new DxfLayerStyle(StringTable.OtbyLayerName(), mapStyles.OTBY);
            otbtLayer = new DxfLayerStyle(StringTable.OtbtLayerName(), mapStyles.ZoneLayerBt);
            otbwLayer = new DxfLayerStyle(StringTable.OtbwLayerName(), mapStyles.ZoneLayerBw);
            otbiLayer = new DxfLayerStyle(StringTable.OtbiLayerName(), mapStyles.ZoneLayerBi);
            otbsLayer = new DxfLayerStyle(StringTable.OtbsLayerName(), mapStyles.OTBS);
            otboLayer = new DxfLayerStyle(StringTable.OtboLayerName(), mapStyles.OTBO);
            otbrLayer = new DxfLayerStyle(StringTable.OtbrLayerName(), mapStyles.OTBR);
            otbjLayer = new DxfLayerStyle(StringTable.OtbjLayerName(), mapStyles.ZoneLayerBj);
            otbdLayer = new DxfLayerStyle(StringTable.OtbdLayerName(), mapStyles.ZoneLayerBd);
            otdkLayer = new DxfLayerStyle(StringTable.OtdkLayerName(), mapStyles.ZoneLayerDk);
            otdoLayer = new DxfLayerStyle(StringTable.OtdoLayerName(), mapStyles.ZoneLayerDo);
            otdcLayer = new DxfLayerStyle(StringTable.OtdcLayerName(), mapStyles.ZoneLayerDc);
            otdzLayer = new DxfLayerStyle(StringTable.OtdzLayerName(), mapStyles.ZoneLayerDz);
            otdsLayer = new DxfLayerStyle(StringTable.OtdsLayerName(), mapStyles.OTDS);
            otdwLayer = new DxfLayerStyle(StringTable.OtdwLayerName(), mapStyles.ZoneLayerDw);
            otdbLayer = new DxfLayerStyle(StringTable.OtdbLayerName(), mapStyles.ZoneLayerDb);
            otdaLayer = new DxfLayerStyle(StringTable.OtdaLayerName(), mapStyles.ZoneLayerDa);
            otdmLayer = new DxfLayerStyle(StringTable.OtdmLayerName(), mapStyles.ZoneLayerDm);
            otdfLayer = new DxfLayerStyle(StringTable.OtdfLayerName(), mapStyles.ZoneLayerDf);
            otdtLayer = new DxfLayerStyle(StringTable.OtdtLayerName(), mapStyles.ZoneLayerDt);
            otdpLayer = new DxfLayerStyle(StringTable.OtdpLayerName(), mapStyles.ZoneLayerDp);
            otdrLayer = new DxfLayerStyle(StringTable.OtdrLayerName(), mapStyles.ZoneLayerDr);
            otdnLayer = new DxfLayerStyle(StringTable.OtdnLayerName(), mapStyles.ZoneLayerDn);
            otddLayer = new DxfLayerStyle(StringTable.OtddLayerName(), mapStyles.ZoneLayerDd);
            otdiLayer = new DxfLayerStyle(StringTable.OtdiLayerName(), mapStyles.ZoneLayerDi);
            otooLayer = new DxfLayerStyle(StringTable.OtooLayerName(), mapStyles.OTOO);
            otobLayer = new DxfLayerStyle(StringTable.OtobLayerName(), mapStyles.OTOB);
            otofLayer = new DxfLayerStyle(StringTable.OtofLayerName(), mapStyles.OTOF);
            otkjLayer = new DxfLayerStyle(StringTable.OtkjLayerName(), mapStyles.ZoneLayerKj);
            otkkLayer = new DxfLayerStyle(StringTable.OtkkLayerName(), mapStyles.ZoneLayerKk);
            otkcLayer = new DxfLayerStyle(StringTable.OtkcLayerName(), mapStyles.ZoneLayerKc);
            otkgLayer = new DxfLayerStyle(StringTable.OtkgLayerName(), mapStyles.ZoneLayerKg);
            otkuLayer = new DxfLayerStyle(StringTable.OtkuLayerName(), mapStyles.ZoneLayerKu);
            otkrLayer = new DxfLayerStyle(StringTable.OtkrLayerName(), mapStyles.ZoneLayerKr);
            otksLayer = new DxfLayerStyle(StringTable.OtksLayerName(), mapStyles.ZoneLayerKs);
            otkmLayer = new DxfLayerStyle(StringTable.OtkmLayerName(), mapStyles.ZoneLayerKm);
            otkzLayer = new DxfLayerStyle(StringTable.OtkzLayerName(), mapStyles.ZoneLayerKz);
            otkwLayer = new DxfLayerStyle(StringTable.OtkwLayerName(), mapStyles.ZoneLayerKw);
            otkeLayer = new DxfLayerStyle(StringTable.OtkeLayerName(), mapStyles.OTKE);
            otkbLayer = new DxfLayerStyle(StringTable.OtkbLayerName(), mapStyles.ZoneLayerKb);
            otkyLayer = new DxfLayerStyle(StringTable.OtkyLayerName(), mapStyles.ZoneLayerKy);
            otktLayer = new DxfLayerStyle(StringTable.OtktLayerName(), mapStyles.ZoneLayerKt);
            otknLayer = new DxfLayerStyle(StringTable.OtknLayerName(), mapStyles.ZoneLayerKn);
            otkaLayer = new DxfLayerStyle(StringTable.OtkaLayerName(), mapStyles.ZoneLayerKa);
            otklLayer = new DxfLayerStyle(StringTable.OtklLayerName(), mapStyles.ZoneLayerKl);
            otkiLayer = new DxfLayerStyle(StringTable.OtkiLayerName(), mapStyles.ZoneLayerKi);
            otzzLayer = new DxfLayerStyle(StringTable.OtzzLayerName(), mapStyles.ZoneLayerZz);
            otzkLayer = new DxfLayerStyle(StringTable.OtzkLayerName(), mapStyles.ZoneLayerZk);
            otzcLayer = new DxfLayerStyle(StringTable.OtzcLayerName(), mapStyles.ZoneLayerZc);
            otztLayer = new DxfLayerStyle(StringTable.OtztLayerName(), mapStyles.ZoneLayerZt);
            otzlLayer = new DxfLayerStyle(StringTable.OtzlLayerName(), mapStyles.ZoneLayerZl);
            otzgLayer = new DxfLayerStyle(StringTable.OtzgLayerName(), mapStyles.ZoneLayerZg);
            otziLayer = new DxfLayerStyle(StringTable.OtziLayerName(), mapStyles.ZoneLayerZi);
            otsbLayer = new DxfLayerStyle(StringTable.OtsbLayerName(), mapStyles.ZoneLayerSb);
            otspLayer = new DxfLayerStyle(StringTable.OtspLayerName(), mapStyles.OTSP);
            otszLayer = new DxfLayerStyle(StringTable.OtszLayerName(), mapStyles.ZoneLayerSz);
            otswLayer = new DxfLayerStyle(StringTable.OtswLayerName(), mapStyles.OTSW);
            otsiLayer = new DxfLayerStyle(StringTable.OtsiLayerName(), mapStyles.OTSI);
            otwpLayer = new DxfLayerStyle(StringTable.OtwpLayerName(), mapStyles.ZoneLayerWp);
            otwsLayer = new DxfLayerStyle(StringTable.OtwsLayerName(), mapStyles.OTWS);
            otwwLayer = new DxfLayerStyle(StringTable.OtwwLayerName(), mapStyles.ZoneLayerWw);
            otwmLayer = new DxfLayerStyle(StringTable.OtwmLayerName(), mapStyles.ZoneLayerWm);
            otwjLayer = new DxfLayerStyle(StringTable.OtwjLayerName(), mapStyles.ZoneLayerWj);
            otwlLayer = new DxfLayerStyle(StringTable.OtwlLayerName(), mapStyles.ZoneLayerWl);
            otwgLayer = new DxfLayerStyle(StringTable.OtwgLayerName(), mapStyles.ZoneLayerWg);
            otwzLayer = new DxfLayerStyle(StringTable.OtwzLayerName(), mapStyles.ZoneLayerWz);
            otwtLayer = new DxfLayerStyle(StringTable.OtwtLayerName(), mapStyles.ZoneLayerWt);
            otwoLayer = new DxfLayerStyle(StringTable.OtwoLayerName(), mapStyles.ZoneLayerWo);
            otwiLayer = new DxfLayerStyle(StringTable.OtwiLayerName(), mapStyles.ZoneLayerWi);
            otruLayer = new DxfLayerStyle(StringTable.OtruLayerName(), mapStyles.OTRU);
            otrkLayer = new DxfLayerStyle(StringTable.OtrkLayerName(), mapStyles.OTRK);
            otrsLayer = new DxfLayerStyle(StringTable.OtrsLayerName(), mapStyles.OTRS);
            otrnLayer = new DxfLayerStyle(StringTable.OtrnLayerName(), mapStyles.OTRN);
        }

        /// <summary>
        /// Cached map layers, declared without initializers, so each is null from type
        /// initialization until LoadMapLayers first assigns it. They follow the same order as the
        /// assignments in LoadMapLayers, with surzLayer declared separately above. A field added
        /// here without a matching line in that method stays null, because nothing else in the
        /// class assigns these fields.
        /// </summary>
        static DxfLayerStyle baseLayer;
        static DxfLayerStyle egjeLayer;
        static DxfLayerStyle egoeLayer;
        static DxfLayerStyle egdeLayer;
        static DxfLayerStyle egugLayer;
        static DxfLayerStyle egkkLayer;
        static DxfLayerStyle eganLayer;
        static DxfLayerStyle egpgsLayer;
        /// <summary>
        /// Receives the half-scale layer built in LoadMapLayers.
        /// </summary>
        static DxfLayerStyle egpgnLayer;
        static DxfLayerStyle egbuLayer;
        static DxfLayerStyle egbnLayer;
        static DxfLayerStyle egbpLayer;
        static DxfLayerStyle egblLayer;
        static DxfLayerStyle egbaLayer;
        static DxfLayerStyle egbzLayer;
        static DxfLayerStyle egbyLayer;
        static DxfLayerStyle egbtLayer;
        static DxfLayerStyle egbwLayer;
        static DxfLayerStyle egbiLayer;
        static DxfLayerStyle egboLayer;
        static DxfLayerStyle egbrLayer;
        static DxfLayerStyle egbdLayer;
        static DxfLayerStyle egbsLayer;
        static DxfLayerStyle egbjLayer;
        static DxfLayerStyle rcndLayer;
        static DxfLayerStyle rcnbLayer;

        /// <summary>
        /// rcnlLayer is followed directly by the supply-layer fields, which LoadMapLayers fills
        /// from the SupplyLayer and SU members.
        /// </summary>
        static DxfLayerStyle rcnlLayer;
        static DxfLayerStyle suwpLayer;
        static DxfLayerStyle suwuLayer;
        static DxfLayerStyle suwwLayer;
        static DxfLayerStyle suwrLayer;
        static DxfLayerStyle suwhLayer;
        static DxfLayerStyle suwdLayer;
        static DxfLayerStyle suwsLayer;
        static DxfLayerStyle suwgLayer;
        static DxfLayerStyle sukpLayer;
        static DxfLayerStyle sukuLayer;
        static DxfLayerStyle sukwLayer;
        static DxfLayerStyle suksLayer;
        static DxfLayerStyle sukkLayer;
        static DxfLayerStyle suklLayer;
        static DxfLayerStyle sukmLayer;
        static DxfLayerStyle sukdLayer;
        static DxfLayerStyle sukeLayer;
        static DxfLayerStyle suknLayer;
        static DxfLayerStyle suepLayer;
        static DxfLayerStyle suepbLayer;
        static DxfLayerStyle suepcLayer;
        static DxfLayerStyle suepdLayer;
        static DxfLayerStyle suepeLayer;
        static DxfLayerStyle sueuLayer;

        static DxfLayerStyle suesLayer;
        static DxfLayerStyle suetLayer;
        static DxfLayerStyle sueoLayer;
        static DxfLayerStyle suemLayer;
        static DxfLayerStyle sueaLayer;
        static DxfLayerStyle suelLayer;
        static DxfLayerStyle sugpLayer;
        static DxfLayerStyle suguLayer;
        static DxfLayerStyle sugwLayer;
        static DxfLayerStyle sugsLayer;
        static DxfLayerStyle sugnLayer;
        static DxfLayerStyle sugvLayer;
        static DxfLayerStyle sucpLayer;
        static DxfLayerStyle sucuLayer;
        static DxfLayerStyle sucwLayer;
        static DxfLayerStyle sutpLayer;
        static DxfLayerStyle sutpbLayer;
        static DxfLayerStyle sutuLayer;
        static DxfLayerStyle sutsLayer;
        static DxfLayerStyle sutwLayer;
        static DxfLayerStyle sutkLayer;
        static DxfLayerStyle suspLayer;
        static DxfLayerStyle susuLayer;
        static DxfLayerStyle sunpLayer;
        static DxfLayerStyle sunuLayer;
        static DxfLayerStyle sullLayer;
        static DxfLayerStyle suloLayer;
        static DxfLayerStyle supkLayer;
        static DxfLayerStyle supwLayer;
        static DxfLayerStyle suppLayer;
        static DxfLayerStyle supyLayer;
        static DxfLayerStyle supnLayer;
        static DxfLayerStyle supbLayer;
        /// <summary>
        /// Fields for the layers built from ZoneLayer and OT members, again null until the first
        /// map reload.
        /// </summary>
        static DxfLayerStyle otbuLayer;
        static DxfLayerStyle otbbLayer;
        static DxfLayerStyle otbnLayer;
        static DxfLayerStyle otbpLayer;
        static DxfLayerStyle otblLayer;
        static DxfLayerStyle otbaLayer;
        static DxfLayerStyle otbzLayer;
        static DxfLayerStyle otbyLayer;
        static DxfLayerStyle otbtLayer;
        static DxfLayerStyle otbwLayer;
        static DxfLayerStyle otbiLayer;
        static DxfLayerStyle otbsLayer;
        static DxfLayerStyle otboLayer;
        static DxfLayerStyle otbrLayer;
        static DxfLayerStyle otbjLayer;
        static DxfLayerStyle otbdLayer;
        static DxfLayerStyle otdkLayer;

        static DxfLayerStyle otdoLayer;
        static DxfLayerStyle otdcLayer;

        static DxfLayerStyle otdzLayer;
        static DxfLayerStyle otdsLayer;
        static DxfLayerStyle otdwLayer;
        static DxfLayerStyle otdbLayer;
        static DxfLayerStyle otdaLayer;
        static DxfLayerStyle otdmLayer;
        static DxfLayerStyle otdfLayer;
        static DxfLayerStyle otdtLayer;
        static DxfLayerStyle otdpLayer;
        static DxfLayerStyle otdrLayer;
        static DxfLayerStyle otdnLayer;
        static DxfLayerStyle otddLayer;
        static DxfLayerStyle otdiLayer;
        static DxfLayerStyle otooLayer;
        static DxfLayerStyle otobLayer;
        static DxfLayerStyle otofLayer;
        static DxfLayerStyle otkjLayer;
        static DxfLayerStyle otkkLayer;
        static DxfLayerStyle otkcLayer;
        static DxfLayerStyle otkgLayer;
        static DxfLayerStyle otkuLayer;
        static DxfLayerStyle otkrLayer;
        static DxfLayerStyle otksLayer;
        static DxfLayerStyle otkmLayer;
        static DxfLayerStyle otkzLayer;
        static DxfLayerStyle otkwLayer;
        static DxfLayerStyle otkeLayer;
        static DxfLayerStyle otkbLayer;
        static DxfLayerStyle otkyLayer;
        static DxfLayerStyle otktLayer;
        static DxfLayerStyle otknLayer;
        static DxfLayerStyle otkaLayer;
        static DxfLayerStyle otklLayer;
        static DxfLayerStyle otkiLayer;
        static DxfLayerStyle otzzLayer;
        static DxfLayerStyle otzkLayer;
        static DxfLayerStyle otzcLayer;
        static DxfLayerStyle otztLayer;
        static DxfLayerStyle otzlLayer;
        static DxfLayerStyle otzgLayer;
        static DxfLayerStyle otziLayer;
        static DxfLayerStyle otsbLayer;
        static DxfLayerStyle otspLayer;
        static DxfLayerStyle otszLayer;
        static DxfLayerStyle otswLayer;
        static DxfLayerStyle otsiLayer;
        static DxfLayerStyle otwpLayer;
        static DxfLayerStyle otwsLayer;
        static DxfLayerStyle otwwLayer;
        static DxfLayerStyle otwmLayer;
        static DxfLayerStyle otwjLayer;
        static DxfLayerStyle otwlLayer;
        static DxfLayerStyle otwgLayer;
        static DxfLayerStyle otwzLayer;
        static DxfLayerStyle otwtLayer;
        static DxfLayerStyle otwoLayer;
        static DxfLayerStyle otwiLayer;
        static DxfLayerStyle otruLayer;
        static DxfLayerStyle otrkLayer;
        static DxfLayerStyle otrsLayer;
        static DxfLayerStyle otrnLayer;
        /// <summary>
        /// Error layers are filled only by LoadErrorLayers, so they stay null until StyleWarstwBlad
        /// is assigned or RefreshAll runs. A map reload on its own never touches them.
        /// </summary>
        static DxfLayerStyle bladLayer;

        static DxfLayerStyle blad8010Layer;
        static DxfLayerStyle zakresLayer;
        static DxfLayerStyle pikietaLayer;
        
    }
}
