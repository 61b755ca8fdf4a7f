namespace lantavik
{
    /// <summary>
    /// Locks the screen in one orientation and lets it turn again; the platform implements it.
    /// </summary>
    public interface IOrientationLockService
    {
        void LockOrientation(OrientationLock orientation);

        /// <summary>
        /// Lets the screen turn again; when asked, it first turns back upright.
        /// </summary>
        void UnlockOrientation(bool toPortrait);
    }
}
