// Stand-ins for the assets that Gamecontroller imports and uses no member of (lightning effects,
// tweening, triangulation and two UI kits), which no registry serves: empty namespaces, so that
// their using lines stand.
namespace DigitalRuby.ThunderAndLightning
{
}

namespace DG.Tweening
{
}

namespace P2T
{
}

namespace Doozy.Engine.UI
{
}

namespace Ferr.UI
{
}
