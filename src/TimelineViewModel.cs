/*
 * Supplies a fixed list of timeline events for binding. Each picture address is built from one
 * base address joined with a file name.
 */
using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// A day's events, earliest first, each with the picture of who it is with.
    /// </summary>
    public class TimelineViewModel
    {
        /// <summary>
        /// Base address shared by every picture in the list below.
        /// </summary>
        const string ImageAddress = "https://s3-us-west-2.amazonaws.com/grial-images/v3.0/";

        /// <summary>
        /// The When values are display text only and are never parsed or sorted. Any change to the
        /// order must therefore be made in this list.
        /// </summary>
        public IList<TimelineItem> TimelineList { get; } = new List<TimelineItem>
        {
            new TimelineItem { Image = ImageAddress + "friend_01.png", EventTitle = "Breakfast with Anna", EventDescription = "Going over the week's plans at the corner café.", When = "8:30 AM" },
            new TimelineItem { Image = ImageAddress + "friend_02.png", EventTitle = "Design review", EventDescription = "Tom shows the new screens to the team.", When = "10:00 AM" },
            new TimelineItem { Image = ImageAddress + "friend_03.png", EventTitle = "Lunch with Mei", EventDescription = "Trying the noodle bar that opened last month.", When = "1:00 PM" },
            new TimelineItem { Image = ImageAddress + "friend_04.png", EventTitle = "Call with Lucas", EventDescription = "Agreeing on the dates of the workshop in Lyon.", When = "4:15 PM" },
            new TimelineItem { Image = ImageAddress + "user_03.png", EventTitle = "Evening run", EventDescription = "Five kilometres along the river.", When = "7:00 PM" },
        };
    }

    /// <summary>
    /// An event of the timeline: its picture, title, description and time.
    /// </summary>
    public class TimelineItem
    {
        /// <summary>
        /// A full picture address, made from the base address and a file name.
        /// </summary>
        public string Image { get; set; }

        public string EventTitle { get; set; }

        public string EventDescription { get; set; }

        public string When { get; set; }
    }
}
