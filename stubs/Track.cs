// Stand-in for the ZenFulcrum track asset: only the members CartFreezer uses. Whatever moves a cart
// sets the track piece it is on.
using UnityEngine;

namespace ZenFulcrum.Track
{
    public class Track : MonoBehaviour { }

    public class TrackCart : MonoBehaviour
    {
        public Track CurrentTrack;
    }
}
