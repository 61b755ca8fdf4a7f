/*
 * Plays one lecture video on a modal page, resuming from a saved second, and tracks how long the
 * video actually plays. The full constructor stores the lecture data, builds a VideoViewModel and,
 * when a path is given, calls LoadData. LoadData sets the source and starts two timers that share
 * one CancellationTokenSource: a one-second timer counts playing seconds, and a twenty-second
 * timer reports those seconds to the model and closes the page once the model or the remaining
 * time says the course has run out. OnDisappearing cancels the timers and saves the position, and
 * the Android sleep and resume hooks save the position and restart the timers. Taps on the player
 * show or hide the control overlay, and the speed panel picks a rate that is applied again on each
 * resume of play.
 */
#region
using System;
using System.Threading;
using System.Threading.Tasks;
using FormsVideoLibrary;
using lantavik.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace lantavik.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoPage : ContentPage, IAppStateAware
    {
        private Guid userStudentCourseId;
        private Guid lectureId;
        private String lectureName;
        /// <summary>
        /// Saved playback position in whole seconds; it sets the start position and is overwritten
        /// with the current position on Android sleep.
        /// </summary>
        private int lastedTime;
        private DateTime expireDate;
        /// <summary>
        /// Set true on every tick of either timer and false when a timer sees cancellation;
        /// onResumeApplicationAsync starts new timers only while it is false.
        /// </summary>
        private bool isTimerStart = false;
        /// <summary>
        /// "Y" makes the expiry check also close the page when RemainTime runs out; any other value
        /// checks only the model's expiry result.
        /// </summary>
        private string isCountTime;
        
        CancellationTokenSource cancellation;
        String mp4Path = String.Empty;
        /// <summary>
        /// "N" until the first Duration change has been handled; after that, Duration changes do
        /// nothing.
        /// </summary>
        String isFirst = "N"; 
        /// <summary>
        /// ActionTime holds playing seconds not yet reported and is reset after each report;
        /// ActionTimeCurrent keeps growing and is never reset here.
        /// </summary>
        TimeSpan ActionTimeCurrent;
        TimeSpan ActionTime;
        TimeSpan AddTime = new TimeSpan(0, 0, 1);
        TimeSpan DelTime = new TimeSpan(0, 0, -1);
        /// <summary>
        /// Counts down one second per playing second from the value passed to the constructor.
        /// </summary>
        TimeSpan RemainTime;
        VideoViewModel model;
        /// <summary>
        /// "Y" means the overlay controls are hidden, matching the state LoadData leaves them in.
        /// </summary>
        String IsHide = "Y";
        /// <summary>
        /// Chosen playback rate, reapplied each time play resumes.
        /// </summary>
        float speed = 1;
        

        /// <summary>
        /// Sets a MainViewModel binding only; no source, model or timers are set up, so model stays
        /// null.
        /// </summary>
        public VideoPage()
        {
            InitializeComponent();
            BindingContext = new MainViewModel();
        }

        public VideoPage(Guid userStudentCourseId, Guid lectureId, String lectureName , String mp4Path, TimeSpan RemainTime, int lastedTime, DateTime expireDate, String isCountTime)
        {
            InitializeComponent();
            this.userStudentCourseId = userStudentCourseId;
            this.lectureId = lectureId;
            this.lectureName = lectureName;
            this.mp4Path = mp4Path;
            this.lastedTime = lastedTime;
            this.expireDate = expireDate;
            this.isCountTime = isCountTime;

            // Built before the path check, so a position can still be saved on disappearing even
            // when no video was loaded.
            model = new VideoViewModel(UserProfile.TrxID, userStudentCourseId, lectureId, UserProfile.FullName);                
            
            // With a null or empty path no timers start and cancellation stays null, which is why
            // OnDisappearing cancels through a null check.
            if (!String.IsNullOrEmpty(mp4Path))
            {
                // Turns a Windows-style path into URI form, e.g. "a\b.mp4" becomes "a/b.mp4".
                this.mp4Path = this.mp4Path.Replace(@"\", "/");
                ActionTime = new TimeSpan(0, 0, 0);
                this.RemainTime = RemainTime;
                ActionTimeCurrent = new TimeSpan(0, 0, 0);
                // Must exist before LoadData, because both timers capture it there.
                cancellation = new CancellationTokenSource();
                LoadData();
            }
            
        }

        protected override void OnDisappearing()
        {
            // Swaps in a fresh token source and cancels the old one, if timers were started with
            // one. Running timers captured the old source, so they stop at their next tick, and
            // the new source lets timers started on resume run.
            Interlocked.Exchange(ref cancellation, new CancellationTokenSource())?.Cancel();         
            // Truncates to whole seconds, e.g. a position of 125.8 s is saved as 125.
            int ptime = (int)videoPlayer.Position.TotalSeconds;
            model?.InsertLearnLasted(ptime);
            base.OnDisappearing();
        }

        async void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // Called directly so the timers stop and the position is saved before the modal page
            // is popped.
            OnDisappearing();
            await Navigation.PopModalAsync();
        }

        private void LoadData()
        {           
            lblLectureName.Text = lectureName;            
            videoPlayer.Source = VideoSource.FromUri(mp4Path);
            videoPlayer.LastedTime = lastedTime;
            // Moves the position bar to the saved second so playback starts there.
            barPosition.Position = TimeSpan.FromSeconds(lastedTime);
            videoPlayer.PropertyChanged += VideoPlayer_PropertyChanged;
            // Local copy, so each timer checks the source it started with rather than the
            // replacement OnDisappearing installs.
            var cts = cancellation;

            // Returning true keeps the timer running; returning false stops it.
            Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                {
                    isTimerStart = true;
                    if (cts.IsCancellationRequested)
                    {
                        isTimerStart = false;
                        return false;
                    }
                    try
                    {
                        // Counts only while playing, so paused time adds nothing; e.g. after 60
                        // playing seconds ActionTime is 60 s and RemainTime is 60 s lower.
                        if (videoPlayer != null)
                            if (videoPlayer.Status == VideoStatus.Playing)
                            {
                                ActionTime = ActionTime.Add(AddTime);
                                ActionTimeCurrent = ActionTimeCurrent.Add(AddTime);
                                RemainTime = RemainTime.Add(DelTime);
                            }
                    }
                    catch
                    {

                    }
                    
                    return true;
                });

            Device.StartTimer(new TimeSpan(0, 0, 20), () =>
            {
                isTimerStart = true;
                if (cts.IsCancellationRequested)
                {
                    isTimerStart = false;
                    return false;
                }
                try
                {

                    // Reports only once at least 60 unreported seconds have built up, so with
                    // 20-second ticks a report carries between 60 and about 79 seconds.
                    if (videoPlayer != null)
                        if (videoPlayer.Status == VideoStatus.Playing && ActionTime.TotalSeconds >= 60)
                        {

                            model.ActionTime((int)ActionTime.TotalSeconds);
                            // A negative result from ExpiredTime counts as expired.
                            int ExpireTime = model.ExpiredTime((int)ActionTime.TotalSeconds);
                            if (isCountTime == "Y")
                            {
                                // E.g. RemainTime at 0 s closes the page even when ExpireTime is
                                // still positive.
                                if ((int)RemainTime.TotalSeconds <= 0 || ExpireTime < 0)
                                {
                                    // Closes this modal and returns the main navigation to its
                                    // root; returning false stops only this timer.
                                    Navigation.PopModalAsync();
                                    Application.Current.MainPage.Navigation.PopToRootAsync();

                                    return false;
                                }
                            }
                            else
                            {
                                if (ExpireTime < 0)
                                {
                                    Navigation.PopModalAsync();
                                    Application.Current.MainPage.Navigation.PopToRootAsync();

                                    return false;
                                }
                            }
                            // Cleared so the next report covers only seconds played after this
                            // one.
                            ActionTime = new TimeSpan(0, 0, 0);
                        }

                }
                catch (Exception )
                {
                    
                }
                return true;
                });

            // The overlay starts hidden; a tap on the player shows it through SetDisplay.
            lblLectureName.IsVisible = false;
            barPosition.IsVisible = false;
            (FindByName("barControl") as Grid).IsVisible = false;
            (FindByName("barPlayer") as StackLayout).IsVisible = false;
        }


        private void VideoPlayer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // On iOS the first Duration change moves the bar back to the saved second and calls
            // Capture; on other platforms it only marks the first change as seen.
            if (e.PropertyName == "Duration")
            {
                if (Device.RuntimePlatform == "iOS")
                {
                    if (isFirst == "N")
                    {
                        // E.g. lastedTime 3725 gives 1:02:05.
                        barPosition.Position = new TimeSpan(0, 0, lastedTime);
                        isFirst = "Y";
                        videoPlayer.Capture();
                        return;
                    }
                }
                else
                {
                    if (isFirst == "N")
                    {
                        isFirst = "Y";
                        return;
                    }
                }
            }
            else if (e.PropertyName == "Status")
            {

                // A pause within half a second of the end is taken as the end of the video; if
                // model.next() returns true, the next lecture's path is loaded and the label and
                // lectureId are updated.
                if (videoPlayer.Status == VideoStatus.Paused)
                {
                    btnPlay.ImageSource = ImageSource.FromFile("playicon.png");

                    if (videoPlayer.TimeToEnd.TotalSeconds <= 0.5)
                        if (model.next())
                        {
                            videoPlayer.Source = VideoSource.FromUri(model.webFile720Path.Replace(@"\", "/"));
                            this.lblLectureName.Text = model.lectureName;
                            lectureId = model.lectureId;
                        }

                }
                else if (videoPlayer.Status == VideoStatus.Playing)
                    btnPlay.ImageSource = ImageSource.FromFile("pauseicon.png");
            }
        }

        /// <summary>
        /// Hiding also closes the speed panel, while showing leaves it closed until btnSpeed is
        /// tapped.
        /// </summary>
        private void SetDisplay()
        {

            if (IsHide == "Y")
            { 
                lblLectureName.IsVisible = false;
                barPosition.IsVisible = false;
                (FindByName("barControl") as Grid).IsVisible = false;
                (FindByName("barPlayer") as StackLayout).IsVisible = false;
                panSpeed.IsVisible = false;
            }
            else
            {
                lblLectureName.IsVisible = true;
                barPosition.IsVisible = true;
                (FindByName("barControl") as Grid).IsVisible = true;
                (FindByName("barPlayer") as StackLayout).IsVisible = true;
            }
        }
            

        public string ToHHmmSS(TimeSpan span)
        {
            // Hours come from the floored TotalHours, so spans of a day or more keep counting
            // hours, e.g. 26 h 5 min 3 s gives "26:05:03".
            return string.Format("{0:00}:{1:00}:{2:00}", Math.Floor(span.TotalHours), span.Minutes, span.Seconds);
        }

        void OnPlayPauseButtonClicked(object sender, EventArgs args)
        {

            // Other statuses are ignored; Speed is applied after Play so the chosen rate holds
            // after a pause.
            if (videoPlayer.Status == VideoStatus.Playing)
            {
                videoPlayer.Pause();
            }
            else if (videoPlayer.Status == VideoStatus.Paused)
            {
                videoPlayer.Play();
                videoPlayer.Speed(speed);
            }

        }

        void OnStopButtonClicked(object sender, EventArgs args)
        {
            videoPlayer.Stop();
        }
        
        void OnBack15ButtonClicked(object sender, EventArgs e)
        {
            // Seeks by moving the position bar rather than calling the player.
            barPosition.Position = barPosition.Position.Add(new TimeSpan(0, 0, -15));
        }

        void OnNext15ButtonClicked(object sender, EventArgs e)
        {
            barPosition.Position = barPosition.Position.Add(new TimeSpan(0, 0, 15));
        }

        void TappedVideoPlayer(object sender, EventArgs args)
        {
            
            if (IsHide == "Y")
                IsHide = "N";
            else
                IsHide = "Y";

            SetDisplay();
        }
        /// <summary>
        /// Opens or closes the speed choices.
        /// </summary>
        void btnSpeed_Tapped(object sender, EventArgs args)
        {
            if (panSpeed.IsVisible)
                panSpeed.IsVisible = false;
            else
                panSpeed.IsVisible = true;
        }

        void btnLecture_Tapped(object sender, EventArgs args)
        {
             
        }

        Page CreateSample(Type pageType)
        {
            // Needs a parameterless constructor; a type that is not a Page gives null.
            return Activator.CreateInstance(pageType) as Page;
        }

        void panSpeed_Tapped(object sender, EventArgs args)
        {
            // Maps the label text to a rate, e.g. "x1.5" gives 1.5; unlisted text falls back to 1
            // but is still shown on btnSpeed.
            string SelectedText = (sender as Label).Text;
            float SelectedSpeed = 1;
            if (SelectedText == "x1")
                SelectedSpeed = 1;
            else if (SelectedText == "x1.25")
                SelectedSpeed = 1.25f;
            else if (SelectedText == "x1.5")
                SelectedSpeed = 1.5f;
            else if (SelectedText == "x1.75")
                SelectedSpeed = 1.75f;
            else if (SelectedText == "x2")
                SelectedSpeed = 2;

            speed = SelectedSpeed;
            videoPlayer.Speed(SelectedSpeed);
            btnSpeed.Text = SelectedText;
            panSpeed.IsVisible = false;
        }

        /// <summary>
        /// On Android, resumes the player and, when no timer is live, starts both timers again with
        /// the same logic as LoadData.
        /// </summary>
        public Task onResumeApplicationAsync()
        {
            if (Device.RuntimePlatform == "Android")
            {
                videoPlayer.OnResume();


                if (!isTimerStart)
                {


                    // Captures the current source, so a later OnDisappearing stops these timers as
                    // well.
                    var cts = cancellation;
                    Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                    {
                        isTimerStart = true;
                        if (cts.IsCancellationRequested)
                        {
                            isTimerStart = false;
                            return false;
                        }
                        try
                        {
                            if (videoPlayer != null)
                                if (videoPlayer.Status == VideoStatus.Playing)
                                {
                                    ActionTime = ActionTime.Add(AddTime);
                                    ActionTimeCurrent = ActionTimeCurrent.Add(AddTime);
                                    RemainTime = RemainTime.Add(DelTime);
                                }
                        }
                        catch
                        {

                        }

                        return true;
                    });

                    Device.StartTimer(new TimeSpan(0, 0, 20), () =>
                    {
                        isTimerStart = true;
                        if (cts.IsCancellationRequested)
                        {
                            isTimerStart = false;
                            return false;
                        }
                        try
                        {

                            if (videoPlayer != null)
                                if (videoPlayer.Status == VideoStatus.Playing && ActionTime.TotalSeconds >= 60)
                                {

                                    model.ActionTime((int)ActionTime.TotalSeconds);
                                    int ExpireTime = model.ExpiredTime((int)ActionTime.TotalSeconds);

                                    if (isCountTime == "Y")
                                    {
                                        if ((int)RemainTime.TotalSeconds <= 0 || ExpireTime < 0)
                                        {
                                            Navigation.PopModalAsync();
                                            Application.Current.MainPage.Navigation.PopToRootAsync();

                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        if (ExpireTime < 0)
                                        {
                                            Navigation.PopModalAsync();
                                            Application.Current.MainPage.Navigation.PopToRootAsync();

                                            return false;
                                        }
                                    }

                                    ActionTime = new TimeSpan(0, 0, 0);
                                }

                        }
                        catch
                        {

                        }

                        return true;
                    });

                }
            }
           

            return null;
        }

        public Task onSleepApplicationAsync()
        {
            if (Device.RuntimePlatform == "Android")
            {
                // Stores the current second and hands it to the player before OnSleep so playback
                // can restart there.
                lastedTime = (int)videoPlayer.Position.TotalSeconds;
                videoPlayer.LastedTime = lastedTime;
                videoPlayer.OnSleep();
            }
            return null;
        }


        public Task onStartApplicationAsync()
        {
            return null;
        }

        private void CourseExpire()
        {
        }
    }

    
   
}
