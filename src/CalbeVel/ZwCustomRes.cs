/*
 * Looks up OEM text and images by key in an ini file, returning null whenever the ini, the key or
 * the image file is missing. The constructor loads the ini next to the running executable.
 * AddResourceFile can later swap in another ini. GetResource reads whichever ini was loaded last
 * and resolves image names against that ini's folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;
using ZwAuthHelpTools;

namespace CalbeVel
{
    /// <summary>
    /// OEM资源：应用程序目录下的ZALDELIX.ini，[OEMString]按ZwOemRes编号存文字，[OEMIcon]按图标名存ini旁的图片文件名
    /// </summary>
    public class ZwCustomRes : IResource
    {
        public enum ZwOemRes
        {
            IDS_ZALDELIX_OEM_AUTHDIALOG_LICSTATE_TITLE = 1,
            IDS_ZALDELIX_OEM_AUTHDIALOG_LICSTATE_TIP,
            IDS_ZALDELIX_OEM_AUTHDIALOG_RETURN_TITLE,
            IDS_ZALDELIX_OEM_AUTHDIALOG_REPAIR_TITLE,
            IDS_ZALDELIX_OEM_AUTHDIALOG_SUCCESS_THANKS,
            IDS_ZALDELIX_OEM_AUTHDIALOG_SUCCESS_NOTICE
        }

        /// <summary>
        /// Stays null until an existing ini has been loaded, and GetResource returns null for every
        /// request while it is null.
        /// </summary>
        private Ini m_IniFile;
        private string m_strResDir = "";

        public ZwCustomRes()
        {
            string sModuleName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            AddResourceFile(Path.Combine(Path.GetDirectoryName(sModuleName), "ZALDELIX.ini"));
        }

        public bool AddResourceFile(string sFileRes)
        {
            // A missing file returns false and leaves any previously loaded ini and directory
            // untouched.
            if (!File.Exists(sFileRes))
            {
                return false;
            }
            // Replaces the earlier ini rather than merging with it, so only the latest file's keys
            // are visible.
            m_IniFile = new Ini(sFileRes);
            m_strResDir = Path.GetDirectoryName(sFileRes);
            return true;
        }

        public object GetResource(string sRes, EnumResourceType type, Size sSize)
        {
            if (m_IniFile == null)
            {
                return null;
            }
            if (type == EnumResourceType.RT_String)
            {
                string str = m_IniFile.ReadValue("OEMString", sRes);
                return String.IsNullOrEmpty(str) ? null : str;
            }

            // Every type other than RT_String is handled as an image.
            string strImage = m_IniFile.ReadValue("OEMIcon", sRes);
            if (String.IsNullOrEmpty(strImage) || !File.Exists(Path.Combine(m_strResDir, strImage)))
            {
                return null;
            }
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.UriSource = new Uri(Path.Combine(m_strResDir, strImage));
            // With Size.Empty both values are 0, which WPF treats as unset, so the image decodes
            // at its own size.
            image.DecodePixelWidth = sSize.Width;
            image.DecodePixelHeight = sSize.Height;
            // OnLoad reads the whole file during EndInit, so the image file is not held open
            // afterwards.
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            return image;
        }

        public string GetOEMString(string sRes)
        {
            // Size is ignored for strings, so Size.Empty is passed.
            return GetResource(sRes, EnumResourceType.RT_String, Size.Empty) as string;
        }

        public object GetOEMIcon(string sRes, Size sSize)
        {
            return GetResource(sRes, EnumResourceType.RT_Icon, sSize);
        }
    }
}
