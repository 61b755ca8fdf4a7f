using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// A conversation between the user of the app and friends, oldest message first; the chat
    /// pages show it as bubbles, the tab samples as recent chats.
    /// </summary>
    public class ChatMessagesListViewModel
    {
        const string ImageAddress = "https://s3-us-west-2.amazonaws.com/grial-images/v3.0/";

        /// <summary>
        /// Every page, whichever XAML file it names, shows the same conversation.
        /// </summary>
        public ChatMessagesListViewModel(string pageXamlName = null)
        {
            var me = new UserData { Name = "Clare Japi", Avatar = ImageAddress + "user_03.png" };
            var anna = new UserData { Name = "Anna Sorel", Avatar = ImageAddress + "friend_01.png" };
            var tom = new UserData { Name = "Tom Kessler", Avatar = ImageAddress + "friend_02.png" };

            Messages = new List<ChatMessage>
            {
                new ChatMessage { From = anna, IsInbound = true, IsRead = true, When = "9:02 am", Body = "Are we still meeting this afternoon?" },
                new ChatMessage { From = me, IsRead = true, When = "9:05 am", Body = "Yes, at four, in the library." },
                new ChatMessage { From = tom, IsInbound = true, IsRead = true, When = "9:20 am", Body = "Can I join you? I have the notes from Monday." },
                new ChatMessage { From = me, IsRead = true, When = "9:24 am", Body = "Sure, bring them along." },
                new ChatMessage { From = anna, IsInbound = true, When = "10:41 am", Body = "I booked the room by the window." },
                new ChatMessage { From = tom, IsInbound = true, When = "11:15 am", Body = "See you both there!" },
            };
        }

        public List<ChatMessage> Messages { get; }
    }

    /// <summary>
    /// A chat message; an inbound one comes from someone else to the user of the app.
    /// </summary>
    public class ChatMessage
    {
        public UserData From { get; set; }

        public string Body { get; set; }

        public string When { get; set; }

        public bool IsRead { get; set; }

        public bool IsInbound { get; set; }
    }
}
