// Marker attribute of the converted manip types: the Java interfaces (or, with a kind, the thrown exceptions) of a class or method, kept as metadata only.
using System;

namespace genrap.manip.impl.types
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class J2CsMappingAttribute : Attribute
	{
		public readonly String[] names;
		public readonly int kind;

		public J2CsMappingAttribute(String[] names) : this(names, 0)
		{
		}

		public J2CsMappingAttribute(String[] names, int kind)
		{
			this.names = names;
			this.kind = kind;
		}
	}
}
