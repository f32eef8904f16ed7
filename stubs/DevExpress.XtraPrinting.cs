// Stand-in for DevExpress WinForms v11.1 (DevExpress.XtraPrinting), a library no package registry
// serves. The program only imports these two namespaces (StartPage.cs, PIT_40_Document.cs) and
// uses no type from them; a using directive needs the namespace to exist, so each holds one
// internal marker type.
namespace DevExpress.XtraPrinting
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraPrinting.Control
{
    internal static class NamespaceMarker
    {
    }
}
