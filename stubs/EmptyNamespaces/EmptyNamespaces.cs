// Stand-in for three packages the scripts import with `using` but take nothing from: iOS Native
// (SA.IOSNative.Social), Sands and ExtensityMethodLibrary. A namespace exists in C# only if it holds
// a type, so each gets one empty internal static class.
namespace SA.IOSNative.Social
{
    internal static class NamespaceMarker
    {
    }
}

namespace Sands
{
    internal static class NamespaceMarker
    {
    }
}

namespace ExtensityMethodLibrary
{
    internal static class NamespaceMarker
    {
    }
}
