using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// A titled row of movies on the movies screen.
    /// </summary>
    public class MoviesSectionData
    {
        public string Title { get; set; }
        public List<FlowMovieData> Movies { get; set; }
    }
}
