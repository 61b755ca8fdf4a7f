using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The documents that came in and went out, oldest first.
    /// </summary>
    public class DocumentTimelineViewModel
    {
        const string Inbound = "\uEA23";

        const string Outbound = "\uE9B9";

        public IList<DocumentTimelineItem> DocumentTimelineList { get; } = new List<DocumentTimelineItem>
        {
            new DocumentTimelineItem { IsInbound = true, Icon = Inbound, Author = "Anna Sorel", When = "Mar 2, 9:15 AM", Title = "Request for a quote" },
            new DocumentTimelineItem { Icon = Outbound, Author = "Clare Japi", When = "Mar 3, 11:40 AM", Title = "Quote for the new office" },
            new DocumentTimelineItem { IsInbound = true, Icon = Inbound, Author = "Tom Kessler", When = "Mar 6, 2:05 PM", Title = "Signed contract" },
            new DocumentTimelineItem { Icon = Outbound, Author = "Clare Japi", When = "Mar 7, 10:20 AM", Title = "First invoice" },
            new DocumentTimelineItem { IsInbound = true, Icon = Inbound, Author = "Mei Tanaka", When = "Mar 14, 4:50 PM", Title = "Payment receipt" },
        };
    }

    /// <summary>
    /// A document of the timeline; an inbound one came from someone else to the user of the app.
    /// </summary>
    public class DocumentTimelineItem
    {
        public bool IsInbound { get; set; }

        public string Icon { get; set; }

        public string Author { get; set; }

        public string When { get; set; }

        public string Title { get; set; }
    }
}
