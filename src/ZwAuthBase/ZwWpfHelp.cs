/*
 * Holds one message center shared through a static field.
 */
namespace ZwAuthBase
{
    public static class ZwWpfHelp
    {
        /// <summary>
        /// 所有窗口和页面共用的消息中心
        /// </summary>
        public static CWpfMessageCenter m_MsgCenter = new CWpfMessageCenter();
    }
}
