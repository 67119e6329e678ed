// The host's part of the licence dialog: what the CAD program does when it opens BririVik.
// It reports what it knows, shows the dialog, and answers each request of the dialog. The licence
// server behind the stand-in bridge (stubs/ZwManagedWrapper) always refuses.
using System;
using System.Windows;
using CalbeVel;
using ZwManagedWrapper;

namespace HostExample
{
    public static class Program
    {
        private static LicenseState dialog;

        [STAThread]
        public static int Main()
        {
            new Application();
            dialog = new LicenseState();
            CMWCppWrapper.UIMessage += Answer;

            dialog.SetProductEdition("Zaldelix CAD Professional 2026");
            dialog.SetLicenseTo("Example Engineering Ltd.");
            dialog.SetRegisterInfo("", "", 0);

            dialog.ShowDialog();
            return dialog.GetAppExitCode();
        }

        /// <summary>
        /// Answers a request that the dialog sent with SendWPFUIMessage.
        /// </summary>
        private static void Answer(CMWCppWrapper bridge, int nMsg)
        {
            CLMgr.DataExchange request = (CLMgr.DataExchange)nMsg;
            switch (request)
            {
                case CLMgr.DataExchange.MSG_UCM_GETLANSERVERIP:
                    dialog.SetLicenceServerInfo(bridge.LicServerIP, bridge.LicServerPort ?? "", true);
                    break;
                case CLMgr.DataExchange.MSG_UCM_GETSVRFEATLIST:
                    dialog.SetResultInfoToWPF("The license server " + bridge.LicServerPort + "@" + bridge.LicServerIP + " has no features to borrow.",
                        0, 3, (int)CLMgr.IA_AuthType.AT_Normal);
                    break;
                case CLMgr.DataExchange.MSG_UCM_GENREQ_ERROR:
                case CLMgr.DataExchange.MSG_UCM_CANCELGOTOLOCOALAUTH:
                case CLMgr.DataExchange.MSG_GENERAREAUTHMSGERROR:
                case CLMgr.DataExchange.MSG_GENERAREAUTHMSGERROR_OFFLINE:
                case CLMgr.DataExchange.MSG_UCM_REPAIR_LICENCE:
                    break;
                default:
                    Refuse(request);
                    break;
            }
        }

        /// <summary>
        /// The licence server's answer to every request that needs it: a refusal, shown on the page that asked
        /// (0 activation, 1 return, 2 repair), or by the dialog itself when no page is open.
        /// </summary>
        private static void Refuse(CLMgr.DataExchange request)
        {
            string strInfo = "The license server refused the request (" + request + ").";
            int nProcess = 0;
            if (request.ToString().StartsWith("MSG_UCM_RETURN"))
            {
                nProcess = 1;
            }
            else if (request.ToString().StartsWith("MSG_UCM_REPAIR"))
            {
                nProcess = 2;
            }

            if (dialog.OwnedWindows.Count == 0)
            {
                dialog.SetFeatureNoMatchApplicationTip(strInfo, 1, 0);
            }
            else
            {
                dialog.SetResultInfoToWPF(strInfo, 0, nProcess, (int)CLMgr.IA_AuthType.AT_Normal);
            }
        }
    }
}
