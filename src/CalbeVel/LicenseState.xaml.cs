/*
 * Runs a WPF license-status window that connects the licensing layer, reached through the
 * CMWCppWrapper held in wrapperObj, with the activation, return and repair pages shown in
 * ActivationNavigationFrame dialogs. Pages talk to it through the shared message center. OnMessage
 * either copies their input into the wrapper with setters and then sends a DataExchange code, or
 * answers a Get request by sending cached g_ fields back to the page passed in wParam. Callers
 * outside the window feed results in through the public Set* methods, which cache values, fill the
 * text blocks and choose which status border and buttons are visible. Some of these methods
 * display fields that other calls fill, so SetProductEdition, SetLicenseTo, SetIsNetWork and
 * SetIsDongleNetWork need to run before the methods that read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using CalbeVel;

using ZwAuthBase;
using ZwManagedWrapper;

namespace CalbeVel
{
    /// <summary>
    /// LicenseState.xaml 的交互逻辑
    /// </summary>
    public partial class LicenseState : Window, IZwWpfMsg
    {
        /// <summary>
        /// Shared message center taken from ZwWpfHelp; registration, subscriptions, the
        /// SendMessage/PostMessage pass-throughs and every reply to a page go through this one
        /// instance.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        int g_nEnable = 0;                          //用来判断Return按钮是否可用的条件
        /// <summary>
        /// Written only by SetIsNetWork; SetLicenceServerInfo fills the software-lock server boxes
        /// only while this is 1.
        /// </summary>
        int g_IsNetWork = 0;                        //是否使用网络授权软件锁
        /// <summary>
        /// Written only by SetIsDongleNetWork; SetLicenceServerInfo fills the dongle server box
        /// only while this is 1.
        /// </summary>
        int g_IsDongleNetWork = 0;                  //是否使用网络授权狗
        /// <summary>
        /// Changed only by a nonzero MSG_SetExitCode and read back by GetAppExitCode, so it stays 0
        /// until such a message arrives.
        /// </summary>
        int g_nExitCode = 0;                        //程序退出码

        /// <summary>
        /// Page that last identified itself through MSG_PassCurPageObj or MSG_GetSvrFeatureList;
        /// SetResultInfoToWPF, SetDongleAuthedInfomation and SetSvrFeatureInfo address it, and it
        /// is null until one of those messages arrives.
        /// </summary>
        object g_oActivePageObj;                    //当前激活页面
        /// <summary>
        /// Target of SetResultInfoToWPF when nResultProcess is 1; g_oRepairPageObj below is the
        /// target when it is 2.
        /// </summary>
        object g_oReturnPageObj;                    //返回页面
        object g_oRepairPageObj;                    //修复页面

        /// <summary>
        /// After SetLicenceServerInfo this holds only the primary server, with the default license
        /// path and any ';' backup entry removed; MSG_GetLANServerIP treats an empty value as not
        /// yet known.
        /// </summary>
        string g_strLicServerIP = "";               //授权服务器IP
        string g_strLicServerPort = "";             //授权服务器授权端口
        /// <summary>
        /// Fulfillment and entitlement IDs saved by SetSoftAuthedInfomation and sent back as a pair
        /// in reply to MSG_GetfullfillmtId.
        /// </summary>
        string g_strFid = "";                       //履行ID
        string g_strEntitlemtID = "";               //授权ID
        string g_strExpiration = "";                //过期时间
        string g_strProductType = "";               //产品类型
        string g_strVerNum = "";                    //版本号
        string g_strState = "";                     //授权状态
        string g_strTrustFlag = "";                 //可信计数器
        /// <summary>
        /// Values from 40 to 42 are overwritten by SetSoftAuthedInfomation; g_nFlag is compared
        /// with IAFF_CountLicense to pick the state text and the Return/Repair button.
        /// </summary>
        int g_nDestroy = 1;                         //可信计数器是否已被锁死
        /// <summary>
        /// Sent unchanged to pages in reply to MSG_GetFlexState and MSG_GetEditionType.
        /// </summary>
        int g_nFulfillmtType = 6;                   //履行类型
        int g_nFlag = 1;                            //是否为可信计数器模式

        /// <summary>
        /// Filled by SetProductEdition or by the dongle branch of SetDongleAuthedInfomation; shown
        /// in the status panels and sent for MSG_GetLicScanResult and MSG_GetEditionProdID.
        /// </summary>
        string g_strProductEdition = "";            //产品版本
        /// <summary>
        /// Set by SetLicenseTo, or taken from the dongle user info by SetDongleAuthedInfomation;
        /// shown in the licensee rows.
        /// </summary>
        string g_strLisenceTo = "";                 //用户信息

        /// <summary>
        /// Product code and activation code of the dongle, returned together for
        /// MSG_GetCurDongleInfo.
        /// </summary>
        string g_strDongleProdCode = "";            //狗ID
        string g_strDongleLicenseCode = "";         //狗激活码

        /// <summary>
        /// Decides what ButtonReturn_Click does; it starts as AT_Normal and is replaced by
        /// SetResultInfoToWPF and SetRegisterInfo.
        /// </summary>
        int g_nAuthedType = Convert.ToInt32(CLMgr.IA_AuthType.AT_Normal);            //授权类型

        /// <summary>
        /// Kept apart from g_nAuthedType; SetSoftAuthedInfomation only uses it to hide the licensee
        /// rows for AT_DongalAuth.
        /// </summary>
        int g_nSoftAuthedType = 0;                  //授权类型

        /// <summary>
        /// Emptied whenever a page asks for the server feature list with MSG_GetSvrFeatureList.
        /// </summary>
        ArrayList g_SvrFeatList = new ArrayList();  //授权服务器功能列表

        /// <summary>
        /// Last user info passed to SetDongleAuthedInfomation, kept whichever branch that method
        /// takes.
        /// </summary>
        string g_strDongleUserInfo = "";            //狗中的信息

        /// <summary>
        /// Selects one of the five status borders in ResetGridDisplay; the values run from 0 for
        /// Single up to 4 for RegisterBorder.
        /// </summary>
        public enum VisibleObject : int
        {
            Single = 0,
            IsNetWork,
            Dongle,
            NetworkDongle,
            RegisterBorder
        }


        /// <summary>
        /// Bridge to the licensing layer: each handler first stores its inputs with a Set* call and
        /// then sends a DataExchange code, so the code is processed with the values just stored.
        /// </summary>
        public ZwManagedWrapper.CMWCppWrapper wrapperObj = new ZwManagedWrapper.CMWCppWrapper();

        /// <summary>
        /// The window starts with Activate enabled and Return disabled; OEM strings and the icon
        /// replace the XAML defaults only when the resources return something.
        /// </summary>
        public LicenseState()
        {
            // The style dictionary is merged before InitializeComponent so that style lookups made
            // while the XAML loads can find their keys.
            this.Resources.MergedDictionaries.Add(CalbeVel.ZwAuthStyle.GetResource());

            this.InitializeComponent();

            // Registers with the arguments exactly as passed and subscribes to three message
            // types; every other case in OnMessage is reached only when the message center hands
            // that message to this window.
            m_MsgCenter.RegistObject(this, 0, 50);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassCurPageObj);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_ReturnPageRetrunBack);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_GetEditionType);

            ButtonActivate.IsEnabled = true;
            ButtonReturn.IsEnabled = false;

            try
            {
                // An empty OEM string leaves the title and tip from the XAML, and the empty catch
                // leaves all the defaults if resource loading throws.
                ZwCustomRes objRes = new ZwCustomRes();
                string str = objRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZALDELIX_OEM_AUTHDIALOG_LICSTATE_TITLE).ToString());
                if (!string.IsNullOrEmpty(str))
                {
                    Title = str;
                }

                str = objRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZALDELIX_OEM_AUTHDIALOG_LICSTATE_TIP).ToString());
                if (!string.IsNullOrEmpty(str))
                {
                    tb_tip.Text = str;
                }

                // The cast with "as" gives null when the returned object is not an ImageSource,
                // which removes the window icon.
                object obj = objRes.GetOEMIcon("IDI_ZALDELIX_OEM_AUTHDIALOG_TITLE_LOGO", new System.Drawing.Size(48, 48));
                if (obj != null)
                {
                    Icon = obj as System.Windows.Media.ImageSource;
                }
            }
            catch
            {
            }
        }
        ~LicenseState()
        {
            wrapperObj = null;
            GC.Collect();
        }

        /// <summary>
        /// Opens the navigation frame modally with argument 1, owned by this window, so this
        /// handler returns only after the dialog closes; Return passes 0 and Repair passes 2.
        /// </summary>
        private void ButtonActivate_Click(object sender, RoutedEventArgs e)
        {
            ActivationNavigationFrame frame = new ActivationNavigationFrame(1);
            frame.Owner = this;
            frame.ShowDialog();
        }

        private void ButtonReturn_Click(object sender, RoutedEventArgs e)
        {
            // Branches on g_nAuthedType: AT_Normal opens the return dialog, AT_DongalAuth does
            // nothing, AT_RegeditAuth sends MSG_UCM_RETURN straight to the wrapper with no dialog,
            // and any other value also does nothing.
            if (g_nAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_Normal))
            {
                ActivationNavigationFrame frame = new ActivationNavigationFrame(0);
                frame.Owner = this;
                frame.ShowDialog();
            }
            else if (g_nAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_DongalAuth))
            {
                return;
            }
            else if (g_nAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_RegeditAuth))
            {
                wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_RETURN);
            }
        }

        /// <summary>
        /// Same modal pattern as activation, using frame argument 2.
        /// </summary>
        private void ButtonRepair_Click(object sender, RoutedEventArgs e)
        {
            ActivationNavigationFrame frame = new ActivationNavigationFrame(2);
            frame.Owner = this;
            frame.ShowDialog();
        }

        private void ButtonDone_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 改变是否局域网模式复选框的状态时，激活，返回和完成状态随之同步改变
        /// </summary>
        private void Chb_IsNetWork_Click(object sender, RoutedEventArgs e)
        {
            string strLicServerIP;
            // Checking the box sends the server list to the wrapper, then hides Activate and shows
            // Done and the tip; unchecking puts Activate back and sends MSG_UCM_GENREQ_ERROR.
            if (Chb_IsNetWork.IsChecked.Value)
            {
                ButtonActivate.IsEnabled = false;
                ButtonReturn.IsEnabled = false;
                
                strLicServerIP = TextBox_SeverIP.Text;
                // The backup box is enabled only when SetLicenceServerInfo found a ';' backup
                // entry, so a primary "27000@srvA" and a backup "srvB" become "27000@srvA;srvB",
                // the same form SetLicenceServerInfo splits apart; only the backup text is
                // trimmed.
                if (TextBox_ServerIP1.IsEnabled)
                {
                    strLicServerIP += ";"+TextBox_ServerIP1.Text.Trim();
                }

                // The address must be stored before the message is sent, because the wrapper acts
                // on MSG_UCM_SOFTGOTOLOCALAUTH with whatever address it holds.
                wrapperObj.SetLicServerIP(strLicServerIP);
                wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_SOFTGOTOLOCALAUTH);
                ButtonActivate.Visibility = Visibility.Hidden;
                ButtonDone.Visibility = Visibility.Visible;
                tb_tip.Visibility = Visibility.Visible;
            }
            else
            {
                // Return stays disabled in both branches; only Activate is restored here.
                ButtonActivate.IsEnabled = true;
                ButtonReturn.IsEnabled = false;

                wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_ERROR);

                ButtonActivate.Visibility = Visibility.Visible;
                ButtonDone.Visibility = Visibility.Hidden;
                tb_tip.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// 改变是否局域网模式复选框的状态时，激活，返回和完成状态随之同步改变
        /// </summary>
        private void Chb_IsNetWorkDongle_Click(object sender, RoutedEventArgs e)
        {
            // The dongle server text is split at its first '@' into port and address, then both
            // are stored before MSG_UCM_GOTOLOCALDIR is sent.
            if (Chb_IsNetWorkDongle.IsChecked.Value)
            {
                ButtonActivate.IsEnabled = false;
                ButtonReturn.IsEnabled = false;
                string strPort;
                int nPosition = -1;
                string strIPDongle = TextBox_SeverIPDongle.Text;
                nPosition = strIPDongle.IndexOf('@');
                strPort = (nPosition == -1) ? "" : strIPDongle.Substring(0, nPosition);
                string strDongleIP = strIPDongle.Substring(nPosition + 1);
                wrapperObj.SetNetLockLicServerIP(strDongleIP);
                wrapperObj.SetNetLockLicServerPort(strPort);
                wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GOTOLOCALDIR);
                ButtonActivate.Visibility = Visibility.Hidden;
                ButtonDone.Visibility = Visibility.Visible;
                tb_tip.Visibility = Visibility.Visible;
            }
            else
            {
                ButtonActivate.IsEnabled = true;
                ButtonReturn.IsEnabled = false;

                // Unchecking sends a different code from the one the software-lock checkbox uses
                // when unchecked.
                wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_CANCELGOTOLOCOALAUTH);

                ButtonActivate.Visibility = Visibility.Visible;
                ButtonDone.Visibility = Visibility.Hidden;
                tb_tip.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// 根故授权类型控制授权状态区域显示与隐藏
        /// </summary>
        private void ResetGridDisplay(VisibleObject Grid)
        {
            // Each case leaves exactly one of the five borders visible and hides the rest; any
            // value outside the enum falls to default, which looks the same as Single.
            switch (Grid)
            {
                case VisibleObject.Dongle:
                    //狗授权成功后之的显示
                    DongleBorder.Visibility = Visibility.Visible;
                    SingleBorder.Visibility = Visibility.Hidden;
                    IsNetWorkBorder.Visibility = Visibility.Hidden;
                    NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    break;
                case VisibleObject.IsNetWork:
                    //局域网授权软件锁的显示
                    DongleBorder.Visibility = Visibility.Hidden;
                    SingleBorder.Visibility = Visibility.Hidden;
                    IsNetWorkBorder.Visibility = Visibility.Visible;
                    NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    break;
                case VisibleObject.Single:
                    //单机授权软件锁的显示
                    DongleBorder.Visibility = Visibility.Hidden;
                    SingleBorder.Visibility = Visibility.Visible;
                    IsNetWorkBorder.Visibility = Visibility.Hidden;
                    NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    break;
                case VisibleObject.NetworkDongle:
                    //局域网授权狗的显示
                    DongleBorder.Visibility = Visibility.Hidden;
                    SingleBorder.Visibility = Visibility.Hidden;
                    IsNetWorkBorder.Visibility = Visibility.Hidden;
                    NetworkDongleBorder.Visibility = Visibility.Visible;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    break;
                case VisibleObject.RegisterBorder:
                    //注册授权的显示
                    DongleBorder.Visibility = Visibility.Hidden;
                    SingleBorder.Visibility = Visibility.Hidden;
                    IsNetWorkBorder.Visibility = Visibility.Hidden;
                    NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Visible;
                    break;
                default:
                    //单机授权软件锁的显示
                    DongleBorder.Visibility = Visibility.Hidden;
                    SingleBorder.Visibility = Visibility.Visible;
                    IsNetWorkBorder.Visibility = Visibility.Hidden;
                    NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    break;
            }
        }

        /// <summary>
        /// Shows or hides the licensee label and value in both the software-lock and the dongle
        /// panels together.
        /// </summary>
        private void SetLicenseToVisibility(bool bVisible)
        {
            if (bVisible == false)
            {
                lblLicenseTo.Visibility = Visibility.Hidden;
                tb_LicenseToValue.Visibility = Visibility.Hidden;
                lblDongleLicenseTo.Visibility = Visibility.Hidden;
                tb_DongleLicenseToValue.Visibility = Visibility.Hidden;

                // Collapsed removes GridSpace from the layout when the licensee rows are hidden,
                // while Hidden keeps its space reserved when they are shown.
                GridSpace.Visibility = Visibility.Collapsed;
            }
            else
            {
                lblLicenseTo.Visibility = Visibility.Visible;
                tb_LicenseToValue.Visibility = Visibility.Visible;
                lblDongleLicenseTo.Visibility = Visibility.Visible;
                tb_DongleLicenseToValue.Visibility = Visibility.Visible;

                GridSpace.Visibility = Visibility.Hidden;
            }
        }
        #region 消息的发送和接受
        /// <summary>
        /// Both methods hand their arguments to the shared message center unchanged.
        /// </summary>
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }
        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }
        /// <summary>
        /// Cases fall into three kinds: setters that store page input on wrapperObj and then send a
        /// DataExchange code, getters that reply to the page passed in wParam with cached fields,
        /// and cases that change the window's own buttons and borders. Message types with no case
        /// are ignored.
        /// </summary>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            switch (nId)
            {
                // wParam is turned into text with ToString, so a null wParam throws here; the same
                // holds for every case that reads wParam or lParam this way.
                case MsgType.MSG_SetFodID:
                    {
                        string strFodID = wParam.ToString();
                        wrapperObj.SetEntitlemtID(strFodID);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ);
                        break;
                    }
                case MsgType.MSG_SetFodID_OffLine:
                    {
                        string strFodID = wParam.ToString();
                        wrapperObj.SetEntitlemtID(strFodID);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_OFFLINE);
                        break;
                    }
                case MsgType.MSG_SetRspFilePath:
                    {
                        // For this type the file path arrives in lParam, while the other file-path
                        // cases below read it from wParam.
                        string strLicReqFilePath = lParam.ToString();
                        wrapperObj.SetRspFileName(strLicReqFilePath);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_BYFILE);
                        break;
                    }
                case MsgType.MSG_SetLANLicServerIP:
                    {
                        // Does the same as checking Chb_IsNetWork by hand, but takes the address
                        // from the message instead of the text boxes.
                        string strLicServerIP = wParam.ToString();
                        wrapperObj.SetLicServerIP(strLicServerIP);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_SOFTGOTOLOCALAUTH);
                        //设置局域网授权框的显示
                        IsNetWorkBorder.Visibility = Visibility.Visible;
                        SingleBorder.Visibility = Visibility.Hidden;
                        ButtonReturn.IsEnabled = false;
                        ButtonActivate.IsEnabled = false;

                        // Setting IsChecked in code does not raise Click, so Chb_IsNetWork_Click
                        // does not run a second time and send its message again.
                        Chb_IsNetWork.IsChecked = true;
                        ButtonActivate.Visibility = Visibility.Hidden;
                        ButtonDone.Visibility = Visibility.Visible;
                        tb_tip.Visibility = Visibility.Visible;
                        break;
                    }
                case MsgType.MSG_SetLANLicServerIP_OffLine:
                    {
                        // Only stores the server and port on the wrapper; no DataExchange code is
                        // sent for this case.
                        string strLicServerServer = wParam.ToString();
                        string strLicServerPort = lParam.ToString();
                        wrapperObj.SetLicServerIP(strLicServerServer);
                        wrapperObj.SetLicServerPort(strLicServerPort);
                        break;
                    }
                case MsgType.MSG_SetLANFodID:
                    {
                        // The entitlement ID comes in wParam and the expiration in lParam; both
                        // are stored before MSG_UCM_GENREQ_BYLAN is sent.
                        string strLANFodID = wParam.ToString();
                        string strExpiration = lParam.ToString();
                        wrapperObj.SetEntitlemtID(strLANFodID);
                        wrapperObj.SetExpiration(strExpiration);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_BYLAN);
                        break;
                    }
                case MsgType.MSG_SetDongleAuthFodID:
                    {
                        // The dongle cases store a fulfillment ID, not an entitlement ID, before
                        // sending their code.
                        string strFodValue = wParam.ToString();
                        wrapperObj.SetFulfillmtID(strFodValue);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_BYREGEDIT);
                        break;
                    }
                case MsgType.MSG_SetDongleAuthFodID_OffLine:
                    {
                        string strFodValue = wParam.ToString();
                        wrapperObj.SetFulfillmtID(strFodValue);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_BYREGEDIT_OFFLINE);
                        break;
                    }
                case MsgType.MSG_SetDongleAuthFileName:
                    {
                        string strDongleAuthFileName = wParam.ToString();
                        wrapperObj.SetRspFileName(strDongleAuthFileName);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_BYREGEDITFILE);
                        break;
                    }
                case MsgType.MSG_ReGenerateRequest:
                    {
                        // Sends the same code that unchecking Chb_IsNetWork sends.
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_ERROR);
                        break;
                    }
                case MsgType.MSG_SetNetLockCardInfomation:
                    {
                        // wParam carries the fulfillment value and lParam carries the server text
                        // in the form "port@address".
                        string strFodValue = wParam.ToString();
                        //文本框中可能包含端口号，需要将端口号和IP地址分开
                        string strServerIPandPort = lParam.ToString();
                        // Same split as the dongle checkbox: "8000@srv" gives port "8000" and
                        // address "srv", and text without '@' gives an empty port and the full
                        // text as the address.
                        int nPosition = strServerIPandPort.IndexOf('@');
                        string strPort = (nPosition == -1) ? "" : strServerIPandPort.Substring(0, nPosition);
                        string strDongleIP = strServerIPandPort.Substring(nPosition + 1);
                        // The values go to the general license server setters here, not to the
                        // NetLock setters that Chb_IsNetWorkDongle_Click uses.
                        wrapperObj.SetFulfillmtID(strFodValue);
                        wrapperObj.SetLicServerIP(strDongleIP);
                        wrapperObj.SetLicServerPort(strPort);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_NETDONGLEPARAMSET);
                        break;
                    }
                case MsgType.MSG_GetfullfillmtId:
                    // wParam is the asking page; the reply carries whatever
                    // SetSoftAuthedInfomation cached, which is still empty strings if it has not
                    // run.
                    m_MsgCenter.SendMessage(null, wParam, MsgType.MSG_PassFodIDGetInOpr, g_strFid, g_strEntitlemtID);//传递履行ID
                    break;
                case MsgType.MSG_GetLicScanResult:
                    // Replies with the product edition and expiration currently cached.
                    m_MsgCenter.SendMessage(null, wParam, MsgType.MSG_PassLicScanInfo, g_strProductEdition, g_strExpiration);//传递授权再查询结果
                    break;
                case MsgType.MSG_GetLANServerIP:
                    // When no server is cached the wrapper is asked for one first; the reply below
                    // carries a new address only if SetLicenceServerInfo has been called back
                    // before SendWPFUIMessage returns.
                    if (string.IsNullOrEmpty(g_strLicServerIP))
                    {
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GETLANSERVERIP);
                    }
                    m_MsgCenter.SendMessage(null, wParam, MsgType.MSG_PassLANIP, g_strLicServerIP, g_strLicServerPort);
                    break;
                case MsgType.MSG_GetFlexState:
                    // Sends the fulfillment type and the flag, which keep their initial values of
                    // 6 and 1 until SetSoftAuthedInfomation runs.
                    m_MsgCenter.SendMessage(null, wParam, MsgType.MSG_PassRetrunInfo, g_nFulfillmtType, g_nFlag);
                    break;
                case MsgType.MSG_SetButtonCommonState:
                    // wParam must format as an integer, because int.Parse throws otherwise. A
                    // value of 1 clears the status texts and returns to the unlicensed buttons, 2
                    // switches to the licensed buttons, and any other value changes nothing.
                    int nEnable = int.Parse(wParam.ToString());
                    if (nEnable == 1)
                    {
                        tb_ProVerValue.Text = "";
                        tb_StateValue.Text = "";
                        tb_ExpireValue.Text = "";
                        tb_ActivateValue.Text = "";
                        tb_LicenseToValue.Text = "";
                        ButtonActivate.Visibility = Visibility.Visible;
                        ButtonReturn.Visibility = Visibility.Visible;
                        ButtonReturn.IsEnabled = false;
                        ButtonDone.Visibility = Visibility.Hidden;
                    }
                    else if (nEnable == 2)
                    {
                        //屏蔽掉已授权使用状态中"激活"按钮,只保留"重新授权"按钮及"完成"按钮
                        ButtonActivate.Visibility = Visibility.Hidden;
                        // In state 2 Return is shown and enabled and Repair is hidden, so Return
                        // is the only licence action left besides Done.
                        ButtonReturn.Visibility = Visibility.Visible;
                        ButtonReturn.IsEnabled = true;
                        ButtonDone.Visibility = Visibility.Visible;
                        ButtonRepair.Visibility = Visibility.Hidden;
                    }
                    break;
                case MsgType.MSG_SlefRegister:
                    {
                        // The licensee text is shown at once, written to the "Company" value
                        // through the wrapper, and only then is a short-code request started.
                        string strLicensee = wParam.ToString();
                        tb_LicenseToValue.Text = strLicensee;
                        wrapperObj.SetRegeditValue("Company", strLicensee);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_GENSHORTCODEREQ);
                        break;
                    }
                case MsgType.MSG_ReGenShortCodeRequest:
                    {
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_REGENSHORTCODEREQ);
                        break;
                    }
                case MsgType.MSG_SetShortCodeResponse:
                    {
                        string strShortCodeResponse = wParam.ToString();
                        // The response text is stored before the wrapper is told to process it;
                        // the offline and return variants below follow the same order.
                        wrapperObj.SetShortCodeResponse(strShortCodeResponse);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_SETSHORTCODERSP);
                        break;
                    }

                case MsgType.MSG_RegeditRegKeyRegCode:
                    {
                        string strNewPort = wParam.ToString();
                        string strRegCode = lParam.ToString();
                        // Only the registration code from lParam is passed on; the wParam value is
                        // read but not used.
                        wrapperObj.SetRegKeyRegCode(strRegCode);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_REGEDITREGKEYREGCODERSP);
                        break;
                    }
                case MsgType.MSG_RegeditRegCode:
                    {
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_REGEDITREGCODERSP);
                        break;
                    }
                case MsgType.MSG_GetDongleActivationCode:
                    {
                        string strUserCode = wParam.ToString();
                        // Code and user info are both stored on the wrapper before
                        // MSG_SETDONGLEACTCODERSP is sent.
                        wrapperObj.SetDongleLicenseCode(strUserCode);
                        string strUserInfo = lParam.ToString();
                        wrapperObj.SetDongleUserInfo(strUserInfo);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_SETDONGLEACTCODERSP);
                        break;
                    }
                case MsgType.MSG_SetExitCode:
                    {
                        int nExitCode = 0;
                        // The cast unboxes wParam, so the sender must pass a boxed int; anything
                        // else throws InvalidCastException.
                        nExitCode = (int)wParam;
                        // A zero never overwrites an earlier code: receiving 3 and then 0 leaves
                        // g_nExitCode at 3.
                        if (nExitCode != 0)
                            g_nExitCode = nExitCode;
                        break;
                    }
                case MsgType.MSG_PassCurPageObj:
                    // Every page that reports itself becomes the target of later results, so the
                    // most recent page wins.
                    g_oActivePageObj = wParam;
                    break;
                case MsgType.MSG_ReturnPageRetrunBack:
                    // Broadcast with no target and this window as wParam, as the trailing comment
                    // says.
                    m_MsgCenter.SendMessage(null, null, MsgType.MSG_Return, this, null);//只用于通知ActivationNavigationFrame窗体返回首页连接
                    break;
                case MsgType.MSG_GetCurAuthInfo:
                    // Replies with the authorization type and state text currently cached.
                    m_MsgCenter.SendMessage(null, wParam, MsgType.MSG_BackCurAuthInfo, g_nAuthedType, g_strState);
                    break;
                case MsgType.MSG_GetCurDongleInfo:
                    m_MsgCenter.SendMessage(null, wParam, MsgType.MSG_BackCurDongleInfo, g_strDongleProdCode, g_strDongleLicenseCode);
                    break;
                case MsgType.MSG_GetEditionProdID:
                    m_MsgCenter.SendMessage(null, wParam, MsgType.MSG_BackEditionProdID, g_strProductEdition, null);
                    break;
                case MsgType.MSG_AuthResultisNotMatch:
                    // This case and the offline one below send error codes to the wrapper without
                    // storing anything first.
                    wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_GENERAREAUTHMSGERROR);
                    break;
                case MsgType.MSG_ReGenerateRequest_OffLine:
                    {

                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_GENERAREAUTHMSGERROR_OFFLINE);

                        break;
                    }
                case MsgType.MSG_SetFodID_Garratix_NETWORK_LICENSE:
                    {
                        string strFodID = wParam.ToString();
                        // Stores the ID from wParam as a fulfillment ID before sending the
                        // network-license request code.
                        wrapperObj.SetFulfillmtID(strFodID);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_BYFILE_GARRATIX_NETWORK_LICENSE);
                        break;
                    }

                case MsgType.MSG_SetRspFilePath_Zaldelix_License_Upgrade:
                    {
                        string strLicReqFilePath = wParam.ToString();
                        wrapperObj.SetRspFileName(strLicReqFilePath);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GENREQ_BYFILE_ZALDELIX_LICENSE_UPGRADE);
                        break;
                    }

                case MsgType.MSG_SetCalbelio_NetWorkLicenseInfo:
                    {
                        string strFodID = wParam.ToString();

                        //文本框中可能包含端口号，需要将端口号和IP地址分开
                        string strLANLicenseInfo = lParam.ToString();
                        // Same '@' split as the other server messages; "7000@lic" gives port
                        // "7000" and address "lic".
                        int nPosition = strLANLicenseInfo.IndexOf('@');
                        string strPort = (nPosition == -1) ? "" : strLANLicenseInfo.Substring(0, nPosition);
                        string strServerIP = strLANLicenseInfo.Substring(nPosition + 1);

                        wrapperObj.SetFulfillmtID(strFodID);
                        wrapperObj.SetLicServerIP(strServerIP);
                        wrapperObj.SetLicServerPort(strPort);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_REGEDITREGCALBELIO_NETWORK_LICENSE);
                        break;
                    }
                case MsgType.MSG_GetEditionType:
                    {
                        // Only the fulfillment type is sent; lParam of the reply is null.
                        m_MsgCenter.SendMessage(null, wParam, MsgType.MSG_BackDongleEdition, g_nFulfillmtType, null);
                        break;
                    }
                case MsgType.MSG_ReGenShortCodeRequest_OffLine:
                    {
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_REGENSHORTCODEREQ_OFFLINE);
                        break;
                    }
                case MsgType.MSG_SetShortCodeResponse_OffLine:
                    {
                        string strShortCodeResponse = wParam.ToString();
                        wrapperObj.SetShortCodeResponse(strShortCodeResponse);
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_SETSHORTCODERSP_OFFLINE);
                        break;
                    }
                case MsgType.MSG_SetNetLockLicServerIP:
                    {
                        string strServerIP = wParam.ToString();
                        string strPort = lParam.ToString();

                        TextBox_SeverIPDongle.Text = strPort + "@" + strServerIP;
                        wrapperObj.SetNetLockLicServerIP(strServerIP);
                        wrapperObj.SetNetLockLicServerPort(strPort);

                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GOTOLOCALDIR);

                        //设置局域网授权狗框的显示
                        NetworkDongleBorder.Visibility = Visibility.Visible;
                        SingleBorder.Visibility = Visibility.Hidden;
                        ButtonReturn.IsEnabled = false;
                        ButtonActivate.IsEnabled = false;

                        // As with Chb_IsNetWork above, setting IsChecked here does not raise the
                        // Click handler.
                        Chb_IsNetWorkDongle.IsChecked = true;
                        ButtonActivate.Visibility = Visibility.Hidden;
                        ButtonDone.Visibility = Visibility.Visible;
                        tb_tip.Visibility = Visibility.Visible;
                        break;
                    }
                case MsgType.MSG_GetSvrFeatureList:
                    {
                        // The asking page becomes the active page, because SetSvrFeatureInfo adds
                        // each returned feature to g_oActivePageObj.
                        g_oActivePageObj = wParam;
                        if (g_SvrFeatList.Count > 0)
                        {
                            g_SvrFeatList.Clear();
                        }
                        // The list is cleared before the request, so it never keeps entries from
                        // an earlier request.
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_GETSVRFEATLIST);
                        break;
                    }
                case MsgType.ReturnOnline:
                    {
                        // These return cases store the value from wParam as the fulfillment ID, or
                        // as the response file name for ReturnOffline, before sending their code.
                        wrapperObj.SetFulfillmtID(wParam.ToString());
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_RETURN);
                        break;
                    }
                case MsgType.GenerateReturnRequest:
                    {
                        wrapperObj.SetFulfillmtID(wParam.ToString());
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_RETURN_GENREQ);
                        break;
                    }
                case MsgType.ReturnOffline:
                    {
                        wrapperObj.SetRspFileName(wParam.ToString());
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_RETURN_OFFLINE);
                        break;
                    }
                case MsgType.ReturnBorrow:
                case MsgType.MSG_DLG_REPAIR_BORROW_REQUEST_SERVER:
                    {
                        //文本框中可能包含端口号，需要将端口号和IP地址分开
                        string strServerIPandPort = lParam.ToString();
                        // Shared by two message types: both split "port@address" from lParam and
                        // store the fulfillment ID, address and port, then the ternary below picks
                        // MSG_UCM_RETURN_BORROW for ReturnBorrow and MSG_UCM_REPAIR_BORROW for the
                        // repair message.
                        int nPosition = strServerIPandPort.IndexOf('@');
                        wrapperObj.SetFulfillmtID(wParam.ToString());
                        wrapperObj.SetLicServerIP(strServerIPandPort.Substring(nPosition + 1));
                        wrapperObj.SetLicServerPort((nPosition == -1) ? "" : strServerIPandPort.Substring(0, nPosition));
                        wrapperObj.SendWPFUIMessage((int)((nId == MsgType.ReturnBorrow) ? CLMgr.DataExchange.MSG_UCM_RETURN_BORROW : CLMgr.DataExchange.MSG_UCM_REPAIR_BORROW));
                        break;
                    }
                case MsgType.GenerateShortCode:
                    {
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_RETURN_GENSHORTCODE);
                        break;
                    }
                case MsgType.ReturnShortCode:
                    {
                        // Same store-then-send order as the other short-code responses.
                        wrapperObj.SetShortCodeResponse(wParam.ToString());
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_RETURN_SHORTCODE);
                        break;
                    }
                case MsgType.MSG_DLG_GENERATE_REQ_FILE:
                    {
                        // The repair cases store their wParam value (fulfillment ID, response file
                        // name or short code) before sending the matching repair code.
                        wrapperObj.SetFulfillmtID(wParam.ToString());
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_REPAIR_GENREQ);
                        break;
                    }
                case MsgType.MSG_DLG_REPAIR_USER_SELECTED_RESPONSE_FILE:
                    {
                        wrapperObj.SetRspFileName(wParam.ToString());
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_REPAIR_BYFILE);
                        break;
                    }
                case MsgType.MSG_DLG_REPAIR_SHORTCODE_RESPONSE:
                    {
                        wrapperObj.SetShortCodeResponse(wParam.ToString());
                        wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_REPAIR_SHORTCODE);
                        break;
                    }
            }
        }
        #endregion
        #region 提供给应用程序的接口函数

        /****************************************************
        函数名称:	SetResultInfoToWPF
        函数目的:	把许可认证信息传给WPF界面，用于显示结果和通
                    知第二个页面
        ****************************************************/
        public void SetResultInfoToWPF(string strInfo, int nAuthed, int nResultProcess, int nAuthedType)
        {
            // The authorization type is replaced on every call before any routing, so the next
            // Return click acts on the latest type whatever nResultProcess is.
            g_nAuthedType = nAuthedType;            //授权类型
            // Every result text is written to the default log, including values of nResultProcess
            // that match no branch below.
            Log.getDfltLogInstance().WriteLog(strInfo);

            // nResultProcess chooses the receiver: 0 goes to the active page, 1 to the return
            // page, 2 to the repair page, 3 sends an error to the active page, and other values
            // are only logged.
            if (nResultProcess == 0)
            {
                m_MsgCenter.SendMessage(null, g_oActivePageObj, MsgType.MSG_PassGenRspfileResult, strInfo, nAuthed);
            }
            else if (nResultProcess == 1)
            {
                // The return and repair page fields are only read in this method; a null target is
                // passed to the message center as it is.
                m_MsgCenter.SendMessage(null, g_oReturnPageObj, MsgType.MSG_PassReturnResult, strInfo, nAuthed);
            }
            else if (nResultProcess == 2)
            {
                m_MsgCenter.SendMessage(null, g_oRepairPageObj, MsgType.MSG_PassRepairResult, strInfo, nAuthed);
                // After a repair result the wrapper also gets MSG_UCM_REPAIR_LICENCE, sent after
                // the page has been told.
                wrapperObj.SendWPFUIMessage((int)CLMgr.DataExchange.MSG_UCM_REPAIR_LICENCE);
            }
            else if (nResultProcess == 3)
            {
                // The error form puts the text in wParam and an empty string in lParam instead of
                // the nAuthed value.
                m_MsgCenter.SendMessage(null, g_oActivePageObj, MsgType.MSG_PassAuthError, strInfo, "");
                return;
            }
        }
        /****************************************************
       32位OEM程序不适合加载winform窗口的问题，解决办法是在显示响应窗口的时候加一个外壳窗体程序；
       响应对话框显示在外壳窗体程序上。取响应对话框返回值的时候，外壳窗体程序通过返回消息获取；请求对话框不需要返回值，直接点关闭
       函数名称:	SetFilePathName
       函数目的:	传递许可请求记警的路径和名称或者许可
                    响应记警的路径和名称
       ****************************************************/
        public void SetFilePathName(string strFilePath, int nGenerated)
        {
            // A null target passes the path and the state to whichever receivers the message
            // center delivers untargeted messages to.
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_PassSaveState, strFilePath, nGenerated);//nGenerated为1，生成许可请求，为2，生成许可相应
        }
        /****************************************************
        函数名称:	SetSoftAuthedInfomation
        函数目的:	设置软件锁授权区域的信息，履行ID，授权ID，
                    过期时间，产品类型，版本号，授权状态，可信
                    计数器
        ****************************************************/
        public void SetSoftAuthedInfomation(int nAuthedType, string strFid, string strEntitlemtID,
            string strExpiration, string strProductType, string strVerNum, string strState, string strTrustFlag,
            int nEnable, int nDestroy, int nFulfillmtType, int nFlag)
        {
            // All twelve values are cached first, so the getters in OnMessage report the new state
            // even if later display steps throw.
            g_nSoftAuthedType = nAuthedType;
            g_strFid = strFid;
            g_strEntitlemtID = strEntitlemtID;
            g_strExpiration = strExpiration;
            g_strProductType = strProductType;
            g_strVerNum = strVerNum;
            g_strState = strState;
            g_strTrustFlag = strTrustFlag;
            g_nEnable = nEnable;
            g_nDestroy = nDestroy;
            g_nFulfillmtType = nFulfillmtType;
            g_nFlag = nFlag;
            // The entitlement ID is masked only for display; g_strEntitlemtID keeps the full value
            // for MSG_GetfullfillmtId.
            string strNewActivizationID = g_strEntitlemtID;
            // Only a non-blank ID of exactly 29 characters is masked: Remove(25) keeps the first
            // 25 characters and "****" is added, so the result is 29 characters again. IDs of any
            // other length are shown in full.
            if (strNewActivizationID.Trim() != "" && strNewActivizationID.Length == 29)
            {
                strNewActivizationID = strNewActivizationID.Remove(25);
                strNewActivizationID += "****";
            }

            //设置显示栏

            tb_ProVerValue.Text = this.g_strProductEdition;
            // Under IAFF_CountLicense the state column shows the trusted-counter text in place of
            // the state string.
            if (g_nFlag == (int)CLMgr.IA_FulfillFlag.IAFF_CountLicense)
            {
                tb_StateValue.Text = strTrustFlag;
            }
            else
            {
                tb_StateValue.Text = g_strState;
            }
            // Product edition and licensee come from fields set by SetProductEdition and
            // SetLicenseTo, which must be called earlier for this display to show them.
            tb_ExpireValue.Text = g_strExpiration;
            tb_ActivateValue.Text = strNewActivizationID;
            tb_LicenseToValue.Text = g_strLisenceTo;
            // Only the dongle type hides the licensee rows; every other type shows them.
            if (g_nSoftAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_DongalAuth))
            {
                SetLicenseToVisibility(false);
            }
            else
            {
                SetLicenseToVisibility(true);
            }
            


            //设置界面上显示
            //此部分提前到just_do_it函数整体结束后显示，本事件响应函数认为不需要授权服务器，仅是有授权信息，且有可能未设置局域网，因此需要隐藏且是不可用
            IsNetWorkBorder.Visibility = Visibility.Hidden;
            // This always switches to the single-machine border, without going through
            // ResetGridDisplay, so the dongle, network-dongle and register borders stay as they
            // were.
            SingleBorder.Visibility = Visibility.Visible;
            // Return is first shown and enabled; the check below then hides it again for counted
            // licenses.
            ButtonActivate.Visibility = Visibility.Hidden;
            ButtonReturn.Visibility = Visibility.Visible;
            ButtonReturn.IsEnabled = true;
            ButtonDone.Visibility = Visibility.Visible;         //显示授权界面中所有按钮
            //投入使用标志，只有询问授权信息返回的投入使用标志为2，则可以进行"修改"按钮的设置；即使询问授权信息返回失败也可以
            if (nFlag == (int)CLMgr.IA_FulfillFlag.IAFF_CountLicense)
            {
                // For IAFF_CountLicense, Repair replaces Return; for every other flag Return stays
                // and Repair is hidden.
                ButtonReturn.Visibility = Visibility.Hidden;
                ButtonRepair.Visibility = Visibility.Visible;
            }
            else
            {
                ButtonReturn.Visibility = Visibility.Visible;
                ButtonRepair.Visibility = Visibility.Hidden;
            }
        }
        /****************************************************
        函数名称:	SetLicenceServerInfo
        函数目的:	设置局域授权中授权服务器的IP和端口号等信息
        ****************************************************/
        public void SetLicenceServerInfo(string strLicServerIP, string strLicServerPort, bool bIsSoftAuth)
        {
            //此条件应该不会出现
            if (String.IsNullOrEmpty(strLicServerIP))
            {
                // An empty or null address leaves all cached server values and text boxes
                // unchanged.
                return;
            }
            // The port is trimmed before caching, but the soft-lock branch below checks the
            // untrimmed argument.
            g_strLicServerPort = strLicServerPort.Trim();
            int nPosition = -1;
            // If the address list contains this default path, it is removed together with the
            // first ';' left behind, so only the server addresses remain.
            string strDefaultFileName = "C:\\flexlm\\license.dat";
            nPosition = strLicServerIP.IndexOf(strDefaultFileName);
            // From here on g_strLicServerIP holds the cleaned value, which may still contain a
            // primary and backup pair.
            g_strLicServerIP = strLicServerIP;
            //判断当前注册表保存的数据是否时默认值，如果时则去掉默认值，保证和许可菜单一致
            if (nPosition != -1)
            {
                // For "<default path>;27000@srvA", removing the path leaves ";27000@srvA" and
                // removing the first ';' leaves "27000@srvA". For "srvA;<default path>" the result
                // is "srvA".
                g_strLicServerIP = strLicServerIP.Remove(nPosition, strDefaultFileName.Length);
                int nIndex = g_strLicServerIP.IndexOf(";");
                if (nIndex != -1)
                {
                    g_strLicServerIP = g_strLicServerIP.Remove(nIndex, 1);
                }
            }

            // A remaining ';' marks a backup server: "srvA;srvB" keeps "srvA" in g_strLicServerIP
            // and puts "srvB" in strServerIP1.
            nPosition = g_strLicServerIP.IndexOf(';');
            bool bServerIP1 = (nPosition == -1) ? false : true; //行业版支持主备授权服务器
            string strServerIP1 = "";
            if (bServerIP1)
            {
                strServerIP1 = g_strLicServerIP.Substring(nPosition + 1);
                g_strLicServerIP = g_strLicServerIP.Substring(0, nPosition);
            }


            // bIsSoftAuth picks the software-lock boxes or the dongle box; each is filled only if
            // the matching network flag was set to 1 earlier by SetIsNetWork or
            // SetIsDongleNetWork.
            if (bIsSoftAuth)
            {
                if (g_IsNetWork == 1)
                {
                    // The port is added in front only when the address has no '@' yet: port
                    // "27000" with "srvA" shows "27000@srvA", while "28000@srvA" is shown
                    // unchanged.
                    if (!String.IsNullOrEmpty(strLicServerPort) && g_strLicServerIP.IndexOf('@') == -1)
                    {
                        TextBox_SeverIP.Text = strLicServerPort + "@" + g_strLicServerIP;
                    }
                    else
                    {
                        TextBox_SeverIP.Text = g_strLicServerIP;
                    }
                    if (bServerIP1)
                    {
                        TextBox_ServerIP1.IsEnabled = true;
                        // A backup that starts with '@', as in "@srvB", loses only that first
                        // character and shows "srvB".
                        if (strServerIP1.IndexOf('@') == 0)
                        {
                            TextBox_ServerIP1.Text = strServerIP1.Substring(1);
                        }
                        else
                        {
                            TextBox_ServerIP1.Text = strServerIP1;
                        }
                    }
                    else
                    {
                        // With no backup the second box is disabled and cleared, so
                        // Chb_IsNetWork_Click then sends the primary address alone.
                        TextBox_ServerIP1.IsEnabled = false;
                        TextBox_ServerIP1.Text = "";
                    }
                }

            }
            else
            {
                if (g_IsDongleNetWork == 1)
                {
                    // Here the trimmed port is checked, and it is added in front even when the
                    // address already contains '@'.
                    if (!String.IsNullOrEmpty(g_strLicServerPort))
                    {
                        TextBox_SeverIPDongle.Text = g_strLicServerPort + "@" + g_strLicServerIP;
                    }
                    else
                    {
                        TextBox_SeverIPDongle.Text = g_strLicServerIP;
                    }
                }
            }
        }
        
        /****************************************************
        函数名称:	SetIsNetWork
        函数目的:	设置是否局域网勾选框的勾选状态
        ****************************************************/
        public void SetIsNetWork(int nNetWork)
        {
            // The network-lock border is shown for any value, but the buttons change only when
            // nNetWork is 1.
            g_IsNetWork = nNetWork;
            ResetGridDisplay(VisibleObject.IsNetWork);

            // Activate is disabled and hidden, Return disabled, and Done shown, so a network lock
            // leaves Done as the only action.
            if (nNetWork == 1)
            {
                //取消激活按钮显示并禁用
                ButtonActivate.IsEnabled = false;
                ButtonActivate.Visibility = Visibility.Hidden;
                //禁用返回按钮
                ButtonReturn.IsEnabled = false;
                ButtonDone.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Unlike SetIsNetWork, the value is not checked: the network-dongle border and the button
        /// changes apply for every value.
        /// </summary>
        public void SetIsDongleNetWork(int nNetWork)
        {
            g_IsDongleNetWork = nNetWork;
            ResetGridDisplay(VisibleObject.NetworkDongle);
            //取消激活按钮显示并禁用
            ButtonActivate.IsEnabled = false;
            ButtonActivate.Visibility = Visibility.Hidden;
            //禁用返回按钮
            ButtonReturn.IsEnabled = false;
            ButtonDone.Visibility = Visibility.Visible;
        }
        /****************************************************
        函数名称:	SetProductEdition
        函数目的:	设置产品版本
        ****************************************************/
        public void SetProductEdition(string strProductEdition)
        {
            // Only caches the edition; it appears on screen when SetSoftAuthedInfomation or the
            // getters read it.
            g_strProductEdition = strProductEdition;
        }
        /****************************************************
        函数名称:	SetLicenseTo
        函数目的:	设置用户名台（用Entitlement端的用户信息）
        ****************************************************/
        public void SetLicenseTo(string strLicenseTo)
        {
            // Only caches the licensee; SetSoftAuthedInfomation shows it later, and
            // SetDongleAuthedInfomation may replace it.
            g_strLisenceTo = strLicenseTo;
        }
        /****************************************************
        函数名称:	SetSvrFeatureInfo
        函数目的:	根据返回的授权服务器功能集信息设置下一部的
                    显示界面，为激活页面添加可选项，别的不管
        ****************************************************/
        public void SetSvrFeatureInfo(string strFeatName, string strFeatDispName)
        {
            //对于版本和起始日期之间的20对于日期控件是不必要的
            if (String.IsNullOrEmpty(strFeatName) || String.IsNullOrEmpty(strFeatDispName))
            {
                // Entries with an empty name or display name are skipped without being added.
                return;
            }
            int nPosition = -1;
            // The first "20" anywhere in the display name is removed together with the two
            // characters after it. For "Feature 2023", IndexOf gives 8, the length of 12 is at
            // least 8 + 4, and Remove(8, 4) leaves "Feature ".
            nPosition = strFeatDispName.IndexOf("20");
            if (nPosition != -1 && strFeatDispName.Length >= nPosition + 4)
            {
                strFeatDispName = strFeatDispName.Remove(nPosition, 4);
            }
            try
            {
                //将功能集信息传递给激活页面的功能集列表
                LicenseInfo info = new LicenseInfo();
                info.FeatureName = strFeatName;
                info.FeatureDisplay = strFeatDispName;

                ActivationPage page;
                // If no page has been recorded, GetType on null throws and the empty catch drops
                // this feature.
                if (g_oActivePageObj.GetType() == typeof(ActivationPage))
                {
                    page = g_oActivePageObj as ActivationPage;
                }
                else
                {
                    // When the active page is not an ActivationPage, the feature goes into a new
                    // ActivationPage created here and kept nowhere else.
                    page = new ActivationPage();
                }
                page.g_SvrFeatAndNameList.Add(info);
            }
            catch
            {
            }
        }
        /****************************************************
        函数名称:	SetShortCodeReq
        函数目的:	接收短码，显示到请求页面的请求代码框中
        ****************************************************/
        public void SetShortCodeReq(string strShortCode)
        {
            //向请求页面传短码
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_PassShortCodeReqToPage, strShortCode, null);
        }
        public void SetRegAuthUserCode(string strUserCode)
        {
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_PassReigsterRegCodeToPage, strUserCode, null);
        }
        /// <summary>
        /// Two modes: with no licence code only the product code is cached and passed to the active
        /// page; with a licence code the dongle panel is filled and becomes the visible border. If
        /// both values are empty the call does nothing, and the user info is not recorded either.
        /// </summary>
        public void SetDongleAuthedInfomation(string strProductID, string strLicenceCode, string strProductType, string strUserInfo)
        {
            if (String.IsNullOrEmpty(strProductID) && String.IsNullOrEmpty(strLicenceCode))
            {
                return;
            }
            // Passes the product ID with the user info to the active page, which can then ask the
            // user for the activation code.
            if (String.IsNullOrEmpty(strLicenceCode))//未传递进来狗激活代码
            {
                g_strDongleProdCode = strProductID;
                m_MsgCenter.SendMessage(null, g_oActivePageObj, MsgType.MSG_PassDongleProID, strProductID, strUserInfo);
            }
            else
            {

                // The product type becomes the shared product edition, so later edition queries
                // report the dongle's value.
                g_strProductEdition = strProductType;
                g_strDongleProdCode = strProductID;
                g_strDongleLicenseCode = strLicenceCode;

                ResetGridDisplay(VisibleObject.Dongle);
                // The licensee is only taken from user info longer than 10 characters; shorter
                // text leaves g_strLisenceTo as it was.
                if (strUserInfo.Length > 10)
                {
                    string strDivide = "";
                    // Text ending in "**" is split at its first "**", any other text at its first
                    // '-'. For "ABC Corp-12345678", '-' is at 8, so the licensee is "ABC Corp".
                    if (strUserInfo.EndsWith("**"))
                    {
                        strDivide = "**";
                    }
                    else
                    {
                        strDivide = "-";
                    }

                    // If the separator is missing, the licensee set earlier stays in place.
                    int nDivedIndex = strUserInfo.IndexOf(strDivide);
                    if (nDivedIndex != -1)
                    {
                        g_strLisenceTo = strUserInfo.Substring(0, nDivedIndex);

                    }
                }

                tb_DongleActivateValue.Text = g_strDongleLicenseCode;
                tb_DongleProVerValue.Text = g_strProductEdition;
                tb_DongleProductValue.Text = g_strDongleProdCode;
                tb_DongleLicenseToValue.Text = g_strLisenceTo;

                // Once a dongle is activated, Activate and Return are both hidden and only Done is
                // left.
                ButtonActivate.Visibility = Visibility.Hidden;
                ButtonReturn.Visibility = Visibility.Hidden;
                ButtonDone.Visibility = Visibility.Visible;
            }
            // Recorded in both modes so the activation dialog can use it in its second step.
            g_strDongleUserInfo = strUserInfo; //记录狗传递回来的用户信息供第二步激活对话框中使用
        }
        /// <summary>
        /// An nAcitvedWay of -1 shows the message unowned and centered on the screen; any other
        /// value makes this window its owner and centers it there. ShowDialog blocks until the
        /// message closes, and any exception is swallowed.
        /// </summary>
        public void SetFeatureNoMatchApplicationTip(string strTip, int nNoMatch, int nAcitvedWay)
        {
            try
            {
                Message message = new Message(strTip);
                if (nAcitvedWay == -1)
                {
                    message.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                }
                else
                {
                    message.Owner = this;
                    message.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                message.ShowDialog();
            }
            catch
            {
            }
        }
        /****************************************************
        函数名称:	SetRegisterInfo
        函数目的:	设置注册授权信息以角色区域
        ****************************************************/
        public void SetRegisterInfo(string strUserCode, string strProducEdition, int nAuthed)
        {
            // Only 1 counts as registered and enables Return; any other value resets to AT_Normal,
            // clears the fields and enables Activate. Both paths show the register border.
            if (nAuthed == 1)
            {
                g_nAuthedType = Convert.ToInt32(CLMgr.IA_AuthType.AT_RegeditAuth);
                tb_RegisterUserCode.Text = strUserCode;
                tb_RegisterProductVersion.Text = strProducEdition;
                ResetGridDisplay(VisibleObject.RegisterBorder);
                ButtonActivate.Visibility = Visibility.Visible;
                ButtonActivate.IsEnabled = false;
                ButtonReturn.Visibility = Visibility.Visible;
                ButtonReturn.IsEnabled = true;
                return;
            }
            else
            {
                // Resetting to AT_Normal makes the next Return click open the return dialog
                // instead of sending MSG_UCM_RETURN.
                g_nAuthedType = Convert.ToInt32(CLMgr.IA_AuthType.AT_Normal);
                tb_RegisterUserCode.Text = "";
                tb_RegisterProductVersion.Text = "";
                ResetGridDisplay(VisibleObject.RegisterBorder);
                ButtonActivate.Visibility = Visibility.Visible;
                ButtonActivate.IsEnabled = true;
                ButtonReturn.Visibility = Visibility.Visible;
                ButtonReturn.IsEnabled = false;
                return;
            }
        }
        /// <summary>
        /// Returns the last nonzero code from MSG_SetExitCode, or 0 if none was received.
        /// </summary>
        public int GetAppExitCode()
        {
            return g_nExitCode;
        }
        #endregion
    }
}
