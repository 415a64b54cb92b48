// Lets the SDK's tests reach its internal classes (e.g. App.ScanStorage.ScanManager).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Brimeto.Brasatec.Tests")]
