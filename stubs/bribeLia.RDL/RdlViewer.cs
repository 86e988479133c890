// Stand-in: the report viewer of the report engine is not part of this code base.
// The designer files name its namespace in a using line and use nothing from it.
namespace bribeLia.RdlViewer
{
    internal static class ViewerNamespace
    {
    }
}
