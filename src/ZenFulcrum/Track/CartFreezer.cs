/*
 * Keeps the listed carts kinematic from Start until unlockCar's current track is unlockPoint. It
 * then hands them back to physics and disables itself.
 */
using UnityEngine;

namespace ZenFulcrum.Track
{
    public class CartFreezer : MonoBehaviour
    {

        public TrackCart[] cartsToFreeze;
        public TrackCart unlockCar;
        public Track unlockPoint;

        void Start()
        {
            foreach (TrackCart trackcart in cartsToFreeze)
            {
                trackcart.GetComponent<Rigidbody>().isKinematic = true;
            }
        }

        void Update()
        {
            if (unlockCar.CurrentTrack == unlockPoint)
            {
                foreach (TrackCart trackcart in cartsToFreeze)
                {
                    trackcart.GetComponent<Rigidbody>().isKinematic = false;
                }
                // Stops Update, so the release runs only once.
                this.enabled = false;
            }


        }
    }
}
