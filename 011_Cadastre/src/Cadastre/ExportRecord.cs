using App.Geometry;

namespace Cadastre
{
    /// <summary>
    /// The model's error record as the rules build it (also called Entity there): the geometry
    /// text comes fifth, after the description.
    /// </summary>
    public class ExportRecord : ValidationError
    {
        public ExportRecord(int kodBledu, IGmlClassInfo blednyObiekt, string blednyAtrybut, string opisBledu, string wkt, string id = null, string uwagi = null, string komentarz = null)
            : base(kodBledu, blednyObiekt, blednyAtrybut, opisBledu: opisBledu, uwagi: uwagi, komentarz: komentarz, wkt: wkt, id: id)
        {
        }
    }
}
