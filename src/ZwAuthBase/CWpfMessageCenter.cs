/*
 * Routes messages between objects. A send with a target goes straight to that object's OnMessage.
 * Without a target, each registered receiver whose id range or subscription list accepts the id
 * gets it, in registration order. Receivers are created by the first RegistObject or SubscribeMsg
 * call and dropped by UnSubscribeMsg.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace ZwAuthBase
{
    /// <summary>
    /// 消息中心：有目标时只发给目标，无目标时广播给按范围注册或订阅了该消息的对象
    /// </summary>
    public class CWpfMessageCenter
    {
        private class Receiver
        {
            public IZwWpfMsg Obj;
            /// <summary>
            /// First 1 and Last 0 make an empty range, so a receiver created only by SubscribeMsg
            /// accepts just its subscribed ids.
            /// </summary>
            public int First = 1;
            public int Last = 0;
            public List<MsgType> Subscribed = new List<MsgType>();

            public bool Accepts(MsgType nId)
            {
                // Both bounds are inclusive, so RegistObject(obj, 10, 20) accepts ids 10 through
                // 20.
                return ((int)nId >= First && (int)nId <= Last) || Subscribed.Contains(nId);
            }
        }

        private readonly List<Receiver> m_Receivers = new List<Receiver>();

        private Receiver Find(IZwWpfMsg obj, bool bCreate)
        {
            Receiver receiver = m_Receivers.Find(r => r.Obj == obj);
            if (receiver == null && bCreate)
            {
                receiver = new Receiver { Obj = obj };
                m_Receivers.Add(receiver);
            }
            return receiver;
        }

        public void RegistObject(IZwWpfMsg obj, int nFirst, int nLast)
        {
            Receiver receiver = Find(obj, true);
            // Replaces any earlier range but keeps existing subscriptions.
            receiver.First = nFirst;
            receiver.Last = nLast;
        }

        public void SubscribeMsg(IZwWpfMsg obj, MsgType id)
        {
            Receiver receiver = Find(obj, true);
            if (!receiver.Subscribed.Contains(id))
            {
                receiver.Subscribed.Add(id);
            }
        }

        public void UnSubscribeMsg(IZwWpfMsg obj)
        {
            m_Receivers.RemoveAll(r => r.Obj == obj);
        }

        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            // A target that does not implement IZwWpfMsg throws InvalidCastException here.
            if (oTarget != null)
            {
                ((IZwWpfMsg)oTarget).OnMessage(nId, wParam, lParam);
                return;
            }
            // Iterating over a copy lets handlers register or unsubscribe during the broadcast,
            // and the Contains check skips receivers that an earlier handler removed.
            foreach (Receiver receiver in m_Receivers.ToArray())
            {
                if (receiver.Accepts(nId) && m_Receivers.Contains(receiver))
                {
                    receiver.Obj.OnMessage(nId, wParam, lParam);
                }
            }
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            // The send runs later, when the calling thread's dispatcher processes its queue.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => SendMessage(sender, oTarget, nId, wParam, lParam)));
        }
    }
}
