/*
 * Code-behind for a WPF page that runs a license repair in one of three modes: an offline
 * response-file exchange, a borrow request against a license server, or a short-code exchange. The
 * page talks to the rest of the program only through a shared CWpfMessageCenter. It sends requests
 * and user choices out through it, and receives IDs, fulfillment type, server details and results
 * back through OnMessage, which fills fields and updates the UI. The fulfillment type chooses
 * which of the three grids is visible. A successful repair result closes the owning
 * ActivationNavigationFrame.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using ZwAuthBase;


namespace CalbeVel
{
    public partial class Repair : System.Windows.Controls.Page, IZwWpfMsg
    {
        private bool g_bGeneratedFile = false;
        /// <summary>
        /// Becomes true on the first success result and is never cleared in this class, so a later
        /// result is also treated as success.
        /// </summary>
        private bool g_bRepaired = false;
        private bool g_bIsChinese = false;
        /// <summary>
        /// Filled from the MSG_PassFodIDGetInOpr reply and sent with the generate-request and
        /// borrow messages.
        /// </summary>
        private string g_strFulfillmentID = "";
        private string g_strEntitlementID = "";
        private string g_strReqFile = "";
        private string g_strResult = "";
        private string g_strLicServerIP = "";
        private string g_strLicServerPort = "";
        /// <summary>
        /// Chooses the visible grid in ResetDisplay, and decides in the MSG_PassLANIP handler
        /// whether server fields are filled and locked; only the value 4 changes that handler's
        /// behaviour.
        /// </summary>
        private int g_nFulFillType = 0;

        /// <summary>
        /// A single shared message center instance taken from ZwWpfHelp; every message in and out
        /// of this page goes through it.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwAuthBase.ZwWpfHelp.m_MsgCenter;

        /// <summary>
        /// Must be assigned through ParentWindow before the close buttons are used or a successful
        /// result arrives, because both call Close on it directly.
        /// </summary>
        private ActivationNavigationFrame parentWindow;

        public Repair()
        {   
            InitializeComponent();
            // Registration and subscriptions come before the three requests below, so replies to
            // those requests can be routed back to OnMessage.
            m_MsgCenter.RegistObject(this, 0, 50);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassRepairResult);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassSaveState);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassFodIDGetInOpr);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassLANIP);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassRetrunInfo);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassShortCodeReqToPage);
            
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetfullfillmtId, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetFlexState, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetLANServerIP, this, null);

            // An explicitly set resource culture takes precedence; the thread culture is checked
            // only when the resource culture is null. For example, resource culture "en-US" with
            // thread culture "zh-CN" gives false.
            if (CalbeVel.Properties.ZwAuthResources.Culture != null && CalbeVel.Properties.ZwAuthResources.Culture.Name == "zh-CN")
            {
                //zh-CN
                g_bIsChinese = true;

            }
            else if (CalbeVel.Properties.ZwAuthResources.Culture == null && System.Threading.Thread.CurrentThread.CurrentCulture.Name == "zh-CN")
            {
                //zh-CN
                g_bIsChinese = true;
            }
            else
            {
                g_bIsChinese = false;
            }
            if (g_bIsChinese)
            {
                try
                {
                    //zh-CN
                    ZwLicCenter.Inlines.Clear();
                    // Only the displayed link text is replaced; ZwLicCenter_Click opens whatever
                    // ZwLicCenter.Tag holds.
                    ZwLicCenter.Inlines.Add("http://support.cadvendor.example:8888/flexnet/operationsportal");

                }
                catch
                {

                }
            }

            // The ID is only present here if the reply to MSG_GetfullfillmtId has already reached
            // OnMessage. The slicing expects groups of four characters, each followed by one
            // separator, so at least 24 characters. For example, "AAAA-BBBB-CCCC-DDDD-EEEE-FFFF"
            // fills no7 to no11 with AAAA through EEEE.
            if (g_strEntitlementID.Trim().Length > 0)
            {
                no7.Text = g_strEntitlementID.Substring(0, 4);
                no8.Text = g_strEntitlementID.Substring(5, 4);
                no9.Text = g_strEntitlementID.Substring(10, 4);
                no10.Text = g_strEntitlementID.Substring(15, 4);
                no11.Text = g_strEntitlementID.Substring(20, 4);
                // The sixth group is never shown; it is masked with four asterisks, which still
                // passes the length check in ButtonOffGenerate_Click.
                no12.Text = "****";
            }

            //set window title
            try
            {

                ZwCustomRes zwCustomRes = new ZwCustomRes();
                // The resource ID enum value is converted to its number as a string for the
                // lookup. An empty or null result keeps the title from markup, and any exception
                // is swallowed.
                string retStr = zwCustomRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZALDELIX_OEM_AUTHDIALOG_REPAIR_TITLE).ToString());
                if (!string.IsNullOrEmpty(retStr))
                {
                    this.WindowTitle = retStr;
                }
            }
            catch
            {
            }
        }
        public ActivationNavigationFrame ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow = value; }
        }
        #region EventHandler

        /// <summary>
        /// Acts only while the box is already marked as an error, so typing alone never raises an
        /// error here. The error is cleared once the text names an existing file ending in "xml";
        /// an existing file with another ending shows error1 instead.
        /// </summary>
        private void tb_response_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((sender as TextBox).BorderBrush == (this.FindResource("ErrorBoxBorderBrush") as SolidColorBrush)
                && (sender as TextBox).Text.Trim() != ""
                && File.Exists(tb_response.Text))
            {
                tb_response_error2.Visibility = Visibility.Collapsed;

                if (tb_response.Text.ToLower().EndsWith("xml"))
                {
                    ClearErrorBoxEffect(sender);
                    tb_response_error1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    tb_response_error1.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Each of the six boxes must hold exactly four characters. Otherwise all six are marked,
        /// including ones that are valid. Only the stored fulfillment ID is sent; the typed groups
        /// themselves are not.
        /// </summary>
        private void ButtonOffGenerate_Click(object sender, RoutedEventArgs e)
        {
            if (no7.Text.Length == 4 && no8.Text.Length == 4 && no9.Text.Length == 4
                && no10.Text.Length == 4 && no11.Text.Length == 4 && no12.Text.Length == 4)
            {
                //generate request file
                m_MsgCenter.SendMessage(null, null, MsgType.MSG_DLG_GENERATE_REQ_FILE, g_strFulfillmentID, null);

            }
            else
            {
                SetErrorBoxEffect(no7);
                SetErrorBoxEffect(no8);
                SetErrorBoxEffect(no9);
                SetErrorBoxEffect(no10);
                SetErrorBoxEffect(no11);
                SetErrorBoxEffect(no12);

            }

        }
        private void ZwLicCenter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(ZwLicCenter.Tag.ToString());
            }
            catch
            {
            }
        }
        private void ButtonResponse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.CheckFileExists = true;
            fileDlg.FileName = "responseXML.xml";
            fileDlg.Title = "Locate Response XML File";
            fileDlg.Multiselect = false;
            // The filter offers only *.xml, so a picked file normally passes the extension check
            // in ButtonOffOK_Click.
            fileDlg.Filter = "Response XML File(*.xml)|*.xml||";
            bool? userClickedOK = fileDlg.ShowDialog();
            if (userClickedOK == true)
            {
                tb_response.Text = fileDlg.FileName;
            }
        }
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            parentWindow.Close();
        }
        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            parentWindow.Close();
        }
        /// <summary>
        /// Uses an exact type match, so only a control whose runtime type is exactly TextBox or
        /// ComboBox gets the error border; any other UIElement gets only the shadow.
        /// </summary>
        private void SetErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = this.FindResource("ErrorBoxShadowEffect") as System.Windows.Media.Effects.DropShadowEffect;

            if (sender.GetType() == typeof(TextBox))
            {
                (sender as TextBox).BorderBrush = this.FindResource("ErrorBoxBorderBrush") as SolidColorBrush;
            }
            else if (sender.GetType() == typeof(ComboBox))
            {
                (sender as ComboBox).BorderBrush = this.FindResource("ErrorBoxBorderBrush") as SolidColorBrush;
            }
        }
        /// <summary>
        /// Reverses SetErrorBoxEffect by removing the shadow and restoring the "TextBoxBorder"
        /// brush, with the same exact type match.
        /// </summary>
        private void ClearErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = null;

            if (sender.GetType() == typeof(TextBox))
            {
                (sender as TextBox).BorderBrush = this.FindResource("TextBoxBorder") as SolidColorBrush;
            }
            else if (sender.GetType() == typeof(ComboBox))
            {
                (sender as ComboBox).BorderBrush = this.FindResource("TextBoxBorder") as SolidColorBrush;
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure: empty text, then a file that does
        /// not exist, then a path that does not end in "xml" after lower-casing. Only one of the
        /// two error labels is left visible.
        /// </summary>
        private void ButtonOffOK_Click(object sender, RoutedEventArgs e)
        {
            bool passedValidation = true;

            if (tb_response.Text.Trim() == "")
            {
                SetErrorBoxEffect(tb_response);
                passedValidation = false;
                tb_response.Focus();
            }
            else if (!File.Exists(tb_response.Text))
            {
                SetErrorBoxEffect(tb_response);
                tb_response_error1.Visibility = Visibility.Collapsed;
                tb_response_error2.Visibility = Visibility.Visible;
                passedValidation = false;
                tb_response.Focus();
                tb_response.SelectAll();
            }
            else if (!tb_response.Text.ToLower().EndsWith("xml"))
            {
                SetErrorBoxEffect(tb_response);
                tb_response_error2.Visibility = Visibility.Collapsed;
                tb_response_error1.Visibility = Visibility.Visible;
                passedValidation = false;
                tb_response.Focus();
                tb_response.SelectAll();
            }




            if (passedValidation)
            {
                // The trimmed path is what gets sent, while File.Exists above checked the
                // untrimmed text.
                string sResponsePath = tb_response.Text.Trim();

                m_MsgCenter.SendMessage(null, null, MsgType.MSG_DLG_REPAIR_USER_SELECTED_RESPONSE_FILE, sResponsePath, null);

            }
        }

        private void ButtonBorrowOK_Click(object sender, RoutedEventArgs e)
        {
            bool passedValidation = true;

            // The two checks are independent, so both empty boxes get marked; when both are empty,
            // focus ends on the port box because it is checked last.
            if (TextBox_server.Text.Trim() == "")
            {
                SetErrorBoxEffect(TextBox_server);
                passedValidation = false;
                TextBox_server.Focus();
            }
            if (TextBox_ServerPort.Text.Trim() == "")
            {
                SetErrorBoxEffect(TextBox_ServerPort);
                passedValidation = false;
                TextBox_ServerPort.Focus();
            }


            if (passedValidation)
            {
                // Port and host are joined as port@host; for example, port "1234" and server "srv"
                // give "1234@srv".
                string sLicServer = TextBox_ServerPort.Text.Trim() + "@" + TextBox_server.Text.Trim();
                m_MsgCenter.SendMessage(null, null, MsgType.MSG_DLG_REPAIR_BORROW_REQUEST_SERVER, g_strFulfillmentID, sLicServer);                               

            }
        }

        private void ButtonShortCodeOK_Click(object sender, RoutedEventArgs e)
        {
            bool passedValidation = true;
            if (TextBox_InputRspCode.Text.Trim() == "")
            {
                SetErrorBoxEffect(TextBox_InputRspCode);
                passedValidation = false;
                TextBox_InputRspCode.Focus();
            }
            if (passedValidation)
            {
                m_MsgCenter.SendMessage(null, null, MsgType.MSG_DLG_REPAIR_SHORTCODE_RESPONSE, TextBox_InputRspCode.Text.Trim(), null);
            }
        }
        /// <summary>
        /// The short-code text box only has to be non-empty. What is sent is the same
        /// generate-request message as in offline mode, carrying the fulfillment ID rather than the
        /// text.
        /// </summary>
        private void Button_RepairShortCodeGenClick(object sender, RoutedEventArgs e)
        {
            if (TextBox_GenRepairCode.Text.Trim() == "")
            {
                SetErrorBoxEffect(TextBox_GenRepairCode);
                
            }
            else
            {
                //generate request file
                m_MsgCenter.SendMessage(null, null, MsgType.MSG_DLG_GENERATE_REQ_FILE, g_strFulfillmentID, null);

            }
        }

        #endregion

        /// <summary>
        /// Exactly one of the three grids is left visible: 6 or any unlisted value shows the
        /// offline grid, 4 shows the borrow grid, and 2 shows the short-code grid.
        /// </summary>
        private void ResetDisplay(int fulFillType)
        {
            switch (fulFillType)
            {
                case 6:
                    GridOff.Visibility = Visibility.Visible;
                    GridBorrow.Visibility = Visibility.Collapsed;
                    GridShortCode.Visibility = Visibility.Collapsed;
                    break;
                case 4:
                    GridOff.Visibility = Visibility.Collapsed;
                    GridBorrow.Visibility = Visibility.Visible;
                    GridShortCode.Visibility = Visibility.Collapsed;
                    break;
                case 2:
                    GridOff.Visibility = Visibility.Collapsed;
                    GridBorrow.Visibility = Visibility.Collapsed;
                    GridShortCode.Visibility = Visibility.Visible;
                    break;
                default:
                    GridOff.Visibility = Visibility.Visible;
                    GridBorrow.Visibility = Visibility.Collapsed;
                    GridShortCode.Visibility = Visibility.Collapsed;
                    break;

            }          

        }

        #region IZwWpfMsg

        /// <summary>
        /// SendMessage and PostMessage only forward to the shared center, so this page can act as
        /// an IZwWpfMsg sender.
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
        /// Handles only the message types listed in the switch; any other type is ignored. Handlers
        /// call ToString on wParam and lParam without a null check.
        /// </summary>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {

            switch (nId)
            {

                case MsgType.MSG_PassRepairResult:
                    {
                        g_strResult = wParam.ToString();

                        // The flag is parsed from its string form, so any value other than 1
                        // leaves g_bRepaired unchanged rather than clearing it.
                        int iflag = int.Parse(lParam.ToString());
                        if (iflag == 1)
                        {
                            g_bRepaired = true;
                        }
                        if (g_bRepaired)
                        {
                            Message message = new Message(g_strResult);                            
                            message.Owner = parentWindow;
                            message.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            // The dialog is modal, so the frame is closed only after the user
                            // dismisses the result. The button-state message with value 2 is sent
                            // after the close.
                            message.ShowDialog();
                            parentWindow.Close();

                            m_MsgCenter.SendMessage(null, null, MsgType.MSG_SetButtonCommonState, 2, null);
                        }
                        else
                        {
                            Message message = new Message(g_strResult);                            
                            message.Owner = parentWindow;
                            message.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            // On failure the result is shown but the page stays open, so the user
                            // can try again.
                            message.ShowDialog();

                        }

                        break;
                    }

                case MsgType.MSG_PassSaveState:
                    {

                        string sFile = wParam.ToString();
                        int iflag = int.Parse(lParam.ToString());
                        if (iflag == 1)
                        {
                            g_bGeneratedFile = true;
                        }
                        // The path is stored whatever the flag says; only g_bGeneratedFile depends
                        // on the flag being 1.
                        g_strReqFile = sFile;

                        break;
                    }


                case MsgType.MSG_PassFodIDGetInOpr:
                    g_strFulfillmentID = wParam.ToString();
                    g_strEntitlementID = lParam.ToString();
                    break;

                //get server info
                case MsgType.MSG_PassLANIP:
                    {
                        g_strLicServerIP = wParam.ToString();
                        g_strLicServerPort = lParam.ToString();

                        // The server fields are filled and made read-only only if the fulfillment
                        // type was already 4 when this message arrived. If MSG_PassRetrunInfo
                        // comes later, the stored IP and port are not applied by the code in this
                        // class.
                        if (g_nFulFillType == 4)
                        {
                            if (g_strLicServerIP != null
                                && g_strLicServerIP != "")
                            {
                                TextBox_server.Text = g_strLicServerIP;
                                TextBox_server.IsReadOnly = true;
                            }
                            if (g_strLicServerPort != null
                                && g_strLicServerPort != "")
                            {
                                TextBox_ServerPort.Text = g_strLicServerPort;
                                TextBox_ServerPort.IsReadOnly = true;
                            }
                        }

                        break;
                    }

                //die
                case MsgType.MSG_IZW_WPF_DIE:
                    // Drops all of this page's subscriptions, so no later message is delivered to
                    // it.
                    m_MsgCenter.UnSubscribeMsg(this);
                    break;
                case MsgType.MSG_PassRetrunInfo:
                    {
                        // ResetDisplay must run here, because the grid choice depends on this
                        // value.
                        g_nFulFillType = Convert.ToInt32(wParam);
                        ResetDisplay(g_nFulFillType);
                        break;
                    }
                case MsgType.MSG_PassShortCodeReqToPage:
                    // Shows the received request code in the box that
                    // Button_RepairShortCodeGenClick checks for emptiness.
                    TextBox_GenRepairCode.Text = wParam.ToString();
                    break;
            }

        }

        #endregion

    }
}
