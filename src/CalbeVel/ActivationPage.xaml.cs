/*
 * Builds the activation page, whose eight activation methods are each a RadioButton paired with a
 * Grid, shown in pairs according to the bits of AcitvateGroup.GroupValue. The constructor joins
 * the shared message center, then sends requests that carry this page. OnMessage takes the answers
 * and fills text boxes and the fields g_nAuthedType, g_nFulfillmentType and g_strDongleUserInfo,
 * and the first two of these choose which method opens first. Each button handler checks its
 * inputs, marks bad boxes with the error style, and hands the request to SendRequest, which also
 * records the message that withdraws that request. On a failed MSG_PassGenRspfileResult the
 * recorded message is sent; on success the frame moves to ActivationSuccess.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using ZwAuthBase;
using ZwManagedWrapper;

namespace CalbeVel
{
    /// <summary>
    /// 授权服务器的一个功能
    /// </summary>
    public class LicenseInfo
    {
        public string FeatureName { get; set; }
        public string FeatureDisplay { get; set; }
    }

    /// <summary>
    /// 激活页面：每种激活方式把请求发给LicenseState
    /// </summary>
    public partial class ActivationPage : System.Windows.Controls.Page, IZwWpfMsg
    {
        /// <summary>
        /// Put in front of a server typed without '@', and used by the borrow query when the port
        /// box is blank.
        /// </summary>
        internal const string DefaultLicServerPort = "27000";

        private ActivationNavigationFrame parentWindow;
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        /// <summary>
        /// Overwritten by every SendRequest and read only when MSG_PassGenRspfileResult reports
        /// failure, so a failure always withdraws the most recent request.
        /// </summary>
        private MsgType m_DropRequest = MsgType.MSG_ReGenerateRequest;    //激活失败后通知LicenseState放弃请求的消息
        private int g_nAuthedType = Convert.ToInt32(CLMgr.IA_AuthType.AT_Normal);
        /// <summary>
        /// The starting value 6 matches neither 4 nor 2 in the constructor's choice, so unless an
        /// answer changes it, that choice falls through to ButtonOn.
        /// </summary>
        private int g_nFulfillmentType = 6;
        private string g_strDongleUserInfo = "";

        /// <summary>
        /// Bound to lb_SvrFeatList in the constructor, so items added here appear in the list;
        /// ButtonQuerySvrFeat_Click empties it before every new query.
        /// </summary>
        public ObservableCollection<LicenseInfo> g_SvrFeatAndNameList = new ObservableCollection<LicenseInfo>();   //授权服务器功能列表

        public ActivationPage()
        {
            InitializeComponent();
            lb_SvrFeatList.ItemsSource = g_SvrFeatAndNameList;

            // Each bit shows or hides one pair of methods: 1 for On/Off, 2 for Float/Borrow, 4 for
            // Dongle/NetDongle and 8 for ShortCode/RegCode. For example, a value of 5 (1 | 4)
            // shows the On/Off and Dongle/NetDongle pairs and collapses the other four buttons.
            int nGroup = new AcitvateGroup().GroupValue;
            ShowGroup(nGroup & 1, ButtonOn, ButtonOff);
            ShowGroup(nGroup & 2, ButtonFloat, ButtonBorrow);
            ShowGroup(nGroup & 4, ButtonDongle, ButtonNetDongle);
            ShowGroup(nGroup & 8, ButtonShortCode, ButtonRegCode);

            // OnMessage handles MSG_PassLicScanInfo, MSG_PassLANIP, MSG_BackCurDongleInfo,
            // MSG_BackCurAuthInfo and MSG_BackDongleEdition, which fill the boxes and the two
            // fields read just below.
            m_MsgCenter.RegistObject(this, 0, 50);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassSaveState);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassShortCodeReqToPage);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassReigsterRegCodeToPage);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_PassCurPageObj, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetLicScanResult, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetLANServerIP, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetCurDongleInfo, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetCurAuthInfo, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetEditionType, this, null);

            //打开当前授权的激活方式
            RadioButton curMethod;
            // Order of precedence: a dongle or registry authorisation type wins first, then
            // fulfilment type 4 opens Borrow and 2 opens ShortCode; any other combination opens
            // On.
            if (g_nAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_DongalAuth))
                curMethod = ButtonDongle;
            else if (g_nAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_RegeditAuth))
                curMethod = ButtonRegCode;
            else if (g_nFulfillmentType == 4)
                curMethod = ButtonBorrow;
            else if (g_nFulfillmentType == 2)
                curMethod = ButtonShortCode;
            else
                curMethod = ButtonOn;
            // If the chosen method's pair is hidden, nothing is opened here and every grid keeps
            // the visibility set in the XAML.
            if (curMethod.Visibility == Visibility.Visible)
                ShowMethod(curMethod);
        }

        public ActivationNavigationFrame ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow = value; }
        }

        private static void ShowGroup(int nBit, RadioButton first, RadioButton second)
        {
            // Both buttons of a pair share one bit, so a pair is never half visible.
            first.Visibility = second.Visibility = (nBit != 0) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ShowMethod(RadioButton button)
        {
            // The two arrays are parallel by index, and a new method must take the same position
            // in both; the grid at the clicked button's index is shown and every other grid is
            // collapsed.
            RadioButton[] buttons = { ButtonOn, ButtonOff, ButtonFloat, ButtonBorrow, ButtonDongle, ButtonNetDongle, ButtonShortCode, ButtonRegCode };
            Grid[] grids = { GridOn, GridOff, GridFloat, GridBorrow, GridDongle, GridNetDongle, GridShortCode, GridRegCode };
            for (int i = 0; i < buttons.Length; i++)
                grids[i].Visibility = (buttons[i] == button) ? Visibility.Visible : Visibility.Collapsed;
            button.IsChecked = true;
        }

        private void ButtonMethod_Click(object sender, RoutedEventArgs e)
        {
            ShowMethod(sender as RadioButton);
        }

        private void SetErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = FindResource("ErrorBoxShadowEffect") as DropShadowEffect;
            // The exact type test means only a TextBox or a ComboBox gets the red border; the
            // ListBox and DatePicker in the borrow method get only the shadow.
            if (sender.GetType() == typeof(TextBox))
                (sender as TextBox).BorderBrush = FindResource("ErrorBoxBorderBrush") as SolidColorBrush;
            else if (sender.GetType() == typeof(ComboBox))
                (sender as ComboBox).BorderBrush = FindResource("ErrorBoxBorderBrush") as SolidColorBrush;
        }

        private void ClearErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = null;
            if (sender.GetType() == typeof(TextBox))
                (sender as TextBox).BorderBrush = FindResource("TextBoxBorder") as SolidColorBrush;
            else if (sender.GetType() == typeof(ComboBox))
                (sender as ComboBox).BorderBrush = FindResource("TextBoxBorder") as SolidColorBrush;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // The error mark stays until the box holds text that is not blank.
            if (textBox.Effect != null && textBox.Text.Trim() != "")
                ClearErrorBoxEffect(sender);
        }

        /// <summary>
        /// 六个框各4个字符的激活码，用'-'连接；不合格时标记各框并返回null
        /// </summary>
        private string GetActivationCode()
        {
            TextBox[] boxes = { no1, no2, no3, no4, no5, no6 };
            string[] parts = new string[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
                parts[i] = boxes[i].Text.Trim();
            // Each trimmed box must hold exactly 4 characters; one bad box marks all six. For
            // example, the boxes AB12, CD34, EF56, GH78, IJ90 and KL12 give
            // "AB12-CD34-EF56-GH78-IJ90-KL12".
            if (Array.Exists(parts, part => part.Length != 4))
            {
                foreach (TextBox box in boxes)
                    SetErrorBoxEffect(box);
                return null;
            }
            return string.Join("-", parts);
        }

        /// <summary>
        /// 读取必填的文本框，为空时标记并返回null
        /// </summary>
        private string GetRequiredText(TextBox textBox)
        {
            // Whitespace alone counts as empty; focus moves to the box so the user lands on it.
            if (textBox.Text.Trim() == "")
            {
                SetErrorBoxEffect(textBox);
                textBox.Focus();
                return null;
            }
            return textBox.Text.Trim();
        }

        /// <summary>
        /// 授权服务器写作"端口@服务器"，没有端口时用27000
        /// </summary>
        private string GetLicServer(TextBox textBox)
        {
            string strServer = GetRequiredText(textBox);
            // A null result passes through unchanged. "srv" becomes "27000@srv", while "28000@srv"
            // keeps its own port.
            if (strServer != null && strServer.IndexOf('@') == -1)
                strServer = DefaultLicServerPort + "@" + strServer;
            return strServer;
        }

        private string GetResponseFile(TextBox textBox, TextBlock error1, TextBlock error2)
        {
            // The checks run in order: blank, then missing file, then a name that does not end in
            // "xml" (checked without regard to case). error2 reports the missing file and error1
            // the wrong ending, and only one of the two is visible at a time.
            if (textBox.Text.Trim() == "")
            {
                SetErrorBoxEffect(textBox);
                textBox.Focus();
                return null;
            }
            if (!File.Exists(textBox.Text))
            {
                SetErrorBoxEffect(textBox);
                error1.Visibility = Visibility.Collapsed;
                error2.Visibility = Visibility.Visible;
                textBox.Focus();
                textBox.SelectAll();
                return null;
            }
            if (!textBox.Text.ToLower().EndsWith("xml"))
            {
                SetErrorBoxEffect(textBox);
                error2.Visibility = Visibility.Collapsed;
                error1.Visibility = Visibility.Visible;
                textBox.Focus();
                textBox.SelectAll();
                return null;
            }
            error1.Visibility = Visibility.Collapsed;
            error2.Visibility = Visibility.Collapsed;
            return textBox.Text.Trim();
        }

        private void BrowseResponseFile(TextBox textBox)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.FileName = "responseXML.xml";
            dialog.Title = "Locate Response XML File";
            dialog.Multiselect = false;
            dialog.Filter = "Response XML File(*.xml)|*.xml||";
            // ShowDialog returns a nullable bool, so only an explicit true, meaning a file was
            // chosen, changes the box.
            if (dialog.ShowDialog() == true)
                textBox.Text = dialog.FileName;
        }

        /// <summary>
        /// 发送激活请求，并记下激活失败时放弃该请求的消息
        /// </summary>
        private void SendRequest(MsgType nId, object wParam, object lParam, MsgType nDropRequest)
        {
            // The withdraw message is recorded before the send, so a result that arrives while the
            // send is still running already finds the matching message.
            m_DropRequest = nDropRequest;
            m_MsgCenter.SendMessage(null, null, nId, wParam, lParam);
        }

        private void ButtonOnOK_Click(object sender, RoutedEventArgs e)
        {
            string strCode = GetActivationCode();
            if (strCode != null)
                SendRequest(MsgType.MSG_SetFodID, strCode, null, MsgType.MSG_ReGenerateRequest);
        }

        private void ButtonOffGenerate_Click(object sender, RoutedEventArgs e)
        {
            string strCode = GetActivationCode();
            if (strCode != null)
                SendRequest(MsgType.MSG_SetFodID_OffLine, strCode, null, MsgType.MSG_ReGenerateRequest_OffLine);
        }

        private void ButtonResponse_Click(object sender, RoutedEventArgs e)
        {
            BrowseResponseFile(tb_response);
        }

        private void ButtonOffOK_Click(object sender, RoutedEventArgs e)
        {
            string strFile = GetResponseFile(tb_response, tb_response_error1, tb_response_error2);
            if (strFile == null)
                return;
            // The upgrade request carries the path in wParam, while the normal request carries it
            // in lParam.
            if (Chb_Upgrade.IsChecked == true)
                SendRequest(MsgType.MSG_SetRspFilePath_Zaldelix_License_Upgrade, strFile, null, MsgType.MSG_ReGenerateRequest_OffLine);
            else
                SendRequest(MsgType.MSG_SetRspFilePath, null, strFile, MsgType.MSG_ReGenerateRequest_OffLine);
        }

        private void ButtonFloatOK_Click(object sender, RoutedEventArgs e)
        {
            string strServer = GetLicServer(tb_server);
            if (strServer == null)
                return;
            // The alternative server is appended after ';' with no default port added, as in
            // "27000@srvA;srvB".
            if (Chb_AlternativeServer.IsChecked == true)
            {
                string strServer1 = GetRequiredText(tb_server1);
                if (strServer1 == null)
                    return;
                strServer += ";" + strServer1;
            }
            SendRequest(MsgType.MSG_SetLANLicServerIP, strServer, null, MsgType.MSG_ReGenerateRequest);
        }

        private void ButtonFloatActivate_Click(object sender, RoutedEventArgs e)
        {
            // Both inputs are checked before the test, so a bad code and an empty server are
            // marked at the same time.
            string strCode = GetActivationCode();
            string strServer = GetLicServer(tb_server);
            if (strCode != null && strServer != null)
                SendRequest(MsgType.MSG_SetCalbelio_NetWorkLicenseInfo, strCode, strServer, MsgType.MSG_ReGenerateRequest);
        }

        private void ButtonFloatGenerate_Click(object sender, RoutedEventArgs e)
        {
            string strCode = GetActivationCode();
            if (strCode != null)
                SendRequest(MsgType.MSG_SetFodID_Garratix_NETWORK_LICENSE, strCode, null, MsgType.MSG_ReGenerateRequest_OffLine);
        }

        private void ButtonQuerySvrFeat_Click(object sender, RoutedEventArgs e)
        {
            string strServer = GetRequiredText(tb_server_borrow);
            if (strServer == null)
                return;
            string strPort = string.IsNullOrEmpty(tb_port.Text.Trim()) ? DefaultLicServerPort : tb_port.Text.Trim();
            // The list is emptied first; then the server and port are set before the feature list
            // is requested, in that order.
            g_SvrFeatAndNameList.Clear();
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_SetLANLicServerIP_OffLine, strServer, strPort);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetSvrFeatureList, this, null);
        }

        private void ButtonBorrowOK_Click(object sender, RoutedEventArgs e)
        {
            LicenseInfo info = lb_SvrFeatList.SelectedItem as LicenseInfo;
            if (info == null)
            {
                SetErrorBoxEffect(lb_SvrFeatList);
                return;
            }
            ClearErrorBoxEffect(lb_SvrFeatList);
            if (dp_ReturnDate.SelectedDate == null)
            {
                SetErrorBoxEffect(dp_ReturnDate);
                return;
            }
            ClearErrorBoxEffect(dp_ReturnDate);
            // The return date is sent as a four-digit year, month and day joined by '-'.
            SendRequest(MsgType.MSG_SetLANFodID, info.FeatureName, dp_ReturnDate.SelectedDate.Value.ToString("yyyy-MM-dd"), MsgType.MSG_ReGenerateRequest);
        }

        private void ButtonDongleActivate_Click(object sender, RoutedEventArgs e)
        {
            string strCode = GetActivationCode();
            if (strCode != null)
                SendRequest(MsgType.MSG_SetDongleAuthFodID, strCode, null, MsgType.MSG_AuthResultisNotMatch);
        }

        private void ButtonDongleGenerate_Click(object sender, RoutedEventArgs e)
        {
            string strCode = GetActivationCode();
            if (strCode != null)
                SendRequest(MsgType.MSG_SetDongleAuthFodID_OffLine, strCode, null, MsgType.MSG_AuthResultisNotMatch);
        }

        private void ButtonDongleResponse_Click(object sender, RoutedEventArgs e)
        {
            BrowseResponseFile(tb_dongle_response);
        }

        private void ButtonDongleFileOK_Click(object sender, RoutedEventArgs e)
        {
            string strFile = GetResponseFile(tb_dongle_response, tb_dongle_response_error1, tb_dongle_response_error2);
            if (strFile != null)
                SendRequest(MsgType.MSG_SetDongleAuthFileName, strFile, null, MsgType.MSG_AuthResultisNotMatch);
        }

        private void ButtonDongleCodeOK_Click(object sender, RoutedEventArgs e)
        {
            string strLicenseCode = GetRequiredText(tb_DongleLicenseCode);
            if (strLicenseCode != null)
                SendRequest(MsgType.MSG_GetDongleActivationCode, strLicenseCode, g_strDongleUserInfo, MsgType.MSG_AuthResultisNotMatch);
        }

        private void ButtonNetDongleOK_Click(object sender, RoutedEventArgs e)
        {
            string strServer = GetLicServer(tb_server_dongle);
            if (strServer == null)
                return;
            // GetLicServer guarantees an '@', so "27000@srv" is split at the first '@' into wParam
            // "srv" and lParam "27000".
            int nPosition = strServer.IndexOf('@');
            SendRequest(MsgType.MSG_SetNetLockLicServerIP, strServer.Substring(nPosition + 1), strServer.Substring(0, nPosition), MsgType.MSG_AuthResultisNotMatch);
        }

        private void ButtonNetDongleActivate_Click(object sender, RoutedEventArgs e)
        {
            string strCode = GetActivationCode();
            string strServer = GetLicServer(tb_server_dongle);
            if (strCode != null && strServer != null)
                SendRequest(MsgType.MSG_SetNetLockCardInfomation, strCode, strServer, MsgType.MSG_AuthResultisNotMatch);
        }

        private void ButtonShortCodeGenerate_Click(object sender, RoutedEventArgs e)
        {
            string strCompany = GetRequiredText(tb_Company);
            if (strCompany != null)
                SendRequest(MsgType.MSG_SlefRegister, strCompany, null, MsgType.MSG_ReGenerateRequest);
        }

        private void ButtonShortCodeRegenerate_Click(object sender, RoutedEventArgs e)
        {
            // The offline check box chooses between the offline and online forms of both the
            // request and its withdraw message.
            if (Chb_ShortCodeOffLine.IsChecked == true)
                SendRequest(MsgType.MSG_ReGenShortCodeRequest_OffLine, null, null, MsgType.MSG_ReGenerateRequest_OffLine);
            else
                SendRequest(MsgType.MSG_ReGenShortCodeRequest, null, null, MsgType.MSG_ReGenerateRequest);
        }

        private void ButtonShortCodeOK_Click(object sender, RoutedEventArgs e)
        {
            string strResponse = GetRequiredText(TbShortResponseCode);
            if (strResponse == null)
                return;
            if (Chb_ShortCodeOffLine.IsChecked == true)
                SendRequest(MsgType.MSG_SetShortCodeResponse_OffLine, strResponse, null, MsgType.MSG_ReGenerateRequest_OffLine);
            else
                SendRequest(MsgType.MSG_SetShortCodeResponse, strResponse, null, MsgType.MSG_ReGenerateRequest);
        }

        private void ButtonGetUserCode_Click(object sender, RoutedEventArgs e)
        {
            SendRequest(MsgType.MSG_RegeditRegCode, null, null, MsgType.MSG_ReGenerateRequest);
        }

        private void ButtonRegCodeOK_Click(object sender, RoutedEventArgs e)
        {
            string strRegCode = GetRequiredText(TbRegCode);
            if (strRegCode != null)
                SendRequest(MsgType.MSG_RegeditRegKeyRegCode, "", strRegCode, MsgType.MSG_ReGenerateRequest);
        }

        private void ShowMessage(string strInfo)
        {
            // The box is owned by the parent window, so it is centred on it and blocks until OK is
            // pressed.
            Message message = new Message(strInfo);
            message.Owner = parentWindow;
            message.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            message.ShowDialog();
        }

        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            switch (nId)
            {
                case MsgType.MSG_PassGenRspfileResult:
                    // Only an lParam of 1 counts as success; in that case the frame sends this
                    // page MSG_IZW_WPF_DIE while showing the success page.
                    if (Convert.ToInt32(lParam) == 1)
                    {
                        ActivationSuccess successPage = new ActivationSuccess();
                        successPage.ParentWindow = parentWindow;
                        parentWindow.ShowPage(successPage);
                    }
                    else
                    {
                        // The text is shown first; the withdraw message goes out only after the
                        // user closes the box. If no request was sent yet, it is
                        // MSG_ReGenerateRequest.
                        ShowMessage(wParam.ToString());
                        m_MsgCenter.SendMessage(null, null, m_DropRequest, null, null);
                    }
                    break;

                case MsgType.MSG_PassAuthError:
                    ShowMessage(wParam.ToString());
                    break;

                case MsgType.MSG_PassDongleProID:
                    tb_DongleProductID.Text = wParam.ToString();
                    g_strDongleUserInfo = lParam.ToString();
                    break;

                case MsgType.MSG_PassSaveState:
                    tb_ReqFilePath.Text = wParam.ToString();
                    break;

                case MsgType.MSG_PassShortCodeReqToPage:
                    TbShortCode.Text = wParam.ToString();
                    break;

                case MsgType.MSG_PassReigsterRegCodeToPage:
                    TbUserCode.Text = wParam.ToString();
                    break;

                case MsgType.MSG_PassLicScanInfo:
                    tb_CurEdition.Text = wParam.ToString();
                    tb_CurExpiration.Text = lParam.ToString();
                    break;

                // wParam may be "port@server" or a bare server. "28000@srv" with lParam "27000"
                // fills borrow "srv", port "28000" and servers "28000@srv"; a bare "srv" gives
                // port "27000" and servers "27000@srv", and with an empty lParam the servers get
                // just "srv".
                case MsgType.MSG_PassLANIP:
                    {
                        string strServerIP = wParam.ToString();
                        string strPort = lParam.ToString();
                        int nPosition = strServerIP.IndexOf('@');
                        tb_server_borrow.Text = strServerIP.Substring(nPosition + 1);
                        tb_port.Text = (nPosition == -1) ? strPort : strServerIP.Substring(0, nPosition);
                        tb_server.Text = tb_server_dongle.Text = (strPort != "" && strServerIP.IndexOf('@') == -1) ? strPort + "@" + strServerIP : strServerIP;
                        break;
                    }

                case MsgType.MSG_BackCurDongleInfo:
                    tb_DongleProductID.Text = wParam.ToString();
                    break;

                case MsgType.MSG_BackCurAuthInfo:
                    g_nAuthedType = Convert.ToInt32(wParam);
                    break;

                case MsgType.MSG_BackDongleEdition:
                    g_nFulfillmentType = Convert.ToInt32(wParam);
                    break;

                case MsgType.MSG_IZW_WPF_DIE:
                    // The frame sends this message when it replaces the page or closes, so the
                    // page stops receiving broadcasts.
                    m_MsgCenter.UnSubscribeMsg(this);
                    break;
            }
        }
    }
}
