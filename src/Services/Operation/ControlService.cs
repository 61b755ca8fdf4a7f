/*
 * Fetches home, tutor, course-list and preview data from the web service without blocking. Each
 * public method starts a download on a fresh WebClient, and its matching completion handler
 * decodes the UTF-8 JSON body into the model type. The handler then raises eventResult with that
 * object as the sender and the download arguments as e. All four handlers report through the same
 * eventResult field, so a subscriber tells the results apart by the sender's runtime type or by
 * which request it started.
 */
using static lantavik.Services.Data.EControl;
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using System.Text;
using System.Net.Http;

namespace lantavik.Services.Operation
{
    public class ControlService
    {
        const string courseServiceURL = "http://www.courseportal.example/api/main/";

        //event handler
        public EventHandler eventResult;
        /// <summary>
        /// Points at the client of the most recent request; each public method replaces it with a
        /// new one.
        /// </summary>
        WebClient mobileClient;

        public void GetHome()
        {
            string reqUrl = "http://www.courseportal.example/api/main/GetHome";

            mobileClient = new WebClient();
            Uri getUri = new Uri(reqUrl, UriKind.Absolute);
            mobileClient.DownloadDataAsync(getUri);
            mobileClient.DownloadDataCompleted += GetHome_DownloadDataCompleted;

            mobileClient.Dispose();
        }

        private void GetHome_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            IList<HomeListView> listControl = new List<HomeListView>();
            // A failed download has no result; the caller finds its error in the event's arguments.
            if (e.Error == null)
            {
                listControl = JsonConvert.DeserializeObject<IList<HomeListView>>(System.Text.Encoding.UTF8.GetString(e.Result));
            }
            // eventResult must have a subscriber before the download finishes, since it is invoked
            // directly. The sender is the list, which is empty on error and null if the body is
            // JSON null.
            this.eventResult(listControl, e);
        }

        public void GetTutor()
        {
            string reqUrl = "http://www.courseportal.example/api/main/GetTutor";

            mobileClient = new WebClient();
            Uri getUri = new Uri(reqUrl, UriKind.Absolute);
            mobileClient.DownloadDataAsync(getUri);
            mobileClient.DownloadDataCompleted += GetTutor_DownloadDataCompleted;

            mobileClient.Dispose();
        }

        private void GetTutor_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            IList<TutorListView> listControl = new List<TutorListView>();
            if (e.Error == null)
            {
                listControl = JsonConvert.DeserializeObject<IList<TutorListView>>(System.Text.Encoding.UTF8.GetString(e.Result));
            }
            this.eventResult(listControl, e);
        }

        public void GetProduct(string tutorCode)
        {
            // The tutor code is URL-encoded so spaces or ampersands stay inside the single query
            // value; for example "A B&C" is sent as "A+B%26C".
            string reqUrl = "http://www.courseportal.example/api/main/GetProduct?tutorCode=" + WebUtility.UrlEncode(tutorCode);

            mobileClient = new WebClient();
            Uri getUri = new Uri(reqUrl, UriKind.Absolute);
            mobileClient.DownloadDataAsync(getUri);
            mobileClient.DownloadDataCompleted += GetProduct_DownloadDataCompleted;

            mobileClient.Dispose();
        }

        private void GetProduct_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            IList<CourseListView> listControl = new List<CourseListView>();
            if (e.Error == null)
            {
                listControl = JsonConvert.DeserializeObject<IList<CourseListView>>(System.Text.Encoding.UTF8.GetString(e.Result));
            }
            this.eventResult(listControl, e);
        }

        public void GetPreview(string courseId)
        {
            string reqUrl = "http://www.courseportal.example/api/main/GetPreview?courseId=" + WebUtility.UrlEncode(courseId);

            mobileClient = new WebClient();
            Uri getUri = new Uri(reqUrl, UriKind.Absolute);
            mobileClient.DownloadDataAsync(getUri);
            mobileClient.DownloadDataCompleted += GetPreview_DownloadDataCompleted;

            mobileClient.Dispose();
        }

        private void GetPreview_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            // Preview returns a single object rather than a list, so a failed download sends an
            // empty CenterView instead of an empty list.
            CenterView listControl = new CenterView();
            if (e.Error == null)
            {
                listControl = JsonConvert.DeserializeObject<CenterView>(System.Text.Encoding.UTF8.GetString(e.Result));
            }
            this.eventResult(listControl, e);
        }
    }
}
