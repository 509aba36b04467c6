// Stand-in for the MailBee.NET library's MailBee.Mime namespace. Its package is not served by
// this project's NuGet registry, and src/MainWindow.cs calls none of its members, so the
// namespace is left empty: that is enough for `using MailBee.Mime;` to compile.
namespace MailBee.Mime
{
}
