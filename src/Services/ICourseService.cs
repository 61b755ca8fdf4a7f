/*
 * Declares a synchronous course contract keyed mostly by student and course Guids. It covers
 * listing trial courses, courses, history and lectures, recording watch time, rating, extending
 * expiry, and saving or reading the last-learned position.
 */
using System;
using System.Collections.Generic;

namespace lantavik.Services
{
    public interface ICourseService
    {
        //course
        IEnumerable<ECourseTrial> GetCourseTrial();
        IList<ECourse> GetCourse(Guid userStudentID);
        IList<ECourse> GetRecent(Guid userStudentID);
        IList<ESumCourseHistory> GetSumCourseHistory(Guid userStudentID);
        ECourse GetCourseById(Guid studentCourseID);
        IList<ELecture> GetLecture(Guid userStudentID, Guid userStudentCourseID);
        IList<ELecture> GetLectureAndItem(Guid userStudentID, Guid userStudentCourseID);
        /// <summary>
        /// ActionTime and ActionTimeTrial share one signature: a transaction Guid, course and
        /// lecture Guids, a seconds count and a saver name.
        /// </summary>
        int ActionTime(Guid trxId, Guid studentCourseId, Guid lectureId, int sec, string saveBy);
        int ActionTimeTrial(Guid trxId, Guid studentCourseId, Guid lectureId, int sec, string saveBy);
        //rating
        ECourseRating GetCourseRating(Guid userStudentID);

        void UpdateRating(Guid courseId, Guid userStudentID, int ratingValue, string comment, string fullName);

        void UpdateExpireDate(Guid studentCourseID, Guid courseId, string fullName);

        //last tutor
        void InsertLearnLasted(Guid learnTrxId, Guid studentCourseID, Guid lectureId, Guid fileId, int fileTime, string fullName);
        /// <summary>
        /// These four lookups return the same last-learned record type, found by student course,
        /// trial id string, tutor and lecture, or course.
        /// </summary>
        ELearnLasted GetLearnLasted(Guid studentCourseID);
        ELearnLasted GetLearnLastedFromTrial(string courseTrialId);
        ELearnLasted GetLearnLastedFromLecture(Guid tutorId, Guid lectureId);
        ELearnLasted GetLearnLastedFromCourse(Guid studentCourseID);
    }
}
