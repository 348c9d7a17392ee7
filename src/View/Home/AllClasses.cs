/*
 * Plain data holder for one class entry: image, class name, head teacher, student counts and two
 * outer offsets, each publicly settable.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ClassManagement.View.Home
{
    public class AllClasses
    {
        /// <summary>
        /// Has no default, so it stays null until assigned.
        /// </summary>
        public BitmapImage ClassImg { get; set; }//图片
        public string ClassName { get; set; } = "123";//班级名
        public string Teacher { get; set; } = "123";//班主任
        public int Students_Number { get; set; } = 123;//班级人数
        public int RecentlyAddedNum { get; set; } = 123;//最近添加人数
        public int Left { get; set; } = 16;//外
        public int Top { get; set; } = 23;//外
    }

}
