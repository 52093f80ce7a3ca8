// Stand-in for the DOTween tweening package (DG.Tweening): imported by the game's scripts but not
// used, so only the namespace is needed.
namespace DG.Tweening
{
    internal static class Imported
    {
    }
}
