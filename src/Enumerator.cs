/*
 * Declares two enums: notification kinds, and orientation-lock modes with explicit integer values.
 */
namespace lantavik
{
    public enum NotificationType
    {
        Confirmation,
        Notification,
        Success,
        Error,
        Warning
    }

    public enum OrientationLock
    {
        Unspecified = 0,
        Portrait = 1,
        Landscape = 2,
        ForwardLandscape = 3,
        ReverseLandscape = 4
    }
}
