using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Picroom 图库")]
[assembly: AssemblyProduct("Picroom")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.2.0.0")]
[assembly: InternalsVisibleTo("Picroom.Tests")]
