// Stands in for the SDK assembly's attributes: its file version (read by the app as the SDK version) and access for its tests.
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyFileVersion(SdkVersioning.BrasatecSdkVersion.FileVersion)]
[assembly: InternalsVisibleTo("Brimeto.Brasatec.Tests")]
