/*
 * Wraps the course web service in blocking calls. Each method builds a query string from its
 * arguments, downloads the response with a new WebClient, decodes it as UTF-8 JSON, deserializes
 * it into the model type or an int, and then disposes the client. Guid arguments are appended in
 * their default hyphenated form, while string arguments go through WebUtility.UrlEncode. Any
 * exception from the download or the JSON step is caught and thrown again, so callers see network
 * and parse failures directly. The update methods discard the response body and report failure
 * only by throwing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net;
using System.Text;
using System.Net.Http;
using static lantavik.Services.Data.EControl;

namespace lantavik.Services.Operation
{
    public class CourseService
    {
        const string courseServiceURL = "http://www.courseportal.example/api/course/";
        public EventHandler eventResult;
        /// <summary>
        /// Holds the client of the most recent call; each method overwrites it, so it carries no
        /// state between requests.
        /// </summary>
        WebClient mobileClient;
        /// <summary>
        /// Returns the student's courses; a response body of JSON null deserializes to null rather
        /// than to an empty list.
        /// </summary>
        public List<ECourse> GetCourse(Guid userStudentID)
        {
            try
            {
                // A Guid needs no encoding: its default string form has only hex digits and
                // hyphens, in 8-4-4-4-12 groups.
                string reqUrl = "http://www.courseportal.example/api/course/GetCourse?userStudentID=" + userStudentID;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                // DownloadData blocks the calling thread until the whole body arrives, and throws
                // WebException on a network failure or an error status.
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<List<ECourse>>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object, so the caller receives the WebException or
                // JSON exception unchanged in type.
                throw ex;
            }
        }

        /// <summary>
        /// Same request shape as GetCourse, sent to the GetRecent action and returning the same
        /// ECourse model.
        /// </summary>
        public List<ECourse> GetRecent(Guid userStudentID)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/GetRecent?userStudentID=" + userStudentID;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<List<ECourse>>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one ESumCourseHistory per entry in the JSON array, in the order the service
        /// sends them.
        /// </summary>
        public List<ESumCourseHistory> GetSumCourseHistory(Guid userStudentID)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/GetSumCourseHistory?userStudentID=" + userStudentID;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<List<ESumCourseHistory>>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<ECourseTrial> GetCourseTrial(string tutorCode)
        {
            try
            {
                // The tutor code is a free string, so it is URL-encoded; a null code encodes to
                // null and is sent as an empty value.
                string reqUrl = "http://www.courseportal.example/api/course/GetCourseTrialByTutor?tutorCode=" + WebUtility.UrlEncode(tutorCode);
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<List<ECourseTrial>>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deserializes a single object; a body of JSON null returns null instead of throwing.
        /// </summary>
        public ECourse GetCourseById(Guid studentCourseID)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/GetCourseById?studentCourseID=" + studentCourseID;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<ECourse>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the ELecture list for the given student and student-course Guids; both are sent
        /// in the query.
        /// </summary>
        public List<ELecture> GetLectureAndItem(Guid userStudentID, Guid userStudentCourseID)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/GetLectureAndItem?userStudentID=" + userStudentID + "&&userStudentCourseID=" + userStudentCourseID;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<List<ELecture>>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up an ELearnLasted by a trial id passed as a string, so unlike the Guid arguments
        /// of GetLearnLastedFromLecture it is URL-encoded before sending.
        /// </summary>
        public ELearnLasted GetLearnLastedFromTrial(string courseTrialId)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/GetLearnLastedFromTrial?courseTrialId=" + WebUtility.UrlEncode(courseTrialId);
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<ELearnLasted>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the same model as GetLearnLastedFromTrial, keyed here by tutor and lecture Guids
        /// instead of a trial id.
        /// </summary>
        public ELearnLasted GetLearnLastedFromLecture(Guid tutorId, Guid lectureId)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/GetLearnLastedFromLecture?tutorId=" + tutorId + "&&lectureId=" + lectureId;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<ELearnLasted>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Completion handler for an asynchronous download. It deserializes e.Result into an
        /// ELearnLasted and raises eventResult with that object as the sender and the download
        /// arguments as e, so eventResult must have a subscriber by then.
        /// </summary>
        private void GetLearnLastedFromLecture_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                ELearnLasted listControl = new ELearnLasted();
                listControl = JsonConvert.DeserializeObject<ELearnLasted>(System.Text.Encoding.UTF8.GetString(e.Result));
                this.eventResult(listControl, e);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the transaction, enrolment, lecture, a seconds count and a saver name, and returns
        /// the integer the service answers with. A body that is not a JSON integer makes
        /// deserialization throw.
        /// </summary>
        public int ExpiredTime(string trxId, string studentCourseId, string lectureId, int sec, string saveBy)
        {
            try
            {
                // Each string is URL-encoded separately so characters such as & or = inside a
                // value cannot start a new parameter; sec is an int and goes in as its decimal
                // digits, for example 90 becomes "90".
                string reqUrl = "http://www.courseportal.example/api/course/ExpiredTime?trxId="
                    + WebUtility.UrlEncode(trxId) + "&&studentCourseId=" + WebUtility.UrlEncode(studentCourseId)
                    + "&&lectureId=" + WebUtility.UrlEncode(lectureId) + "&&sec=" + sec
                    + "&&saveBy=" + WebUtility.UrlEncode(saveBy);
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<int>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameters and integer reply as ExpiredTime, sent to the ActionTime action.
        /// </summary>
        public int ActionTime(string trxId, string studentCourseId, string lectureId, int sec, string saveBy)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/ActionTime?trxId="
                    + WebUtility.UrlEncode(trxId) + "&&studentCourseId=" + WebUtility.UrlEncode(studentCourseId)
                    + "&&lectureId=" + WebUtility.UrlEncode(lectureId) + "&&sec=" + sec
                    + "&&saveBy=" + WebUtility.UrlEncode(saveBy);
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<int>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameters and integer reply as ActionTime, sent to the ActionTimeTrial action.
        /// </summary>
        public int ActionTimeTrial(string trxId, string studentCourseId, string lectureId, int sec, string saveBy)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/ActionTimeTrial?trxId="
                    + WebUtility.UrlEncode(trxId) + "&&studentCourseId=" + WebUtility.UrlEncode(studentCourseId)
                    + "&&lectureId=" + WebUtility.UrlEncode(lectureId) + "&&sec=" + sec
                    + "&&saveBy=" + WebUtility.UrlEncode(saveBy);
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var result = JsonConvert.DeserializeObject<int>(System.Text.Encoding.UTF8.GetString(response));
                mobileClient.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the rating value, comment and full name for a course and student. The reply body
        /// is ignored, so success is known only by the call returning without an exception.
        /// </summary>
        public void UpdateRating(string courseId, string userStudentID, int ratingValue, string comment, string fullName)
        {
            try
            {
                // The comment is free text and is URL-encoded, so "good course" is sent as
                // "good+course" and stays one value.
                string reqUrl = "http://www.courseportal.example/api/course/UpdateRating?courseId="
                    + WebUtility.UrlEncode(courseId) + "&&userStudentID=" + WebUtility.UrlEncode(userStudentID) + "&&ratingValue=" + ratingValue
                    + "&&comment=" + WebUtility.UrlEncode(comment) + "&&fullName=" + WebUtility.UrlEncode(fullName);

                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                mobileClient.DownloadData(getUri);
                mobileClient.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the enrolment id, course id and full name as encoded strings; like UpdateRating it
        /// returns nothing and reports failure only by throwing.
        /// </summary>
        public void UpdateExpireDate(string studentCourseID, string courseId, string fullName)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/UpdateExpireDate?studentCourseID="
                    + WebUtility.UrlEncode(studentCourseID) + "&&courseId=" + WebUtility.UrlEncode(courseId) + "&&fullName=" + WebUtility.UrlEncode(fullName);
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                mobileClient.DownloadData(getUri);
                mobileClient.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the learn transaction, enrolment, lecture, full name and an integer fileTime. The
        /// strings are encoded, fileTime is written as decimal digits, and the reply is ignored.
        /// </summary>
        public void InsertLearnLasted(string learnTrxId, string studentCourseID, string lectureId, int fileTime, string fullName)
        {
            try
            {
                string reqUrl = "http://www.courseportal.example/api/course/InsertLearnLasted?learnTrxId="
                    + WebUtility.UrlEncode(learnTrxId) + "&&studentCourseID=" + WebUtility.UrlEncode(studentCourseID) + "&&lectureId="
                    + WebUtility.UrlEncode(lectureId) + "&&fileTime=" + fileTime + "&&fullName=" + WebUtility.UrlEncode(fullName);
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                mobileClient.DownloadData(getUri);
                mobileClient.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
