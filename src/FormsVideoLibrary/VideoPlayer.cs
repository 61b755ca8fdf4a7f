using System;
using Xamarin.Forms;

namespace FormsVideoLibrary
{
    /// <summary>
    /// A video view. The device's player plays its Source: it reports Status, Duration and
    /// Position back through IVideoPlayerController, takes a Position set by the app as a seek,
    /// and carries out the requests that the methods raise.
    /// </summary>
    public class VideoPlayer : View, IVideoPlayerController
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(VideoSource), typeof(VideoPlayer), null);

        public static readonly BindableProperty AreTransportControlsEnabledProperty =
            BindableProperty.Create(nameof(AreTransportControlsEnabled), typeof(bool), typeof(VideoPlayer), true);

        static readonly BindablePropertyKey StatusPropertyKey =
            BindableProperty.CreateReadOnly(nameof(Status), typeof(VideoStatus), typeof(VideoPlayer), VideoStatus.NotReady);

        public static readonly BindableProperty StatusProperty = StatusPropertyKey.BindableProperty;

        static readonly BindablePropertyKey DurationPropertyKey =
            BindableProperty.CreateReadOnly(nameof(Duration), typeof(TimeSpan), typeof(VideoPlayer), TimeSpan.Zero,
                propertyChanged: (bindable, oldValue, newValue) => ((VideoPlayer)bindable).SetTimeToEnd());

        public static readonly BindableProperty DurationProperty = DurationPropertyKey.BindableProperty;

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(TimeSpan), typeof(VideoPlayer), TimeSpan.Zero,
                propertyChanged: (bindable, oldValue, newValue) => ((VideoPlayer)bindable).SetTimeToEnd());

        static readonly BindablePropertyKey TimeToEndPropertyKey =
            BindableProperty.CreateReadOnly(nameof(TimeToEnd), typeof(TimeSpan), typeof(VideoPlayer), TimeSpan.Zero);

        public static readonly BindableProperty TimeToEndProperty = TimeToEndPropertyKey.BindableProperty;

        public VideoSource Source
        {
            get => (VideoSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public bool AreTransportControlsEnabled
        {
            get => (bool)GetValue(AreTransportControlsEnabledProperty);
            set => SetValue(AreTransportControlsEnabledProperty, value);
        }

        public VideoStatus Status => (VideoStatus)GetValue(StatusProperty);

        public TimeSpan Duration => (TimeSpan)GetValue(DurationProperty);

        /// <summary>
        /// Where playback is; setting it seeks.
        /// </summary>
        public TimeSpan Position
        {
            get => (TimeSpan)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public TimeSpan TimeToEnd => (TimeSpan)GetValue(TimeToEndProperty);

        /// <summary>
        /// The second at which the player starts the source it opens.
        /// </summary>
        public int LastedTime { get; set; }

        VideoStatus IVideoPlayerController.Status
        {
            get => Status;
            set => SetValue(StatusPropertyKey, value);
        }

        TimeSpan IVideoPlayerController.Duration
        {
            get => Duration;
            set => SetValue(DurationPropertyKey, value);
        }

        public event EventHandler PlayRequested;

        public event EventHandler PauseRequested;

        public event EventHandler StopRequested;

        public event EventHandler<float> SpeedRequested;

        public event EventHandler CaptureRequested;

        public event EventHandler SleepRequested;

        public event EventHandler ResumeRequested;

        public void Play() => PlayRequested?.Invoke(this, EventArgs.Empty);

        public void Pause() => PauseRequested?.Invoke(this, EventArgs.Empty);

        public void Stop() => StopRequested?.Invoke(this, EventArgs.Empty);

        public void Speed(float rate) => SpeedRequested?.Invoke(this, rate);

        public void Capture() => CaptureRequested?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// The app went to the background: the player lets the source go.
        /// </summary>
        public void OnSleep() => SleepRequested?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// The app came back: the player opens the source again at LastedTime.
        /// </summary>
        public void OnResume() => ResumeRequested?.Invoke(this, EventArgs.Empty);

        void SetTimeToEnd()
        {
            SetValue(TimeToEndPropertyKey, Duration - Position);
        }
    }

    /// <summary>
    /// What the device's player reports back to the VideoPlayer.
    /// </summary>
    public interface IVideoPlayerController
    {
        VideoStatus Status { get; set; }

        TimeSpan Duration { get; set; }
    }

    public enum VideoStatus
    {
        NotReady,
        Playing,
        Paused
    }
}
