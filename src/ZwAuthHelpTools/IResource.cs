/*
 * Defines a contract for registering resource files, then fetching strings, images or icons by
 * name, kind and size.
 */
using System.Drawing;

namespace ZwAuthHelpTools
{
	public enum EnumResourceType
	{
		RT_String = 0,
		RT_Image = 1,
		RT_Icon = 2,
	}

	public interface IResource
	{
		/// <summary>
		/// 增加需要的静态资源
		/// </summary>
		bool AddResourceFile(string sFileRes);
		/// <summary>
		/// 获得资源
		/// </summary>
		object GetResource(string sRes, EnumResourceType type, Size sSize);
	}
}
