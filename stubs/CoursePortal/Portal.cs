// Replacement for the two web APIs that the app calls (www.learnsite.example/api/user/ and
// www.courseportal.example/api/course/): it answers by path, so the app reaches it through
// the HTTP proxy setting with its URLs as written. Its data is seed.json, loaded into memory;
// the calls change that state (sessions, used time, resume points, unlock dates) and the answers
// are computed from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.DependencyInjection;

namespace CoursePortal
{
    public static class Portal
    {
        const string NotSet = "ไม่กำหนด";

        static Seed data;
        static Dictionary<Guid, Guid> sessions;
        static int stamp;

        public static void Main(string[] args)
        {
            Build(args.Contains("--urls") ? args : args.Append("--urls").Append("http://127.0.0.1:5080").ToArray()).Run();
        }

        /// <summary>
        /// The server with its state loaded from the seed.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            Reset();

            var builder = WebApplication.CreateBuilder(args);
            builder.Services.Configure<JsonOptions>(options => options.SerializerOptions.PropertyNamingPolicy = null);
            var app = builder.Build();

            app.MapGet("/api/user/GetUserNoImage", (string userName, string password) => Locked(() =>
            {
                var user = data.users.FirstOrDefault(u => (u.UserName == userName || u.Email == userName) && u.Password == password);
                return user == null
                    ? new { UserID = Guid.Empty, UserName = userName, FullName = (string)null, Error_Code = 1 }
                    : new { user.UserID, user.UserName, user.FullName, Error_Code = 0 };
            }));

            app.MapGet("/api/user/SetLogoutAndLogin", (Guid userID) => Locked(() => sessions[userID] = Guid.NewGuid()));

            app.MapGet("/api/user/GetLoginTrxID", (Guid userID) => Locked(() => sessions.TryGetValue(userID, out var trx) ? trx : Guid.Empty));

            app.MapGet("/api/course/GetCourse", (Guid userStudentID) => Locked(() =>
                data.studentCourses.Where(sc => sc.UserID == userStudentID).Select(Card).ToList()));

            app.MapGet("/api/course/GetRecent", (Guid userStudentID) => Locked(() =>
                data.studentCourses.Where(sc => sc.UserID == userStudentID && Latest(sc) != null)
                    .OrderByDescending(sc => Latest(sc).Stamp).Select(Card).ToList()));

            app.MapGet("/api/course/GetLectureAndItem", (Guid userStudentID, Guid userStudentCourseID) => Locked(() =>
            {
                var sc = data.studentCourses.FirstOrDefault(s => s.StudentCourse == userStudentCourseID && s.UserID == userStudentID);
                if (sc == null)
                {
                    return new List<object>();
                }
                var course = CourseOf(sc);
                var latest = Latest(sc);
                return course.Lectures.Select(l => (object)new
                {
                    TutorID = l.TutorID ?? course.TutorID,
                    l.LectureID,
                    l.Name,
                    l.Desc,
                    StatusName = l.Status == 1 ? "Waiting for file" : l.Status == 2 ? "File problem" : "Ready",
                    l.Status,
                    LASTED = latest?.LectureID == l.LectureID ? "Y" : "N",
                    LASTED_TIME = data.resumePoints.FirstOrDefault(p => p.StudentCourse == sc.StudentCourse && p.LectureID == l.LectureID)?.Seconds ?? 0,
                    sc.IS_COUNT_TIME,
                    LectureImage = course.CourseImage,
                    l.Duration,
                    l.FilePath,
                    isRentExpire = RentExpire(l.TutorID ?? course.TutorID),
                    l.LectureType,
                    l.ItemPath,
                    l.ItemPreviewPath
                }).ToList();
            }));

            app.MapGet("/api/course/GetSumCourseHistory", (Guid userStudentID) => Locked(() =>
                data.studentCourses.Where(sc => sc.UserID == userStudentID).Select(sc =>
                {
                    var total = CourseOf(sc).TotalTime;
                    int score = (int)Math.Min(100, sc.UsedTime.TotalSeconds * 100 / total.TotalSeconds);
                    return new
                    {
                        CourseName = CourseOf(sc).Course,
                        SumActionTimeText = Text(sc.UsedTime),
                        TotalTimeText = Text(total),
                        Score = score,
                        ScoreLabel = score + "%"
                    };
                }).ToList()));

            app.MapGet("/api/course/UpdateExpireDate", (Guid studentCourseID) => Locked(() =>
            {
                var sc = data.studentCourses.First(s => s.StudentCourse == studentCourseID);
                sc.ExpireDate ??= DateTime.Now.AddDays(CourseOf(sc).ExpireDays);
                return 0;
            }));

            app.MapGet("/api/course/ActionTime", (Guid studentCourseId, int sec) => Locked(() =>
            {
                var sc = data.studentCourses.First(s => s.StudentCourse == studentCourseId);
                sc.UsedTime += TimeSpan.FromSeconds(sec);
                return (int)Remaining(sc).TotalSeconds;
            }));

            app.MapGet("/api/course/ExpiredTime", (Guid studentCourseId) => Locked(() =>
            {
                var sc = data.studentCourses.First(s => s.StudentCourse == studentCourseId);
                bool over = sc.ExpireDate < DateTime.Now || RentExpire(CourseOf(sc).TutorID) == "Y" || (sc.IS_COUNT_TIME == "Y" && Remaining(sc) <= TimeSpan.Zero);
                return over ? -1 : (int)Remaining(sc).TotalSeconds;
            }));

            app.MapGet("/api/course/InsertLearnLasted", (Guid studentCourseID, Guid lectureId, int fileTime) => Locked(() =>
            {
                var point = data.resumePoints.FirstOrDefault(p => p.StudentCourse == studentCourseID && p.LectureID == lectureId);
                if (point == null)
                {
                    point = new ResumePoint { StudentCourse = studentCourseID, LectureID = lectureId };
                    data.resumePoints.Add(point);
                }
                point.Seconds = fileTime;
                point.Stamp = ++stamp;
                return 0;
            }));

            return app;
        }

        /// <summary>
        /// Loads the seed again, with no sessions.
        /// </summary>
        public static void Reset()
        {
            lock (typeof(Portal))
            {
                data = JsonSerializer.Deserialize<Seed>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
                foreach (var sc in data.studentCourses)
                {
                    sc.ExpireDate = sc.ExpiresInDays == null ? null : DateTime.Today.AddDays(sc.ExpiresInDays.Value);
                }
                stamp = 0;
                data.resumePoints.ForEach(point => point.Stamp = ++stamp);
                sessions = new Dictionary<Guid, Guid>();
            }
        }

        static T Locked<T>(Func<T> answer)
        {
            lock (typeof(Portal))
            {
                return answer();
            }
        }

        static CourseData CourseOf(Enrolment sc) => data.courses.First(c => c.CourseId == sc.CourseId);

        /// <summary>
        /// "Y" when the seller's rental has lapsed.
        /// </summary>
        static string RentExpire(Guid tutorID) => data.tutors.First(t => t.TutorID == tutorID).RentExpire;

        static ResumePoint Latest(Enrolment sc) =>
            data.resumePoints.Where(p => p.StudentCourse == sc.StudentCourse).OrderByDescending(p => p.Stamp).FirstOrDefault();

        static TimeSpan Remaining(Enrolment sc)
        {
            var left = CourseOf(sc).TotalTime - sc.UsedTime;
            return left > TimeSpan.Zero ? left : TimeSpan.Zero;
        }

        static string Text(TimeSpan time) => string.Format("{0:00}:{1:00}:{2:00}", Math.Floor(time.TotalHours), time.Minutes, time.Seconds);

        /// <summary>
        /// A student course as the app's course cards read it. ExpireDate is always set: before an
        /// unlock-kind course is unlocked it is the date its time would run to if unlocked now.
        /// </summary>
        static object Card(Enrolment sc)
        {
            var course = CourseOf(sc);
            var latest = Latest(sc);
            var lecture = course.Lectures.FirstOrDefault(l => l.LectureID == latest?.LectureID);
            return new
            {
                studentCourse = sc.StudentCourse,
                course.CourseId,
                course.CourseImage,
                course.Department,
                course.Course,
                course.Teacher,
                RemainTime = Remaining(sc),
                course.TotalTime,
                RemainTimeText = Text(Remaining(sc)),
                TotalTimeText = Text(course.TotalTime),
                ExpireDate = sc.ExpireDate ?? DateTime.Now.AddDays(course.ExpireDays),
                ConExpireDate = sc.ExpireDate == null ? NotSet : sc.ExpireDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                sc.IS_COUNT_TIME,
                TotalExpireDay = course.ExpireDays.ToString(),
                TUTOR_ID = course.TutorID,
                LectureRecentImage = lecture == null ? null : course.CourseImage,
                LectureRecentId = lecture?.LectureID ?? Guid.Empty,
                LectureRecentName = lecture?.Name,
                Time = latest?.Seconds ?? 0,
                web720Path = lecture?.FilePath,
                isRentExpire = RentExpire(course.TutorID)
            };
        }

        class Seed
        {
            public List<User> users { get; set; }
            public List<Tutor> tutors { get; set; }
            public List<CourseData> courses { get; set; }
            public List<Enrolment> studentCourses { get; set; }
            public List<ResumePoint> resumePoints { get; set; }
        }

        class User
        {
            public Guid UserID { get; set; }
            public string UserName { get; set; }
            public string Email { get; set; }
            public string Password { get; set; }
            public string FullName { get; set; }
        }

        class Tutor
        {
            public Guid TutorID { get; set; }
            public string Name { get; set; }
            public string RentExpire { get; set; }
        }

        class CourseData
        {
            public Guid CourseId { get; set; }
            public string Course { get; set; }
            public string Department { get; set; }
            public string Teacher { get; set; }
            public Guid TutorID { get; set; }
            public string CourseImage { get; set; }
            public TimeSpan TotalTime { get; set; }
            public int ExpireDays { get; set; }
            public List<Lecture> Lectures { get; set; }
        }

        class Lecture
        {
            public Guid LectureID { get; set; }
            public Guid? TutorID { get; set; }
            public string Name { get; set; }
            public string Desc { get; set; }
            public string LectureType { get; set; }
            public int Status { get; set; }
            public string Duration { get; set; }
            public string FilePath { get; set; }
            public string ItemPath { get; set; }
            public string ItemPreviewPath { get; set; }
        }

        class Enrolment
        {
            public Guid StudentCourse { get; set; }
            public Guid UserID { get; set; }
            public Guid CourseId { get; set; }
            public string IS_COUNT_TIME { get; set; }
            public TimeSpan UsedTime { get; set; }
            public int? ExpiresInDays { get; set; }
            public DateTime? ExpireDate { get; set; }
        }

        class ResumePoint
        {
            public Guid StudentCourse { get; set; }
            public Guid LectureID { get; set; }
            public int Seconds { get; set; }
            public int Stamp { get; set; }
        }
    }
}
