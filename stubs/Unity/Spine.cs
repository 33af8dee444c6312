// Stand-in for the Spine runtime (namespace Spine.Unity, a Unity package not rebuilt here): the game only names the
// namespace (using Spine.Unity;), so one empty type keeps it in existence.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
    }
}
