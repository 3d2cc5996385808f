
namespace App.Geometry
{
    /// <summary>
    /// One finding of a validation: its code, the object and attribute it concerns, a description
    /// (often the offending value), the geometry as text, an id, remarks and a comment.
    /// </summary>
    public class ValidationError
    {
        private readonly int kodBledu;
        private IGmlClassInfo blednyObiekt;
        private readonly string blednyAtrybut;
        private readonly string opisBledu;
        private readonly string uwagi;
        private readonly string komentarz;
        private string wkt;
        private readonly string id;

        public int KodBledu => kodBledu;

        public IGmlClassInfo BlednyObiekt => blednyObiekt;

        public string BlednyAtrybut => blednyAtrybut;

        public string OpisBledu => opisBledu;

        public string Uwagi => uwagi;

        public string Komentarz => komentarz;

        /// <summary>
        /// Given text, else the geometry of the object the error concerns.
        /// </summary>
        public string WKT => wkt;

        public string Id => id;

        public ValidationError(int kodBledu, IGmlClassInfo blednyObiekt, string blednyAtrybut, string opisBledu = null, string wkt = null, string id = null, string uwagi = null, string komentarz = null)
        {
            this.kodBledu = kodBledu;
            this.blednyAtrybut = blednyAtrybut;
            this.opisBledu = opisBledu;
            this.uwagi = uwagi;
            this.komentarz = komentarz;
            this.wkt = wkt;
            this.id = id;
            WithSource(blednyObiekt);
        }

        /// <summary>
        /// Attaches the error to the object that reports it, unless it already concerns one (an
        /// error of an identifier or a data type gets the feature holding it). Returns this error.
        /// </summary>
        public ValidationError WithSource(IGmlClassInfo source)
        {
            if (blednyObiekt == null)
                blednyObiekt = source;
            if (wkt == null)
                wkt = (blednyObiekt as IMapFeature)?.Geometry?.GetKey();
            return this;
        }

        public override string ToString() => kodBledu + "; " + blednyObiekt?.Id + "; " + blednyAtrybut + "; " + opisBledu;
    }
}
