/*
 * Holds the fixed movies that the movie screens read: MoviesMainViewModel builds its featured
 * strip and rows by slicing and sorting this one list, and MovieDetailViewModel falls back to its
 * first entry when given no movie. Nothing is loaded or changed at run time, so every screen sees
 * the same five movies in the same order.
 */
using System.Collections.Generic;

namespace lantavik
{
    /// <summary>
    /// The sample movies that the movie screens show.
    /// </summary>
    public static class MovieSamples
    {
        /// <summary>
        /// Every reader gets this same list instance; the "Now showing" row is assigned it
        /// directly, so any change to it shows there. The order matters: indexes 0 to 2 become the
        /// featured movies, index 3 onward the "Coming soon" row, and MovieDetailViewModel needs at
        /// least one entry for its fallback.
        /// </summary>
        public static readonly List<FlowMovieData> Movies = new List<FlowMovieData>
        {
            new FlowMovieData
            {
                // This first entry is what a detail page shows when given a null movie. Ratings
                // across the list are 81, 74, 69, 88 and 77, so the "Top rated" row puts the
                // fourth movie first and the third last.
                Name = "The Lighthouse Keeper's Daughter",
                Director = "Ines Halvorsen",
                Overview = "On a storm-bound island, a young woman finds her father's logbooks and a name that should not be in them.",
                PosterImage = "movie_poster_01.jpg",
                BackdropImage = "movie_backdrop_01.jpg",
                TrailerVideo = "movie_trailer_01.mp4",
                Rating = 81,
                Genres = new List<string> { "Drama", "Mystery" },
                Cast = new List<UserData> { new UserData { Name = "Maya Lindqvist" }, new UserData { Name = "Oren Baptiste" }, new UserData { Name = "Clara Idowu" } }
            },
            new FlowMovieData
            {
                Name = "Night Shift at the Orbit Diner",
                Director = "Sam Okafor",
                Overview = "A roadside diner on a lunar highway serves its strangest customers between midnight and dawn.",
                PosterImage = "movie_poster_02.jpg",
                BackdropImage = "movie_backdrop_02.jpg",
                TrailerVideo = "movie_trailer_02.mp4",
                Rating = 74,
                Genres = new List<string> { "Comedy", "Sci-fi" },
                Cast = new List<UserData> { new UserData { Name = "Leo Marchetti" }, new UserData { Name = "Priya Raman" } }
            },
            new FlowMovieData
            {
                Name = "Paper Tigers",
                Director = "Hana Sato",
                Overview = "Two retired forgers are pulled back for one last job: a painting that does not exist.",
                PosterImage = "movie_poster_03.jpg",
                BackdropImage = "movie_backdrop_03.jpg",
                TrailerVideo = "movie_trailer_03.mp4",
                Rating = 69,
                Genres = new List<string> { "Crime", "Comedy" },
                Cast = new List<UserData> { new UserData { Name = "Dan Kowalski" }, new UserData { Name = "Ruth Abara" }, new UserData { Name = "Kenji Mori" } }
            },
            new FlowMovieData
            {
                Name = "Winter Orchard",
                Director = "Tomas Eriksen",
                Overview = "Three sisters come home to sell the family orchard and find they cannot agree on a single tree.",
                PosterImage = "movie_poster_04.jpg",
                BackdropImage = "movie_backdrop_04.jpg",
                TrailerVideo = "movie_trailer_04.mp4",
                Rating = 88,
                Genres = new List<string> { "Drama", "Family" },
                Cast = new List<UserData> { new UserData { Name = "Astrid Nyberg" }, new UserData { Name = "Lena Vogel" } }
            },
            new FlowMovieData
            {
                Name = "The Long Way Down",
                Director = "Aisha Bello",
                Overview = "A cave guide and six strangers have one night to find another way out after the entrance collapses.",
                PosterImage = "movie_poster_05.jpg",
                BackdropImage = "movie_backdrop_05.jpg",
                TrailerVideo = "movie_trailer_05.mp4",
                Rating = 77,
                Genres = new List<string> { "Thriller", "Adventure" },
                Cast = new List<UserData> { new UserData { Name = "Marcus Adeyemi" }, new UserData { Name = "Sofia Reyes" } }
            }
        };
    }
}
