// Stand-in for three packages the scripts import with `using` but take nothing from: iOS Native
// (SA.IOSNative.Social), Sands and ExtensityMethodLibrary. An empty namespace declaration is enough for
// a `using` of it in the same compilation, so each is declared with nothing in it.
namespace SA.IOSNative.Social
{
}

namespace Sands
{
}

namespace ExtensityMethodLibrary
{
}
