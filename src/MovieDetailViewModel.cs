using System.Collections.Generic;
using System.Linq;

namespace lantavik
{
    /// <summary>
    /// A movie's detail: the movie (the first sample movie when none is given) and the names of
    /// its cast.
    /// </summary>
    public class MovieDetailViewModel
    {
        public MovieDetailViewModel(FlowMovieData movie)
        {
            Movie = movie ?? MovieSamples.Movies[0];
            Cast = Movie.Cast.Select(person => person.Name).ToList();
        }

        public FlowMovieData Movie { get; }

        public List<string> Cast { get; }
    }
}
