// J# runtime replacement (stand-in for vjslib): java.util.ResourceBundle (lookup through handleGetObject and the parent chain).

namespace java.util
{
	/// <summary>
	/// This stub lacks Java's static getBundle, so bundles come only from direct construction.
	/// </summary>
	public abstract class ResourceBundle
	{
		protected ResourceBundle parent;

		protected ResourceBundle() { }

		protected abstract object handleGetObject(string key);
		public abstract Enumeration getKeys();

		protected virtual void setParent(ResourceBundle parent) { this.parent = parent; }

		public object getObject(string key)
		{
			if (key == null)
				throw new java.lang.NullPointerException();
			for (ResourceBundle b = this; b != null; b = b.parent)
			{
				object o = b.handleGetObject(key);
				if (o != null)
					return o;
			}
			throw new MissingResourceException("Can't find resource for bundle " + GetType().FullName + ", key " + key, GetType().FullName, key);
		}

		public string getString(string key) { return (string)getObject(key); }

		public string[] getStringArray(string key) { return (string[])getObject(key); }
	}
}
