// Stand-in for a converter's support library: the J2CsMapping attribute that another Java-to-C# converter
// put on a few types in 013 (the Java names it mapped); it only carries them as metadata.
using System;

namespace Genrap.ApacheCommonsLang
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
	public sealed class J2CsMappingAttribute : Attribute
	{
		public readonly string[] names;
		public readonly int flags;
		public J2CsMappingAttribute(string[] names) { this.names = names; }
		public J2CsMappingAttribute(string[] names, int flags) { this.names = names; this.flags = flags; }
	}
}
