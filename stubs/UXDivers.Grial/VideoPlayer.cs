// Stand-in for the UI kit's VideoPlayer: a view that shows its SkinTemplate (the controls over
// the video) and keeps the state that the skin shows and changes: playing, muted, full screen,
// progress. No device plays the video here, so its Position and Duration stay at zero.
// FullScreenVideoBehavior, on a button, opens its Source in a player of its own on a page that
// fills the screen when the button is clicked; leaving full screen closes that page.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class VideoPlayer : TemplatedView
    {
        public static readonly BindableProperty SourceProperty = Create<string>(nameof(Source), null, (player, value) => player.AutoStart());
        public static readonly BindableProperty SkinTemplateProperty = Create<ControlTemplate>(nameof(SkinTemplate), null, (player, value) => player.ControlTemplate = value);
        public static readonly BindableProperty ErrorTemplateProperty = Create<ControlTemplate>(nameof(ErrorTemplate), null);
        public static readonly BindableProperty LoadingSpinnerColorProperty = Create(nameof(LoadingSpinnerColor), Color.Default);
        public static readonly BindableProperty AutoPlayProperty = Create(nameof(AutoPlay), false, (player, value) => player.AutoStart());
        public static readonly BindableProperty IsMutedProperty = Create(nameof(IsMuted), false);
        public static readonly BindableProperty RepeatProperty = Create(nameof(Repeat), false);
        public static readonly BindableProperty AspectProperty = Create(nameof(Aspect), Aspect.AspectFit);
        public static readonly BindableProperty IsPlayingProperty = Create(nameof(IsPlaying), false);
        public static readonly BindableProperty IsFullScreenProperty = Create(nameof(IsFullScreen), false);
        public static readonly BindableProperty VideoProgressProperty = Create(nameof(VideoProgress), 0d, (player, value) => player.Position = TimeSpan.FromTicks((long)(player.Duration.Ticks * value)));
        public static readonly BindableProperty PositionProperty = Create(nameof(Position), TimeSpan.Zero);
        public static readonly BindableProperty DurationProperty = Create(nameof(Duration), TimeSpan.Zero);

        public VideoPlayer()
        {
            PlayCommand = new Command(() => IsPlaying = true);
            PauseCommand = new Command(() => IsPlaying = false);
            StopCommand = new Command(() =>
            {
                IsPlaying = false;
                VideoProgress = 0;
            });
            ToggleMuteCommand = new Command(() => IsMuted = !IsMuted);
            ToggleFullScreenCommand = new Command(() => IsFullScreen = !IsFullScreen);
        }

        public string Source { get => (string)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public ControlTemplate SkinTemplate { get => (ControlTemplate)GetValue(SkinTemplateProperty); set => SetValue(SkinTemplateProperty, value); }
        public ControlTemplate ErrorTemplate { get => (ControlTemplate)GetValue(ErrorTemplateProperty); set => SetValue(ErrorTemplateProperty, value); }
        public Color LoadingSpinnerColor { get => (Color)GetValue(LoadingSpinnerColorProperty); set => SetValue(LoadingSpinnerColorProperty, value); }
        public bool AutoPlay { get => (bool)GetValue(AutoPlayProperty); set => SetValue(AutoPlayProperty, value); }
        public bool IsMuted { get => (bool)GetValue(IsMutedProperty); set => SetValue(IsMutedProperty, value); }
        public bool Repeat { get => (bool)GetValue(RepeatProperty); set => SetValue(RepeatProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
        public bool IsPlaying { get => (bool)GetValue(IsPlayingProperty); set => SetValue(IsPlayingProperty, value); }
        public bool IsFullScreen { get => (bool)GetValue(IsFullScreenProperty); set => SetValue(IsFullScreenProperty, value); }
        public double VideoProgress { get => (double)GetValue(VideoProgressProperty); set => SetValue(VideoProgressProperty, value); }
        public TimeSpan Position { get => (TimeSpan)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
        public TimeSpan Duration { get => (TimeSpan)GetValue(DurationProperty); set => SetValue(DurationProperty, value); }

        public ICommand PlayCommand { get; }
        public ICommand PauseCommand { get; }
        public ICommand StopCommand { get; }
        public ICommand ToggleMuteCommand { get; }
        public ICommand ToggleFullScreenCommand { get; }

        static BindableProperty Create<T>(string name, T defaultValue, Action<VideoPlayer, T> changed = null) =>
            BindableProperty.Create(name, typeof(T), typeof(VideoPlayer), defaultValue,
                propertyChanged: (bindable, oldValue, newValue) => changed?.Invoke((VideoPlayer)bindable, (T)newValue));

        /// <summary>
        /// A player that plays by itself starts as soon as it has a source.
        /// </summary>
        void AutoStart()
        {
            if (AutoPlay && Source != null)
            {
                IsPlaying = true;
            }
        }
    }

    public class FullScreenVideoBehavior : Behavior<Button>
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(string), typeof(FullScreenVideoBehavior), null);

        public string Source
        {
            get => (string)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public ControlTemplate SkinTemplate { get; set; }

        public ControlTemplate ErrorTemplate { get; set; }

        protected override void OnAttachedTo(Button button)
        {
            base.OnAttachedTo(button);
            button.Clicked += OnClicked;
        }

        protected override void OnDetachingFrom(Button button)
        {
            button.Clicked -= OnClicked;
            base.OnDetachingFrom(button);
        }

        void OnClicked(object sender, EventArgs e)
        {
            var player = new VideoPlayer { SkinTemplate = SkinTemplate, ErrorTemplate = ErrorTemplate, AutoPlay = true, IsFullScreen = true, Source = Source };
            var page = new ContentPage { BackgroundColor = Color.Black, Content = player };
            player.PropertyChanged += (s, args) =>
            {
                if (args.PropertyName == nameof(VideoPlayer.IsFullScreen) && !player.IsFullScreen)
                {
                    page.Navigation.PopModalAsync();
                }
            };
            ((Button)sender).Navigation.PushModalAsync(page);
        }
    }
}
