using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// A movie as the movie screens show it.
    /// </summary>
    public class FlowMovieData
    {
        public string Name { get; set; }
        public string Director { get; set; }
        public string Overview { get; set; }
        public string PosterImage { get; set; }
        public string BackdropImage { get; set; }
        public string TrailerVideo { get; set; }

        /// <summary>
        /// The critics' score, out of 100.
        /// </summary>
        public double Rating { get; set; }

        /// <summary>
        /// The score as the rating ring shows it, out of 10.
        /// </summary>
        public string RatingLabel => (Rating / 10).ToString("0.0");

        public List<string> Genres { get; set; }
        public List<UserData> Cast { get; set; }
    }
}
