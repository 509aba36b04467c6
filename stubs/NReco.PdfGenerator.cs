// Stand-in for the NReco.PdfGenerator library's namespace. Its package is not served by this
// project's NuGet registry, and src/MainWindow.cs calls none of its members, so the namespace
// is left empty: that is enough for `using NReco.PdfGenerator;` to compile.
namespace NReco.PdfGenerator
{
}
