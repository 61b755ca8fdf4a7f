/*
 * Plain data holder that sums up one course's history as display texts, an integer score and its
 * label.
 */
namespace lantavik
{
    public class ESumCourseHistory
    {
        public string CourseName { get; set; }
        public string SumActionTimeText { get; set; }
        public string TotalTimeText { get; set; }
        public int Score { get; set; }
        public string ScoreLabel { get; set; }
    }
}
