// J# runtime replacement (stand-in for vjslib): com.ms.vjsharp.cor types that the code names only as using-alias
// targets (JavaModifiers, JavaOverride, ExceptionWithChainedException); nothing is called on them.

namespace com.ms.vjsharp.cor
{
	public sealed class JavaModifiers
	{
		private JavaModifiers()
		{
		}
	}

	public sealed class JavaOverride
	{
		private JavaOverride()
		{
		}
	}

	public sealed class ExceptionWithChainedException
	{
		private ExceptionWithChainedException()
		{
		}
	}
}
