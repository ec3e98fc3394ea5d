// J# runtime replacement (stand-in for vjslib): java.util.EventObject.

namespace java.util
{
	public class EventObject
	{
		[System.NonSerialized]
		protected object source;

		public EventObject(object source)
		{
			if (source == null)
				throw new java.lang.IllegalArgumentException("null source");
			this.source = source;
		}

		public virtual object getSource() { return source; }

		public override string ToString() { return GetType().FullName + "[source=" + JavaHelper.str(source) + "]"; }
	}
}
