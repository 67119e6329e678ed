/*
 * Lets the user return a license by one of four routes: online, offline with a response XML file,
 * through a license server for a borrowed license, or by short code. The constructor registers the
 * page with the shared message center and subscribes to the reply messages. It then sends requests
 * whose replies, handled in OnMessage, fill the fulfillment, entitlement and server fields it
 * reads next. Clicking a route's button runs ToggleReturnMethod, which opens that route's panel
 * and closes the others. Each OK handler sends its return message, and OnMessage shows the result
 * and closes the parent window once a result reports success.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using ZwAuthBase;

namespace CalbeVel
{
    public partial class Return : System.Windows.Controls.Page, IZwWpfMsg
    {
        /// <summary>
        /// Height of an open method panel. ToggleReturnMethod compares Height exactly against 0 and
        /// this value, so a click on a panel that is partway through its animation does nothing.
        /// </summary>
        private const double ExpandedHeight = 210d;

        /// <summary>
        /// Set by ToggleReturnMethod: 1 online, 2 offline, 4 borrow, 5 short code, 0 when the open
        /// panel was just closed.
        /// </summary>
        private int SoftReturnMethod;
        /// <summary>
        /// Becomes true when a return result reports 1, and nothing in this page sets it back to
        /// false.
        /// </summary>
        private bool g_bReturned;
        private bool g_bGeneratedFile;
        private bool g_bIsChinese;
        private ActivationNavigationFrame parentWindow;

        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        private string g_strFulfillmentID = "";
        private string g_strResult = "";
        private string g_strReqFile = "";
        private string g_strEntitlementID = "";
        private string g_strLicServerIP = "";
        private string g_strLicServerPort = "";
        /// <summary>
        /// Starts at 6, which enables the online and offline buttons in the constructor unless
        /// OnMessage replaces it first.
        /// </summary>
        private int g_nFulfillmentTypeAuthed = 6;
        private int g_nFlag = 1;

        public Return()
        {
            InitializeComponent();

            // Registration comes before the subscriptions and requests so that the page can
            // receive the replies.
            m_MsgCenter.RegistObject(this, 0, 50);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassReturnResult);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassSaveState);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassFodIDGetInOpr);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassLANIP);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_PassShortCodeReqToPage);
            // The page itself goes as the parameter of each request; the replies that come back
            // through OnMessage set the fields read below.
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetfullfillmtId, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetLANServerIP, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetFlexState, this, null);

            // The same entitlement ID fills three groups of six boxes. ButtonOnOK_Click checks
            // no1–no6 and ButtonGenerate_Click checks no7–no12.
            if (g_strEntitlementID.Trim().Length != 0)
            {
                FillEntitlement(new TextBox[] { no1, no2, no3, no4, no5, no6 }, g_strEntitlementID);
                FillEntitlement(new TextBox[] { no7, no8, no9, no10, no11, no12 }, g_strEntitlementID);
                FillEntitlement(new TextBox[] { no13, no14, no15, no16, no17, no18 }, g_strEntitlementID);
            }

            tb_server_borrow.Text = g_strLicServerIP;
            tb_port.Text = g_strLicServerPort;
            // The server and port boxes are made editable only when no LAN server address or port
            // was supplied.
            if (string.IsNullOrEmpty(tb_server_borrow.Text) && string.IsNullOrEmpty(tb_port.Text))
            {
                tb_server_borrow.IsReadOnly = false;
                tb_port.IsReadOnly = false;
            }

            // Type 6 enables online and offline, 4 enables borrow, and 2 shows and enables short
            // code. Any other value leaves the buttons as the markup sets them.
            if (g_nFulfillmentTypeAuthed == 6)
            {
                ButtonBorrow.IsEnabled = false;
                ButtonShortCode.IsEnabled = false;
                ButtonOff.IsEnabled = true;
                ButtonOn.IsEnabled = true;
            }
            else if (g_nFulfillmentTypeAuthed == 4)
            {
                ButtonBorrow.IsEnabled = true;
                ButtonOff.IsEnabled = false;
                ButtonOn.IsEnabled = false;
                ButtonShortCode.IsEnabled = false;
            }
            else if (g_nFulfillmentTypeAuthed == 2)
            {
                ButtonShortCode.Visibility = Visibility.Visible;
                ButtonShortCode.IsEnabled = true;
                ButtonOff.IsEnabled = false;
                ButtonOn.IsEnabled = false;
                ButtonBorrow.IsEnabled = false;
            }

            // A culture set on the resources takes precedence over the thread's culture.
            if (CalbeVel.Properties.ZwAuthResources.Culture != null)
                g_bIsChinese = CalbeVel.Properties.ZwAuthResources.Culture.Name == "zh-CN";
            else
                g_bIsChinese = Thread.CurrentThread.CurrentCulture.Name == "zh-CN";

            if (g_bIsChinese)
            {
                try
                {
                    // Only the displayed link text changes; ZwLicCenter_Click opens whatever the
                    // link's Tag holds.
                    ZwLicCenter.Inlines.Clear();
                    ZwLicCenter.Inlines.Add("http://support.example:8888/flexnet/operationsportal");
                }
                catch
                {
                }
            }

            // An OEM title replaces the window title when one is found; any failure keeps the
            // default title.
            try
            {
                ZwCustomRes customRes = new ZwCustomRes();
                string oemTitle = customRes.GetOEMString(((int)ZwCustomRes.ZwOemRes.IDS_ZALDELIX_OEM_AUTHDIALOG_RETURN_TITLE).ToString());
                if (!string.IsNullOrEmpty(oemTitle))
                    WindowTitle = oemTitle;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Must be set before a return result arrives, because OnMessage uses it as the owner of
        /// the result dialog and closes it on success.
        /// </summary>
        public ActivationNavigationFrame ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow = value; }
        }

        /// <summary>
        /// Reads the ID as blocks of four characters with one separator between them, so it needs
        /// at least 24 characters or Substring throws. For i = 4 it takes Substring(20, 4),
        /// characters 20–23. The sixth box is masked rather than filled.
        /// </summary>
        private static void FillEntitlement(TextBox[] boxes, string entitlementId)
        {
            for (int i = 0; i < 5; i++)
                boxes[i].Text = entitlementId.Substring(i * 5, 4);
            boxes[5].Text = "****";
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Fades the page in over three seconds with eased start and end.
            DoubleAnimation fadeIn = new DoubleAnimation();
            fadeIn.Duration = new Duration(TimeSpan.Parse("0:0:3"));
            fadeIn.AccelerationRatio = 0.33;
            fadeIn.DecelerationRatio = 0.33;
            fadeIn.From = 0d;
            fadeIn.To = 100d;
            LayoutRoot.BeginAnimation(UIElement.OpacityProperty, fadeIn);
        }

        /// <summary>
        /// Adds the error shadow to any element. The border changes only when the runtime type is
        /// exactly TextBox or ComboBox, so a subclass gets the shadow only.
        /// </summary>
        private void SetErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = FindResource("ErrorBoxShadowEffect") as DropShadowEffect;
            if (sender.GetType() == typeof(TextBox))
                (sender as TextBox).BorderBrush = FindResource("ErrorBoxBorderBrush") as SolidColorBrush;
            else if (sender.GetType() == typeof(ComboBox))
                (sender as ComboBox).BorderBrush = FindResource("ErrorBoxBorderBrush") as SolidColorBrush;
        }

        /// <summary>
        /// Undoes SetErrorBoxEffect by removing the shadow and restoring the TextBoxBorder brush.
        /// </summary>
        private void ClearErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = null;
            if (sender.GetType() == typeof(TextBox))
                (sender as TextBox).BorderBrush = FindResource("TextBoxBorder") as SolidColorBrush;
            else if (sender.GetType() == typeof(ComboBox))
                (sender as ComboBox).BorderBrush = FindResource("TextBoxBorder") as SolidColorBrush;
        }

        /// <summary>
        /// Gives no From value, so each animation starts from the element's current animated
        /// height.
        /// </summary>
        private static DoubleAnimation CreateHeightAnimation(double to)
        {
            DoubleAnimation animation = new DoubleAnimation();
            animation.Duration = new Duration(TimeSpan.Parse("0:0:0.5"));
            animation.AccelerationRatio = 0.33;
            animation.DecelerationRatio = 0.33;
            animation.To = to;
            return animation;
        }

        // Expands the panel of the chosen return method and folds the others, or folds it when already open.
        private void ToggleReturnMethod(Grid grid, RadioButton button, int method)
        {
            // Height reports the animated value. A panel caught mid-animation at, say, 105 matches
            // neither branch, so the click is ignored.
            if (grid.Height == 0d)
            {
                foreach (Grid other in new Grid[] { GridOn, GridOff, GridBorrow, GridShortCode })
                {
                    // Only fully open panels are closed; one that is still moving keeps its
                    // animation.
                    if (other != grid && other.Height == ExpandedHeight)
                        other.BeginAnimation(FrameworkElement.HeightProperty, CreateHeightAnimation(0d));
                }
                SoftReturnMethod = method;
                grid.BeginAnimation(FrameworkElement.HeightProperty, CreateHeightAnimation(ExpandedHeight));
            }
            else if (grid.Height == ExpandedHeight)
            {
                SoftReturnMethod = 0;
                // Closing an open panel also unchecks its button, so a second click reads as a
                // deselect.
                button.IsChecked = false;
                grid.BeginAnimation(FrameworkElement.HeightProperty, CreateHeightAnimation(0d));
            }
        }

        private void ButtonOn_Click(object sender, RoutedEventArgs e)
        {
            ToggleReturnMethod(GridOn, ButtonOn, 1);
        }

        private void ButtonOff_Click(object sender, RoutedEventArgs e)
        {
            ToggleReturnMethod(GridOff, ButtonOff, 2);
        }

        private void ButtonBorrow_Click(object sender, RoutedEventArgs e)
        {
            ToggleReturnMethod(GridBorrow, ButtonBorrow, 4);
        }

        private void ButtonShortCode_Click(object sender, RoutedEventArgs e)
        {
            ToggleReturnMethod(GridShortCode, ButtonShortCode, 5);
        }

        private void ButtonGenerate_Click(object sender, RoutedEventArgs e)
        {
            // The offline request is sent only when all six offline entitlement boxes hold four
            // characters each; otherwise the click does nothing.
            if (no7.Text.Length == 4 && no8.Text.Length == 4 && no9.Text.Length == 4 && no10.Text.Length == 4 && no11.Text.Length == 4 && no12.Text.Length == 4)
            {
                m_MsgCenter.SendMessage(null, null, MsgType.GenerateReturnRequest, g_strFulfillmentID, null);
            }
        }

        private void ButtonResponse_Click(object sender, RoutedEventArgs e)
        {
            // The chosen path goes into tb_response, which runs tb_response_TextChanged and can
            // clear an earlier error.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.FileName = "responseXML.xml";
            dialog.Title = "Locate Response XML File";
            dialog.Multiselect = false;
            dialog.Filter = "Response XML File(*.xml)|*.xml||";
            if (dialog.ShowDialog() == true)
                tb_response.Text = dialog.FileName;
        }

        private void ZwLicCenter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(ZwLicCenter.Tag.ToString());
            }
            catch
            {
            }
        }

        private void ButtonOnOK_Click(object sender, RoutedEventArgs e)
        {
            if (no1.Text.Length == 4 && no2.Text.Length == 4 && no3.Text.Length == 4 && no4.Text.Length == 4 && no5.Text.Length == 4 && no6.Text.Length == 4)
            {
                // DoEvents lets the progress text render before the online return message is sent.
                // OnMessage hides it again when the result arrives.
                TbProgress.Visibility = Visibility.Visible;
                System.Windows.Forms.Application.DoEvents();
                m_MsgCenter.SendMessage(null, null, MsgType.ReturnOnline, g_strFulfillmentID, null);
            }
        }

        private void ButtonOffOK_Click(object sender, RoutedEventArgs e)
        {
            // Checks in order: empty, then file not found, then extension. An empty box gets the
            // error border but no change to the error texts. An existing "r.txt" fails only the
            // last check and shows tb_response_error1.
            bool isValid = true;
            if (tb_response.Text.Trim() == "")
            {
                SetErrorBoxEffect(tb_response);
                isValid = false;
                tb_response.Focus();
            }
            else if (!File.Exists(tb_response.Text))
            {
                SetErrorBoxEffect(tb_response);
                tb_response_error1.Visibility = Visibility.Collapsed;
                tb_response_error2.Visibility = Visibility.Visible;
                isValid = false;
                tb_response.Focus();
                tb_response.SelectAll();
            }
            else if (!tb_response.Text.ToLower().EndsWith("xml"))
            {
                SetErrorBoxEffect(tb_response);
                tb_response_error2.Visibility = Visibility.Collapsed;
                tb_response_error1.Visibility = Visibility.Visible;
                isValid = false;
                tb_response.Focus();
                tb_response.SelectAll();
            }

            if (isValid)
            {
                string responseFile = tb_response.Text.Trim();
                m_MsgCenter.SendMessage(null, null, MsgType.ReturnOffline, responseFile, null);
            }
        }

        private void ButtonBorrowOK_Click(object sender, RoutedEventArgs e)
        {
            // A server is required. The port falls back to ActivationPage.DefaultLicServerPort
            // when empty. Server "srv1" with port 1234 is sent as "1234@srv1".
            if (string.IsNullOrEmpty(tb_server_borrow.Text.Trim()))
            {
                SetErrorBoxEffect(tb_server_borrow);
                tb_server_borrow.Focus();
                return;
            }
            // The entered values are written back to the fields, so they replace those supplied by
            // MSG_PassLANIP.
            g_strLicServerIP = tb_server_borrow.Text.Trim();
            g_strLicServerPort = string.IsNullOrEmpty(tb_port.Text.Trim()) ? ActivationPage.DefaultLicServerPort : tb_port.Text.Trim();
            string licServer = g_strLicServerPort + "@" + g_strLicServerIP;
            m_MsgCenter.SendMessage(null, null, MsgType.ReturnBorrow, g_strFulfillmentID, licServer);
        }

        private void tb_response_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // The error is cleared only when the box still shows the error border (the same
            // resource brush), the text is not blank and the file exists. A wrong extension then
            // shows error1 in place of error2.
            if (textBox.BorderBrush == FindResource("ErrorBoxBorderBrush") as SolidColorBrush
                && textBox.Text.Trim() != ""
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

        private void ButtonShortCodeGenerate_Click(object sender, RoutedEventArgs e)
        {
            // The reply, MSG_PassShortCodeReqToPage, puts the code into TbShortCode through
            // OnMessage.
            m_MsgCenter.SendMessage(null, null, MsgType.GenerateShortCode, "", "");
        }

        private void ButtonShortCodeOK_Click(object sender, RoutedEventArgs e)
        {
            // Sent without validation, so an empty code still reaches the handler.
            string returnCode = TbShortReturnCode.Text.Trim();
            m_MsgCenter.SendMessage(null, null, MsgType.ReturnShortCode, returnCode, "");
        }

        /// <summary>
        /// Both IZwWpfMsg members pass straight through to the shared message center.
        /// </summary>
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
                case MsgType.MSG_PassReturnResult:
                    TbProgress.Visibility = Visibility.Collapsed;
                    // lParam must parse as an integer or int.Parse throws; only 1 counts as
                    // success.
                    g_strResult = wParam.ToString();
                    if (int.Parse(lParam.ToString()) == 1)
                        g_bReturned = true;

                    // The result dialog is modal, so closing the parent and resetting the buttons
                    // wait until the user dismisses it.
                    Message resultBox = new Message(g_strResult);
                    resultBox.Owner = parentWindow;
                    resultBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    resultBox.ShowDialog();

                    if (g_bReturned)
                    {
                        parentWindow.Close();
                        // After a successful return, other listeners are told to set the common
                        // button state to 1.
                        m_MsgCenter.SendMessage(null, null, MsgType.MSG_SetButtonCommonState, 1, null);
                    }
                    break;

                case MsgType.MSG_PassSaveState:
                    // A 1 marks that a request file was generated; the path is stored either way.
                    if (int.Parse(lParam.ToString()) == 1)
                        g_bGeneratedFile = true;
                    g_strReqFile = wParam.ToString();
                    break;

                case MsgType.MSG_PassFodIDGetInOpr:
                    g_strFulfillmentID = wParam.ToString();
                    g_strEntitlementID = lParam.ToString();
                    break;

                case MsgType.MSG_PassLANIP:
                    g_strLicServerIP = wParam.ToString();
                    g_strLicServerPort = lParam.ToString();
                    break;

                case MsgType.MSG_PassRetrunInfo:
                    // Both values are cast directly, so they must arrive as boxed ints.
                    g_nFulfillmentTypeAuthed = (int)wParam;
                    g_nFlag = (int)lParam;
                    break;

                case MsgType.MSG_IZW_WPF_DIE:
                    // On shutdown the page removes all its subscriptions.
                    m_MsgCenter.UnSubscribeMsg(this);
                    break;

                case MsgType.MSG_PassShortCodeReqToPage:
                    TbShortCode.Text = wParam.ToString();
                    break;
            }
        }
    }
}
