/*
 * Holds one lecture's data, and ColorLasted derives a display color from the LASTED flag.
 */
using System;
using System.Drawing;

namespace lantavik
{
    public class ELecture
    {
        public Guid TutorID { get; set; }
        public Guid LectureID { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public string StatusName { get; set; }
        public int Status { get; set; }
        public string LASTED { get; set; }
        public int LASTED_TIME { get; set; }
        public string IS_COUNT_TIME { get; set; }
        public string LectureImage { get; set; }
        public string Duration { get; set; }
        public string FilePath { get; set; }
        public string isRentExpire { get; set; }
        public string LectureType { get; set; }
        public string ItemPath { get; set; }
        public string ItemPreviewPath { get; set; }

        public Color ColorLasted
        {
            get
            {
                // Color here is System.Drawing.Color; only the exact value "Y" gives black, and
                // null or any other value gives white.
                if(LASTED == "Y")
                {
                    return Color.Black;
                }

                return Color.White;
            }
        }
    }
}
