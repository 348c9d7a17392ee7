/*
 * Holds one notice's text and its Left and Top placement values.
 */
namespace ClassManagement.Common
{
    /// <summary>
    /// 数据域
    /// </summary>
    public class NoticeData
    {
        public string Content { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
    }
}
