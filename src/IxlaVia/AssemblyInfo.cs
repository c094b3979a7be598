using System.Reflection;
using System.Runtime.CompilerServices;

// FrameStartDownload compares this file version with the installer version the server names.
[assembly: AssemblyVersion("24.1.0.0")]
[assembly: AssemblyFileVersion("24.1.0.0")]
[assembly: InternalsVisibleTo("Tests")]
