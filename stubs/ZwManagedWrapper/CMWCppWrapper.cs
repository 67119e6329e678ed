// Stand-in for ZwManagedWrapper, the CAD host's C++/CLI bridge to its native licence manager.
// It keeps what the dialog sets for the host to read back and hands each request to the host
// through the static event UIMessage; the host's part answers by calling LicenseState's Set* methods.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZwManagedWrapper
{
    public class CLMgr
    {
        public enum IA_AuthType
        {
            AT_Normal = 0,
            AT_DongalAuth,
            AT_RegeditAuth
        }

        public enum IA_FulfillFlag
        {
            IAFF_CountLicense = 2
        }

        public enum DataExchange
        {
            MSG_UCM_GENREQ = 1,
            MSG_UCM_GENREQ_OFFLINE,
            MSG_UCM_GENREQ_BYFILE,
            MSG_UCM_GENREQ_BYLAN,
            MSG_UCM_GENREQ_BYREGEDIT,
            MSG_UCM_GENREQ_BYREGEDIT_OFFLINE,
            MSG_UCM_GENREQ_BYREGEDITFILE,
            MSG_UCM_GENREQ_BYFILE_GARRATIX_NETWORK_LICENSE,
            MSG_UCM_GENREQ_BYFILE_ZALDELIX_LICENSE_UPGRADE,
            MSG_UCM_GENREQ_ERROR,
            MSG_UCM_SOFTGOTOLOCALAUTH,
            MSG_UCM_GOTOLOCALDIR,
            MSG_UCM_CANCELGOTOLOCOALAUTH,
            MSG_UCM_NETDONGLEPARAMSET,
            MSG_UCM_GETLANSERVERIP,
            MSG_UCM_GETSVRFEATLIST,
            MSG_GENSHORTCODEREQ,
            MSG_REGENSHORTCODEREQ,
            MSG_REGENSHORTCODEREQ_OFFLINE,
            MSG_SETSHORTCODERSP,
            MSG_SETSHORTCODERSP_OFFLINE,
            MSG_REGEDITREGKEYREGCODERSP,
            MSG_REGEDITREGCODERSP,
            MSG_REGEDITREGCALBELIO_NETWORK_LICENSE,
            MSG_SETDONGLEACTCODERSP,
            MSG_GENERAREAUTHMSGERROR,
            MSG_GENERAREAUTHMSGERROR_OFFLINE,
            MSG_UCM_RETURN,
            MSG_UCM_RETURN_GENREQ,
            MSG_UCM_RETURN_OFFLINE,
            MSG_UCM_RETURN_BORROW,
            MSG_UCM_RETURN_GENSHORTCODE,
            MSG_UCM_RETURN_SHORTCODE,
            MSG_UCM_REPAIR_GENREQ,
            MSG_UCM_REPAIR_BYFILE,
            MSG_UCM_REPAIR_BORROW,
            MSG_UCM_REPAIR_SHORTCODE,
            MSG_UCM_REPAIR_LICENCE
        }
    }

    public class CMWCppWrapper
    {
        /// <summary>The host's handler of the dialog's requests: the bridge that sent it and the DataExchange code.</summary>
        public static event Action<CMWCppWrapper, int> UIMessage;

        /// <summary>The culture that the host runs in; the current UI culture's when it sets none.</summary>
        public static string LocalId;

        public string EntitlemtID { get; private set; }
        public string FulfillmtID { get; private set; }
        public string Expiration { get; private set; }
        public string RspFileName { get; private set; }
        public string LicServerIP { get; private set; }
        public string LicServerPort { get; private set; }
        public string NetLockLicServerIP { get; private set; }
        public string NetLockLicServerPort { get; private set; }
        public string ShortCodeResponse { get; private set; }
        public string RegKeyRegCode { get; private set; }
        public string DongleLicenseCode { get; private set; }
        public string DongleUserInfo { get; private set; }
        public Dictionary<string, string> RegeditValues = new Dictionary<string, string>();

        public void SendWPFUIMessage(int nMsg)
        {
            Action<CMWCppWrapper, int> handler = UIMessage;
            if (handler != null)
            {
                handler(this, nMsg);
            }
        }

        public string ReturnLocalIdString()
        {
            return string.IsNullOrEmpty(LocalId) ? CultureInfo.CurrentUICulture.Name : LocalId;
        }

        public void SetEntitlemtID(string str) { EntitlemtID = str; }
        public void SetFulfillmtID(string str) { FulfillmtID = str; }
        public void SetExpiration(string str) { Expiration = str; }
        public void SetRspFileName(string str) { RspFileName = str; }
        public void SetLicServerIP(string str) { LicServerIP = str; }
        public void SetLicServerPort(string str) { LicServerPort = str; }
        public void SetNetLockLicServerIP(string str) { NetLockLicServerIP = str; }
        public void SetNetLockLicServerPort(string str) { NetLockLicServerPort = str; }
        public void SetShortCodeResponse(string str) { ShortCodeResponse = str; }
        public void SetRegKeyRegCode(string str) { RegKeyRegCode = str; }
        public void SetDongleLicenseCode(string str) { DongleLicenseCode = str; }
        public void SetDongleUserInfo(string str) { DongleUserInfo = str; }
        public void SetRegeditValue(string strKey, string strValue) { RegeditValues[strKey] = strValue; }
    }
}
