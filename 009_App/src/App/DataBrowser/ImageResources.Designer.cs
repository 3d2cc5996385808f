namespace App.DataBrowser {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ImageResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ImageResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("App.DataBrowser.ImageResources", typeof(ImageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static global::System.Drawing.Bitmap addressadd {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1475(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap addressdelete {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1476(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap analysys {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1477(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap anonimize {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1478(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap append {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1479(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap append2 {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1480(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap attributes {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1481(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap attributesedit {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1482(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap background {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1483(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1484(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap color {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1485(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap colordefault {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1486(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap compare {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1487(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap copyall {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1488(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap czolowkabu {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1489(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap czolowkadz {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1490(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap deletematerialyzasobu {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1491(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap deletemeet {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1492(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap deletepoint {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1493(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap deletepolygon {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1494(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap drawline {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1495(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap drawmeet {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1496(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap drawpoint {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1497(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap drawpolygon {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1498(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1499(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap editaddress {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1500(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap editgeometry {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1501(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap editqmtemplate {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1502(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap egbregistry {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1503(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap error {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1504(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap erroradd {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1505(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap errordelete {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1506(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap erroredit {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1507(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap erroreditcomment {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1508(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap errorregistry {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1509(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap export {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1510(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exportcsv {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1511(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exportdxf {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1512(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exportfile {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1513(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exportgml {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1514(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exportlines {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1515(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exportpoints {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1516(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exportpolygons {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1517(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exportshp {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1518(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap exporttxt {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1519(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap filter {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1520(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fixer {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1521(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1522(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap import {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1523(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importlines {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1524(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importmaterialyzasobu {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1525(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importpdftif {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1526(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importpoints {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1527(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importpolygons {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1528(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importshp {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1529(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importtab {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1530(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importtxt {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1531(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importxls {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1532(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap importxml {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1533(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1534(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap inspector {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1535(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap label {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.StringAt1103(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap labeledit {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1536(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layeradd {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1537(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layeradddxf {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1538(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layeraddraster {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1539(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layeraddrasterbyselect {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1540(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layeraddshp {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1541(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layeraddwfs {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1542(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layeraddwms {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1543(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layeraddwmts {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1544(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layerdelete {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1545(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layerlinestring {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1546(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layermixed {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1547(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layerorder {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1548(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layerpoints {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1549(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layerpolygon {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1550(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layertxt {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1551(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap layerwms {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1552(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap legend {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1553(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap legendwindow {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1554(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap lockclosed {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1555(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap lockopen {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1556(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap logo_kolor {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1557(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap map {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1558(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap mapexport {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1559(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap mapscalelock {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1560(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap mapscaleunlock {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1561(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap materialyzasobu {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1562(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap measurearea {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1563(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap measuredistance {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1564(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap move {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1565(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap newdocument {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1566(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap open {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1567(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap openskan {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1568(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap pinned {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1569(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap points {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1570(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap qualitymodel {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1571(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap rcn {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1572(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap reference {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1573(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap referenceadd {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1574(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap registry {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1575(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap registryustalenia {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1576(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon registryustaleniaicon {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1577(), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap registrywznowienia {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1578(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon registrywznowieniaicon {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1579(), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap report {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1580(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap reportall {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1581(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap reportanalysys {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1582(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sample {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1583(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sampleedit {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1584(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap sampleimport {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1585(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap samplesettings {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1586(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap samplestatistics {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1587(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1588(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap saveas {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1589(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap search {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1590(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap searchadd {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1591(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap searchmap {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1592(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap select {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1593(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selectall {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1594(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selectdelete {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1595(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selectline {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1596(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selectmeet {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1597(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selectpoint {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1598(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selectpolygon {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1599(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selectrectangle {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1600(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selecttxtload {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1601(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap selecttxtsave {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1602(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap settings {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1603(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap showmeet {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1604(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap showodcinki {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1605(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap showselected {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1606(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap showszkice {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1607(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap showwznowienia {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1608(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap shpexportimport {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1609(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap simple {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1610(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap snap {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1611(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap statistics {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1612(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap transform {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1613(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap unpinned {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1614(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ustalenia {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1615(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap validate {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1616(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap validatesettings {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1617(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap vertices {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1618(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap wznowienia {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1619(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap zoomall {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1620(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap zoomin {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1621(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap zoomlast {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1622(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap zoomout {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1623(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap zoomprevious {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1624(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap zoomrectangle {
            get {
                object obj = ResourceManager.GetObject(global::App.Resources.StringTable.CachedText1625(), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
