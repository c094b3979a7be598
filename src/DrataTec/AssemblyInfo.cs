using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("IxlaVia")]
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("TFHost")]
