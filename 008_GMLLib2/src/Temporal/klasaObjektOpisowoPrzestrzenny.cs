using App.Geometry;
using System;

namespace Temporal
{
    /// <summary>
    /// Przestrzenny obiekt bazy danych EGiB, który nie jest częscią żadnego obiektu mapy ewidencyjnej, a opisuje inne cechu np punkty stałej osnowy geodezyjnej
    /// </summary>
    public interface ITemporalObject : IGmlElement, IGmlReferenceable, IGmlClassInfo, IGmlObject
    {
        /// <summary>
        /// Czas utworzenia w bazie danych
        /// </summary>
        DateTime? StartObiekt { get; set; }
        /// <summary>
        /// Czas likwidacji w bazie danych
        /// </summary>
        DateTime? KoniecObiekt { get; set; }
        /// <summary>
        /// Czy obiekt jest aktualny
        /// </summary>
        bool Aktualny { get; }
    }

    /// <summary>
    /// Klasa opiesowo-przestrzenna bazy danych EGiB, która odzwierciedla historię modyfikacji obiektu - pozwala na odtworzenie stanu na dany dzień
    /// </summary>
    public interface ITemporalVersion : ITemporalObject
    {
        /// <summary>
        /// Czas od którego cecha znajdowała się w bazie danych
        /// </summary>
        DateTime? StartWersjaObiekt { get; set; }
        /// <summary>
        /// Czas od którego cecha nie znajdowała się już w bazie danych
        /// </summary>
        DateTime? KoniecWersjaObiekt{ get; set; }

    }
}
