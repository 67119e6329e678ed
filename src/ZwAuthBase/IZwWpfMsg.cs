/*
 * Windows and pages on the message center implement OnMessage, which CWpfMessageCenter calls for
 * both targeted and broadcast messages.
 */
namespace ZwAuthBase
{
    /// <summary>
    /// 通过消息中心收发消息的窗口和页面
    /// </summary>
    public interface IZwWpfMsg
    {
        void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam);
        void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam);
        void OnMessage(MsgType nId, object wParam, object lParam);
    }
}
