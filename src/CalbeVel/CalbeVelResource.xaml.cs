/*
 * Supplies the code-behind and helpers for a shared window style dictionary. The constructor sets
 * the resource culture from a locale string returned by the native wrapper. The event handlers
 * find their window through TemplatedParent, so the window can be dragged, minimized, closed or
 * given a new font. Two converters serve bindings, and ZwAuthStyle loads the dictionary by pack
 * URI. AcitvateGroup reads display settings through the Ini wrapper from an ini file beside the
 * executable, and Log appends timestamped lines to one per-user file. Failures during setup, ini
 * reading and logging are caught and dropped, so callers get default values instead of exceptions.
 */
namespace CalbeVel
{
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// CalbeVelResource.xaml 的交互逻辑
    /// </summary>
    public partial class CalbeVelResource : System.Windows.ResourceDictionary
    {
        public ZwManagedWrapper.CMWCppWrapper wrapperObj = new ZwManagedWrapper.CMWCppWrapper();

        /// <summary>
        /// If the wrapper call fails or returns a name that CultureInfo rejects, the catch leaves
        /// the resource culture as it was.
        /// </summary>
        public CalbeVelResource()
        {
            try
            {
                String str = wrapperObj.ReturnLocalIdString();
                CalbeVel.Properties.ZwAuthResources.Culture = new CultureInfo(str);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Japanese culture names ("ja" or "ja-jp", compared in lower case) switch the window font
        /// to Arial. Any exception, such as an unset culture or a sender that is not a Window,
        /// leaves the font unchanged.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Window w = sender as Window;
                if (CalbeVel.Properties.ZwAuthResources.Culture.Name.ToLower() == "ja" || CalbeVel.Properties.ZwAuthResources.Culture.Name.ToLower() == "ja-jp")
                {
                    w.FontFamily = new FontFamily("Arial");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The label sits inside the window's control template, so its TemplatedParent is the
        /// window. DragMove returns only after the mouse button is released, and then the cursor is
        /// reset to Arrow, undoing the SizeAll cursor set by MenuItemMove_Click.
        /// </summary>
        private void TitleBar_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Controls.Label msgText = sender as System.Windows.Controls.Label;
            Window w = msgText.TemplatedParent as Window;
            w.DragMove();
            w.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button buttonclose = sender as System.Windows.Controls.Button;
            Window w = buttonclose.TemplatedParent as Window;

            w.Close();
        }

        private void ButtonMin_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button buttonmin = sender as System.Windows.Controls.Button;
            Window w = buttonmin.TemplatedParent as Window;

            w.WindowState = WindowState.Minimized;

        }

        /// <summary>
        /// Setting DialogResult requires a window opened with ShowDialog. On a window shown any
        /// other way, the assignment throws before Close runs.
        /// </summary>
        private void MenuItemClose_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem item = sender as System.Windows.Controls.MenuItem;
            Window w = item.TemplatedParent as Window;
            w.DialogResult = false;
            w.Close();
        }

        /// <summary>
        /// Only changes the cursor to signal a move. The move itself happens when the title bar is
        /// dragged.
        /// </summary>
        private void MenuItemMove_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem item = sender as System.Windows.Controls.MenuItem;
            Window w = item.TemplatedParent as Window;
            w.Cursor = System.Windows.Input.Cursors.SizeAll;
        }
    }

    /// <summary>
    /// Collapses the element when the bound step equals the step given as the converter parameter.
    /// For example, a value of 2 with a parameter of "2" gives Collapsed, and a value of 3 gives
    /// Visible. A null value or parameter converts to 0.
    /// </summary>
    public class OpacityToVisibilityConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int currentStep = System.Convert.ToInt32(value);
            int thisStep = System.Convert.ToInt32(parameter);

            return (currentStep == thisStep ? Visibility.Collapsed : Visibility.Visible);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class BooleanOppositeConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Rejects any non-boolean target type. A value that is not a bool throws on the cast.
            if (targetType != typeof(bool)) throw new InvalidOperationException("The target must be a boolean");
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ZwAuthStyle
    {
        public ZwAuthStyle() { }
        /// <summary>
        /// Each call builds a new dictionary whose content is loaded from the component XAML when
        /// Source is set.
        /// </summary>
        public static ResourceDictionary GetResource()
        {
            ResourceDictionary rd = new ResourceDictionary();
            Uri myUri = new Uri("pack://application:,,,/BririVik;component/CalbeVelResource.xaml", UriKind.Absolute);
            rd.Source = myUri;
            return rd;
        }
    }

    /// <summary>
    /// Wraps the Win32 private profile functions for a single ini file path fixed at construction.
    /// </summary>
    class Ini
    {
        private string sPath;

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileStringW(string section
            , string key
            , string val
            , string filePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileStringW(string section
            , string key
            , string def
            , StringBuilder retVal
            , int size
            , string filePath);

        public Ini(string path)
        {
            sPath = path;
        }

        public void WriteValue(string section, string key, string value)
        {
            WritePrivateProfileStringW(section, key, value, this.sPath);
        }
        public string ReadValue(string section, string key)
        {
            StringBuilder temp = new StringBuilder(255);
            // A missing section or key yields the empty default. Values longer than 254 characters
            // are cut off, because the buffer holds 255 including the terminator.
            GetPrivateProfileStringW(section, key, "", temp, 255, sPath);
            return temp.ToString();
        }
    }

    /// <summary>
    /// GroupValue and ProductType keep their defaults unless the ini file marks the type as OEM and
    /// gives a nonzero group. Both are then set together.
    /// </summary>
    public class AcitvateGroup
    {
        public int GroupValue = 15;
        public String ProductType = "";
        public AcitvateGroup()
        {
            try
            {
                String sModuleName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                sModuleName = System.IO.Path.GetDirectoryName(sModuleName);
                Ini iniFile = new Ini(sModuleName + "\\ZALDELIX.ini");

                if (iniFile != null)
                {
                    String sType = iniFile.ReadValue("PartnerOEM", "Type");
                    if (!String.IsNullOrEmpty(sType) && String.Compare(sType.ToLower(), "oem") == 0)
                    {
                        int iGroup = 0;
                        // An empty or non-numeric Group value makes ToInt32 throw. The catch then
                        // leaves both defaults in place.
                        iGroup = Convert.ToInt32(iniFile.ReadValue("Display", "Group"));
                        if (iGroup != 0)
                        {
                            GroupValue = iGroup;
                            ProductType = sType;
                        }

                    }
                }
            }
            catch
            { }

        }
    }

    class Log
    {
        /// <summary>
        /// Single shared instance created at type load. The constructors are private, so
        /// getDfltLogInstance is the only way to get a Log.
        /// </summary>
        private static Log log = new Log();

        public String GetSystemAppDataPath()
        {
            string ret = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            return ret;
        }

        public String logPath = "";

        private Log()
        {
            if (String.IsNullOrEmpty(logPath))
            {
                logPath = GetSystemAppDataPath() + "\\EVNOTEC\\EvnoTecActivaion.log";
            }
        }

        private Log(string LogPath)
        {
            this.logPath = LogPath;
        }

        /// <summary>
        /// Creates the folder if needed, opens or creates the file, and seeks to the end so that
        /// each call appends one line prefixed with the local time. IO errors are ignored.
        /// </summary>
        public void WriteLog(string Text)
        {
            try
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(logPath));
                System.IO.FileStream fs = new System.IO.FileStream(logPath, System.IO.FileMode.OpenOrCreate,
                System.IO.FileAccess.ReadWrite);
                System.IO.StreamWriter m_streamWriter = new System.IO.StreamWriter(fs);
                m_streamWriter.Flush();

                m_streamWriter.BaseStream.Seek(0, System.IO.SeekOrigin.End);
                m_streamWriter.WriteLine("[" + System.DateTime.Now.ToLongTimeString() + "]" + Text);
                m_streamWriter.Flush();
                m_streamWriter.Close();
            }
            catch
            { }
        }

        public static Log getDfltLogInstance()
        {
            return log;
        }
    }
}
