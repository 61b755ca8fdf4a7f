namespace lantavik
{
    /// <summary>
    /// The binding context of a page that shows a social view model as Social and a chat view
    /// model as Chat.
    /// </summary>
    public class CompositeBindingContext<TSocial, TChat>
    {
        public CompositeBindingContext(TSocial social, TChat chat)
        {
            Social = social;
            Chat = chat;
        }

        public TSocial Social { get; }

        public TChat Chat { get; }
    }
}
