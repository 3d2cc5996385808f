using System.Collections.Generic;
using System.Linq;

namespace Cadastre {
  /// <summary>Klasa z mało użytecznymi metodami statycznymi używanymi przez inne klasy.</summary>
  static class StringListExtensions {
    /// <summary>Łączy listę tekstów w jeden, używając podanego znaku końca wiersza i pomija puste teksty.</summary>
    /// <param name="lines">Lista tekstów (string) do złączenia w jeden.</param>
    /// <param name="separator">Znak lub ciąg znaków używanych do oddzielenia składowych.</param>
    /// <returns>Złączony tekst, lub null gdy lista ta nie zawiera żadnych elementów.</returns>
    internal static string JoinNonEmpty( this List<string> lines, string separator = "\r\n" ) {
      // A null or empty list gives null, but a list holding only null or empty strings gets past
      // this check and gives an empty string, so callers must handle both.
      if ( lines == null || lines.Count == 0 ) return null; else {
        var nonEmpty = new List<string>();
        // Null and empty entries are dropped so no doubled separators appear, e.g. ["a", "", "b"]
        // with "\r\n" gives "a\r\nb".
        foreach ( string line in lines ) if ( !string.IsNullOrEmpty( line ) ) nonEmpty.Add( line );
        return string.Join( separator, nonEmpty );
      }
    }
  }
}
