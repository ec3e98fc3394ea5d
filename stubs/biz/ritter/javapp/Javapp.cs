// J# runtime replacement (stand-in for the javapp converter runtime used by seeshell): its marker attributes,
// Converter.toInt with Java's narrowing, and Util (named only in a using alias).
using System;

namespace biz.ritter.javapp
{
	// The Java interfaces a converted class implements.
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
	public sealed class ImplementsAttribute : Attribute
	{
		public readonly Type[] interfaces;

		public ImplementsAttribute(params Type[] interfaces)
		{
			this.interfaces = interfaces;
		}
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class NoDynamicInvocationAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class ReplacementAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class SeeFromAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class ShadowAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class StaticInitializerAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
	public sealed class WeakOuterAttribute : Attribute
	{
	}

	public static class Converter
	{
		// Java's (int) cast of a double: NaN gives 0, out-of-range values saturate.
		public static int toInt(double d)
		{
			return java.lang.JavaText.d2i(d);
		}

		public static int toInt(float f)
		{
			return java.lang.JavaText.d2i(f);
		}
	}

	public static class Util
	{
	}
}
