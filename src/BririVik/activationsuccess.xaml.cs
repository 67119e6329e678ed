using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using ZwAuthRmt;
using ZwAuth;
using ZwAuthBase;

namespace CalbeVel
{
    public partial class ActivationSuccess : Page, IZwWpfMsg
    {
        private ActivationNavigationFrame parentWindow;

        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        public ActivationSuccess()
        {
            InitializeComponent();
            m_MsgCenter.RegistObject(this, 0, 50);
            m_MsgCenter.SendMessage(null, null, MsgType.ZW_TELL_FINISH, 1, null);

            try
            {
                ZwCustomRes customRes = new ZwCustomRes();
                {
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
            DoubleAnimation OpacityAnimation = new DoubleAnimation();
            OpacityAnimation.Duration = new Duration(TimeSpan.Parse("0:0:3"));
            OpacityAnimation.AccelerationRatio = 0.33;
            OpacityAnimation.DecelerationRatio = 0.33;
            OpacityAnimation.From = 0;
            OpacityAnimation.To = 100;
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

        private void ButtonFinish_Click(object sender, RoutedEventArgs e)
        {
            parentWindow.Close();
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
        }
    }
}
