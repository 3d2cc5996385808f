using System.Runtime.CompilerServices;

// The test project reaches the program's internal classes (the DXF layer styles, the string table).
[assembly: InternalsVisibleTo("Tests")]
