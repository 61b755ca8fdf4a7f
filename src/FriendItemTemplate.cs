namespace lantavik
{
    /// <summary>
    /// A friend's row: the contact row (avatar, name, last seen and city).
    /// </summary>
    public class FriendItemTemplate : ContactItemTemplate
    {
    }
}
