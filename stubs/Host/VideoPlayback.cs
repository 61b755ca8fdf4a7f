// Part of the stand-in for the phone platform: the device's video player behind the app's
// FormsVideoLibrary.VideoPlayer. It plays any source for a fixed length: it opens the source
// (at LastedTime the first time and after the app comes back, else at the start), starts playing,
// moves Position once a second by the chosen speed, stops at the end, seeks when the app sets
// Position, and lets the source go when the app sleeps or its page closes.
using System;
using System.Runtime.CompilerServices;
using FormsVideoLibrary;
using Xamarin.Forms;

namespace Host
{
    public class VideoPlayback
    {
        static readonly ConditionalWeakTable<VideoPlayer, VideoPlayback> attached = new ConditionalWeakTable<VideoPlayer, VideoPlayback>();

        readonly VideoPlayer player;
        TimeSpan position;
        double rate = 1;
        bool playing;
        bool ticking;
        bool opened;

        VideoPlayback(VideoPlayer player)
        {
            this.player = player;
            player.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(VideoPlayer.Source))
                {
                    Open(TimeSpan.Zero);
                }
                else if (e.PropertyName == nameof(VideoPlayer.Position) && player.Position != position)
                {
                    position = player.Position;
                }
            };
            player.PlayRequested += (sender, e) => SetPlaying(player.Status != VideoStatus.NotReady);
            player.PauseRequested += (sender, e) => SetPlaying(false);
            player.StopRequested += (sender, e) =>
            {
                SetPlaying(false);
                MoveTo(TimeSpan.Zero);
            };
            player.SpeedRequested += (sender, speed) => rate = speed;
            player.SleepRequested += (sender, e) =>
            {
                playing = false;
                Controller.Status = VideoStatus.NotReady;
            };
            player.ResumeRequested += (sender, e) => Open(TimeSpan.FromSeconds(player.LastedTime));

            if (player.Source != null)
            {
                Open(TimeSpan.Zero);
            }
        }

        /// <summary>
        /// How long every source plays.
        /// </summary>
        public static TimeSpan Length { get; set; } = TimeSpan.FromMinutes(10);

        IVideoPlayerController Controller => player;

        /// <summary>
        /// Gives each video player on the page its device player, once.
        /// </summary>
        public static void AttachAll(Page page)
        {
            foreach (var player in Touch.Visible(page))
            {
                if (player is VideoPlayer video && !attached.TryGetValue(video, out _))
                {
                    attached.Add(video, new VideoPlayback(video));
                }
            }
        }

        /// <summary>
        /// Opens the source as a device does, a moment later: the first source at LastedTime.
        /// </summary>
        void Open(TimeSpan start)
        {
            Controller.Status = VideoStatus.NotReady;
            playing = false;
            if (!opened)
            {
                start = TimeSpan.FromSeconds(player.LastedTime);
                opened = true;
            }

            UiThread.Post(() =>
            {
                Controller.Duration = Length;
                MoveTo(start);
                SetPlaying(true);
            });
        }

        void SetPlaying(bool play)
        {
            playing = play;
            Controller.Status = play ? VideoStatus.Playing : VideoStatus.Paused;
            if (play && !ticking)
            {
                ticking = true;
                Device.StartTimer(TimeSpan.FromSeconds(1), Tick);
            }
        }

        bool Tick()
        {
            if (!playing || PageOf(player)?.Parent == null)
            {
                playing = false;
                ticking = false;
                return false;
            }

            var next = position + TimeSpan.FromSeconds(rate);
            if (next >= player.Duration)
            {
                MoveTo(player.Duration);
                SetPlaying(false);
                return ticking = false;
            }
            MoveTo(next);
            return true;
        }

        void MoveTo(TimeSpan to)
        {
            position = to;
            player.Position = to;
        }

        static Page PageOf(Element element)
        {
            while (element != null && !(element is Page))
            {
                element = element.Parent;
            }
            return (Page)element;
        }
    }
}
