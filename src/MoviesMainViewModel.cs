/*
 * Builds the movies screen from MovieSamples: a featured strip of the first three movies, plus
 * three titled rows taken from the same samples.
 */
using System.Collections.Generic;
using System.Linq;

namespace lantavik
{
    /// <summary>
    /// The movies screen: the featured movies at its top, then its rows of movies.
    /// </summary>
    public class MoviesMainViewModel
    {
        public MoviesMainViewModel()
        {
            // Take(3) gives fewer movies when the samples have fewer than three.
            Featured = new FeaturedMoviesData { Movies = MovieSamples.Movies.Take(3).ToList() };
            // With five samples, "Coming soon" gets the last two; OrderByDescending is stable, so
            // equal ratings keep sample order.
            Sections = new List<MoviesSectionData>
            {
                new MoviesSectionData { Title = "Now showing", Movies = MovieSamples.Movies },
                new MoviesSectionData { Title = "Top rated", Movies = MovieSamples.Movies.OrderByDescending(movie => movie.Rating).ToList() },
                new MoviesSectionData { Title = "Coming soon", Movies = MovieSamples.Movies.Skip(3).ToList() }
            };
        }

        public FeaturedMoviesData Featured { get; }

        public List<MoviesSectionData> Sections { get; }
    }
}
