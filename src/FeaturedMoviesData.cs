using System.Collections.Generic;
using System.ComponentModel;

namespace lantavik
{
    /// <summary>
    /// The featured movies and the one shown, shared by the carousels that show them.
    /// </summary>
    public class FeaturedMoviesData : INotifyPropertyChanged
    {
        int position;

        public event PropertyChangedEventHandler PropertyChanged;

        public List<FlowMovieData> Movies { get; set; }

        public int Position
        {
            get => position;
            set
            {
                position = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Position)));
            }
        }
    }
}
