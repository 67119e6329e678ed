/*
 * Checks how CWpfMessageCenter routes messages to receivers that only record what reaches them:
 * targeted against broadcast delivery, delivery by registration and by subscription, changes made
 * during a broadcast, unsubscribing, and a reply sent from inside a delivery. Each test runs on a
 * new instance and so on a new center.
 */
using System.Collections.Generic;
using ZwAuthBase;
using Xunit;

namespace BririVik.Tests
{
    public class MessageCenterTests
    {
        /// <summary>
        /// Records every message id in arrival order and the last wParam for each id, and runs
        /// Reply inside OnMessage so that a test can act on the center while it is delivering; the
        /// two send methods do nothing.
        /// </summary>
        private class Receiver : IZwWpfMsg
        {
            public readonly List<MsgType> Received = new List<MsgType>();
            public readonly Dictionary<MsgType, object> WParams = new Dictionary<MsgType, object>();
            public System.Action<MsgType, object> Reply;

            public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }
            public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }

            public void OnMessage(MsgType nId, object wParam, object lParam)
            {
                Received.Add(nId);
                WParams[nId] = wParam;
                if (Reply != null)
                {
                    Reply(nId, wParam);
                }
            }
        }

        private readonly CWpfMessageCenter center = new CWpfMessageCenter();

        [Fact]
        public void TargetedMessageReachesItsTargetOnly()
        {
            Receiver target = new Receiver();
            Receiver other = new Receiver();
            center.RegistObject(target, 0, 50);
            center.RegistObject(other, 0, 50);
            center.SubscribeMsg(other, MsgType.MSG_PassLANIP);

            // With a target given, only that receiver is expected to get the message, even though
            // other subscribed to the same type.
            center.SendMessage(null, target, MsgType.MSG_PassLANIP, "srv", "27000");

            Assert.Equal(new[] { MsgType.MSG_PassLANIP }, target.Received.ToArray());
            Assert.Empty(other.Received);
        }

        [Fact]
        public void BroadcastReachesRangeAndSubscribersOnce()
        {
            Receiver byRange = new Receiver();
            Receiver bySubscription = new Receiver();
            Receiver byBoth = new Receiver();
            Receiver outside = new Receiver();
            center.RegistObject(byRange, 0, 50);
            center.SubscribeMsg(bySubscription, MsgType.MSG_PassSaveState);
            center.RegistObject(byBoth, 0, 50);
            center.SubscribeMsg(byBoth, MsgType.MSG_PassSaveState);
            center.SubscribeMsg(byBoth, MsgType.MSG_SetFodID);
            center.RegistObject(outside, 0, 50);

            // A null target broadcasts: MSG_SetFodID is expected to reach the three registered
            // receivers and MSG_PassSaveState only its subscribers, with byBoth getting each
            // message once although it is both registered and subscribed.
            center.SendMessage(null, null, MsgType.MSG_SetFodID, "code", null);
            center.SendMessage(null, null, MsgType.MSG_PassSaveState, "file", 1);

            Assert.Equal(new[] { MsgType.MSG_SetFodID }, byRange.Received.ToArray());
            Assert.Equal(new[] { MsgType.MSG_PassSaveState }, bySubscription.Received.ToArray());
            Assert.Equal(new[] { MsgType.MSG_SetFodID, MsgType.MSG_PassSaveState }, byBoth.Received.ToArray());
            Assert.Equal(new[] { MsgType.MSG_SetFodID }, outside.Received.ToArray());
        }

        [Fact]
        public void PageChangedDuringBroadcastDoesNotDisturbIt()
        {
            Receiver frame = new Receiver();
            Receiver oldPage = new Receiver();
            Receiver newPage = new Receiver();
            // The reply changes the subscriptions in the middle of the MSG_Return broadcast; the
            // assertions rest on frame, subscribed first, being reached before oldPage.
            frame.Reply = (nId, wParam) =>
            {
                center.UnSubscribeMsg(oldPage);
                center.RegistObject(newPage, 0, 50);
                center.SubscribeMsg(newPage, MsgType.MSG_Return);
            };
            center.SubscribeMsg(frame, MsgType.MSG_Return);
            center.SubscribeMsg(oldPage, MsgType.MSG_Return);

            center.SendMessage(null, null, MsgType.MSG_Return, null, null);

            // Expected: the removed oldPage is skipped and the newly added newPage does not join
            // the broadcast already under way.
            Assert.Equal(new[] { MsgType.MSG_Return }, frame.Received.ToArray());
            Assert.Empty(oldPage.Received);
            Assert.Empty(newPage.Received);
        }

        [Fact]
        public void UnsubscribedObjectReceivesNothing()
        {
            Receiver page = new Receiver();
            center.RegistObject(page, 0, 50);
            center.SubscribeMsg(page, MsgType.MSG_PassReturnResult);

            // UnSubscribeMsg is called with the object alone, and page is then expected to receive
            // neither the other broadcast nor the type it subscribed to.
            center.UnSubscribeMsg(page);
            center.SendMessage(null, null, MsgType.MSG_GetfullfillmtId, page, null);
            center.SendMessage(null, null, MsgType.MSG_PassReturnResult, "done", 1);

            Assert.Empty(page.Received);
        }

        [Fact]
        public void QueryIsAnsweredBeforeSendMessageReturns()
        {
            Receiver licenseState = new Receiver();
            Receiver page = new Receiver();
            // licenseState answers the query by sending MSG_PassFodIDGetInOpr straight to the
            // object carried in wParam, which is the page passed below.
            licenseState.Reply = (nId, wParam) =>
            {
                if (nId == MsgType.MSG_GetfullfillmtId)
                {
                    center.SendMessage(null, wParam, MsgType.MSG_PassFodIDGetInOpr, "FID-1", "ENT-1");
                }
            };
            center.RegistObject(licenseState, 0, 50);
            center.RegistObject(page, 0, 50);

            center.SendMessage(null, null, MsgType.MSG_GetfullfillmtId, page, null);

            // The answer is already stored when the outer SendMessage returns, so the nested send
            // is expected to be delivered at once rather than queued.
            Assert.Equal("FID-1", page.WParams[MsgType.MSG_PassFodIDGetInOpr]);
        }
    }
}
