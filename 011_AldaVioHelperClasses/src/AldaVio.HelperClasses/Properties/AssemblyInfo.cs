using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("AldaVio.HelperClasses")]
[assembly: AssemblyDescription("AldaVio helper classes and the drawings-folder sync")]
[assembly: AssemblyVersion("10.1.0.0")]
// RelativeDrawingPathHelpers is internal; the title-block plug-in (010) and the tests call it.
[assembly: InternalsVisibleTo("AldaVio.TitleBlockManager.Plugin")]
[assembly: InternalsVisibleTo("AldaVio.Tests")]
