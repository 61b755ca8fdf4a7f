// Part of the stand-in for the phone platform: the orientation lock behind the app's
// IOrientationLockService. It records the orientation the app locks the screen in and turns the
// screen to it; unlocking lets it turn again, upright first when the app asks.
using lantavik;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class OrientationLockService : IOrientationLockService
    {
        /// <summary>
        /// The orientation the screen is locked in; Unspecified while it may turn.
        /// </summary>
        public static OrientationLock Locked { get; private set; }

        public void LockOrientation(OrientationLock orientation)
        {
            Locked = orientation;
            if (orientation != OrientationLock.Unspecified)
            {
                Device.Info.CurrentOrientation = orientation == OrientationLock.Portrait ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
            }
        }

        public void UnlockOrientation(bool toPortrait)
        {
            Locked = OrientationLock.Unspecified;
            if (toPortrait)
            {
                Device.Info.CurrentOrientation = DeviceOrientation.Portrait;
            }
        }
    }
}
