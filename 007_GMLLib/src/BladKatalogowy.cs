/*
 * Holds one entry of the error catalog: its number, category and severity, object class, short and
 * full descriptions, and remarks. KatalogBledow builds one per CSV row and keys it by nrBledu.
 */
namespace GMLLib
{
    public class BladKatalogowy
    {
        public int nrBledu;
        /// <summary>
        /// Nullable here, though AddBladKatalogowy always passes a parsed enum value.
        /// </summary>
        public KategoriaBledu? kategoriaBledu;
        public WagaBledu? wagaBledu;
        public string klasaObiektu;
        public string szczegolyBledu;
        public string opisPelnyBledu;
        public string uwagi;

        public BladKatalogowy(int nrBledu, KategoriaBledu? kategoriaBledu, WagaBledu? wagaBledu, string klasaObiektu, string szczegolyBledu, string opisPelnyBledu, string uwagi)
        {
            this.nrBledu = nrBledu;
            this.kategoriaBledu = kategoriaBledu;
            this.wagaBledu = wagaBledu;
            this.klasaObiektu = klasaObiektu;
            this.szczegolyBledu = szczegolyBledu;
            this.opisPelnyBledu = opisPelnyBledu;
            this.uwagi = uwagi;
        }
    }
}
