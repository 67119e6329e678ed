/*
 * Modal notice window: it merges the shared styles before loading its XAML, takes its title from
 * resources, shows the given text, and closes on OK.
 */
using System.Windows;

namespace CalbeVel
{
    /// <summary>
    /// 显示一条提示信息的对话框
    /// </summary>
    public partial class Message : Window
    {
        public Message(string strMessage)
        {
            this.Resources.MergedDictionaries.Add(CalbeVel.ZwAuthStyle.GetResource());

            this.InitializeComponent();

            Title = CalbeVel.Properties.ZwAuthResources.ID_Message_Title;
            tb_message.Text = strMessage;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
