using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using ZwAuthBase;
using ZwManagedWrapper;

namespace CalbeVel
{
    public partial class ActivationSuccess : Page, IZwWpfMsg
    {
        private ActivationNavigationFrame parentWindow;

        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        public ActivationSuccess()
        {
            InitializeComponent();
            // The page registers itself before sending the requests below, since it passes itself
            // as wParam in each request and handles the replies in OnMessage.
            m_MsgCenter.RegistObject(this, 0, 50);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_SetExitCode, 1, null);

            // Several resource strings fill more than one label: the product string fills three
            // labels, and the person and licence-info strings fill two each, one per layout grid.
            tb_ActivateIDText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_id;
            tb_productText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_product;
            tb_timeText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_time;
            tb_StateText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_State;
            tb_personText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_person;
            tb_LicenseCodeDongleText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_licinfo;
            tb_productVersionDongleText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_product;
            tb_productIDDongleText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_ProductID;
            tb_LicenseToDongleText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_person;
            tb_UserCodeRegisterText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_licinfo;
            tb_productVersionRegisterText.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_product;
            // These two texts are defaults that the OEM strings loaded below may replace.
            ID_Activate_run_thanks.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_thanks;
            tb_noticecontent.Text = CalbeVel.Properties.ZwAuthResources.ID_ActSuc_tb_noticecontent;

            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetfullfillmtId, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetLicScanResult, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetCurAuthInfo, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetCurDongleInfo, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_GetEditionProdID, this, null);

            // The OEM lookup only overrides text. A null or empty result keeps the resource text,
            // and any exception is swallowed so the page still opens with the defaults.
            try
            {
                ZwCustomRes customRes = new ZwCustomRes();
                {
                    // The lookup key is the enum member's numeric value written as a decimal
                    // string.
                    string thanks = customRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZALDELIX_OEM_AUTHDIALOG_SUCCESS_THANKS).ToString());
                    if (!string.IsNullOrEmpty(thanks))
                    {
                        ID_Activate_run_thanks.Text = thanks;
                    }
                }

                {
                    string notice = customRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZALDELIX_OEM_AUTHDIALOG_SUCCESS_NOTICE).ToString());
                    if (!string.IsNullOrEmpty(notice))
                    {
                        tb_noticecontent.Text = notice;
                    }
                }
            }
            catch { }


        }


        // 执行页面加载成功后加载该方法
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The layout fades in from transparent to opaque over three seconds. The first and
            // last 0.33 of the time (about one second each) accelerate and decelerate.
            DoubleAnimation OpacityAnimation = new DoubleAnimation();
            OpacityAnimation.Duration = new Duration(TimeSpan.Parse("0:0:3"));
            OpacityAnimation.AccelerationRatio = 0.33;
            OpacityAnimation.DecelerationRatio = 0.33;
            OpacityAnimation.From = 0;
            OpacityAnimation.To = 1;
            LayoutRoot.BeginAnimation(UIElement.OpacityProperty, OpacityAnimation);
        }


        /// <summary>
        /// 父窗口
        /// </summary>
        public ActivationNavigationFrame ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow = value; }
        }

        /// <summary>
        /// ParentWindow must be assigned before this button is clicked, because closing the parent
        /// frame is the only action taken here.
        /// </summary>
        private void ButtonFinish_Click(object sender, RoutedEventArgs e)
        {
            parentWindow.Close();
        }

        /// <summary>
        /// Both interface methods pass their arguments unchanged to the shared message center.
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
        /// Only the message ids listed here are handled; any other id is ignored.
        /// </summary>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            switch (nId)
            {
                case MsgType.MSG_PassFodIDGetInOpr:
                    {
                        // A 29-character ID keeps its first 25 characters and gets "****"
                        // appended, so it stays 29 long with the last four hidden. For example,
                        // "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY" shows as "ABCDE-FGHIJ-KLMNO-PQRST-****".
                        // IDs of any other length are shown unmasked.
                        string strActivizationID = lParam.ToString();
                        if (strActivizationID.Trim() != "" && strActivizationID.Length == 29)
                        {
                            strActivizationID = strActivizationID.Remove(25) + "****";
                        }
                        tb_ActivateID.Text = strActivizationID;
                        break;
                    }
                case MsgType.MSG_PassLicScanInfo:
                    tb_product.Text = wParam.ToString();
                    tb_time.Text = lParam.ToString();
                    break;
                case MsgType.MSG_BackCurAuthInfo:
                    {
                        // Each grid is visible only when the reported type matches its own type,
                        // so at most one is shown. A type matching none of the three collapses all
                        // of them.
                        int nAuthedType = Convert.ToInt32(wParam);
                        GridCommon.Visibility = (nAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_Normal)) ? Visibility.Visible : Visibility.Collapsed;
                        GridDongle.Visibility = (nAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_DongalAuth)) ? Visibility.Visible : Visibility.Collapsed;
                        GridRegister.Visibility = (nAuthedType == Convert.ToInt32(CLMgr.IA_AuthType.AT_RegeditAuth)) ? Visibility.Visible : Visibility.Collapsed;
                        tb_State.Text = lParam.ToString();
                        break;
                    }
                case MsgType.MSG_BackCurDongleInfo:
                    tb_productIDDongle.Text = wParam.ToString();
                    tb_LicenseCodeDongle.Text = lParam.ToString();
                    break;
                // The same edition value fills the dongle and register layouts, because only one
                // of them is visible at a time.
                case MsgType.MSG_BackEditionProdID:
                    tb_productVersionDongle.Text = wParam.ToString();
                    tb_productVersionRegister.Text = wParam.ToString();
                    break;
                // This message unsubscribes the page from the message center, so it receives no
                // further messages.
                case MsgType.MSG_IZW_WPF_DIE:
                    m_MsgCenter.UnSubscribeMsg(this);
                    break;
            }
        }
    }
}
