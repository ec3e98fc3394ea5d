// J# runtime replacement (stand-in for vjslib): the attributes that the J# compiler put on converted code.
// They only carry the Java modifiers, interfaces and thrown exceptions as metadata.
using System;

namespace com.ms.vjsharp.cor
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class JavaFlags : Attribute
	{
		public readonly long flags;
		public JavaFlags(int flags) { this.flags = flags; }
		public JavaFlags(uint flags) { this.flags = flags; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class JavaThrownExceptions : Attribute
	{
		public readonly string[] exceptions;
		public JavaThrownExceptions(params string[] exceptions) { this.exceptions = exceptions; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class JavaInterfaces : Attribute
	{
		public readonly string[] interfaces;
		public JavaInterfaces(params string[] interfaces) { this.interfaces = interfaces; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class JavaInterface : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
	public sealed class InnerAttribute : Attribute
	{
		public readonly object access;
		public readonly string outer;
		public InnerAttribute() { }
		public InnerAttribute(object access, string outer) { this.access = access; this.outer = outer; }
	}
}
