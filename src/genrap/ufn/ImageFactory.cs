// The icons of the names trees, by resource name.
namespace genrap.ufn
{
	public class ImageFactory
	{
		/// <summary>
		/// The icon stored under the given resource name ("entity", "function", "attrib"), as
		/// IconsFunc loads an icon kind by its name.
		/// </summary>
		public static genrap.ui.framework.types.Image createIcon(string name)
		{
			return genrap.ui.framework.types.Image.create(name);
		}
	}
}
