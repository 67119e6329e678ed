/*
 * Hosts one page at a time in FramePage, starting with the return page for kind 0, the repair page
 * for kind 2 and the activation page for any other kind. The window joins the shared message
 * center and listens for MSG_Return, which rebuilds that first page. Every page swap, and closing
 * the window, sends MSG_IZW_WPF_DIE to the outgoing page so it can leave the message center. After
 * each navigation the back history is emptied, so the frame never returns to a page that has
 * already left.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZwAuthBase;

namespace CalbeVel
{
    /// <summary>
    /// 显示返回(0)、激活(1)、修复(2)页面的对话框
    /// </summary>
    public partial class ActivationNavigationFrame : Window, IZwWpfMsg
    {
        /// <summary>
        /// This is the same instance as ZwWpfHelp.m_MsgCenter, so messages sent here reach the
        /// pages and every other subscriber.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        /// <summary>
        /// The same dictionary is merged into the window and into each page that ShowPage receives,
        /// so both resolve the same styles.
        /// </summary>
        private ResourceDictionary m_Resource = CalbeVel.ZwAuthStyle.GetResource();
        private int m_nPageKind;
        /// <summary>
        /// Tracks the page that must receive MSG_IZW_WPF_DIE before it is replaced or the window
        /// closes; it is null until the first ShowPage.
        /// </summary>
        private Page m_CurPage;

        public ActivationNavigationFrame(int nPageKind)
        {
            m_nPageKind = nPageKind;
            // Merged before InitializeComponent so the styles are in place when the XAML loads.
            this.Resources.MergedDictionaries.Add(m_Resource);

            this.InitializeComponent();

            // Registration and the subscription come before ShowFirstPage, so the window is
            // already known to the message center when its first page starts sending.
            m_MsgCenter.RegistObject(this, 0, 50);
            m_MsgCenter.SubscribeMsg(this, MsgType.MSG_Return);
            ShowFirstPage();
        }

        /// <summary>
        /// 显示本对话框类型的首页
        /// </summary>
        private void ShowFirstPage()
        {
            if (m_nPageKind == 0)
            {
                Title = CalbeVel.Properties.ZwAuthResources.ID_Return_Title;
                Return page = new Return();
                page.ParentWindow = this;
                ShowPage(page);
            }
            else if (m_nPageKind == 2)
            {
                Title = CalbeVel.Properties.ZwAuthResources.ID_Repair_Title;
                Repair page = new Repair();
                page.ParentWindow = this;
                ShowPage(page);
            }
            else
            {
                Title = CalbeVel.Properties.ZwAuthResources.ID_Activate_Title;
                ActivationPage page = new ActivationPage();
                page.ParentWindow = this;
                ShowPage(page);
            }
        }

        /// <summary>
        /// 用新页面替换当前页面，旧页面收到MSG_IZW_WPF_DIE
        /// </summary>
        public void ShowPage(Page page)
        {
            if (m_CurPage != null)
            {
                m_MsgCenter.SendMessage(null, m_CurPage, MsgType.MSG_IZW_WPF_DIE, null, null);
            }
            // An empty page title keeps the window title that ShowFirstPage set.
            if (!string.IsNullOrEmpty(page.WindowTitle))
            {
                Title = page.WindowTitle;
            }
            page.Resources.MergedDictionaries.Add(m_Resource);
            m_CurPage = page;
            FramePage.Navigate(page);
        }

        /// <summary>
        /// 旧页面已退出消息中心，不能再回到它们
        /// </summary>
        private void FramePage_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Runs after every Navigate, so the journal holds only the current page.
            while (FramePage.CanGoBack)
            {
                FramePage.RemoveBackEntry();
            }
        }

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            // A broadcast with no target that passes this window as wParam.
            m_MsgCenter.SendMessage(null, null, MsgType.MSG_ReturnPageRetrunBack, this, null);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (m_CurPage != null)
            {
                m_MsgCenter.SendMessage(null, m_CurPage, MsgType.MSG_IZW_WPF_DIE, null, null);
            }
            m_MsgCenter.UnSubscribeMsg(this);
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
            // Rebuilding goes through ShowPage, so the page being left still gets MSG_IZW_WPF_DIE.
            if (nId == MsgType.MSG_Return)
            {
                ShowFirstPage();
            }
        }
    }
}
