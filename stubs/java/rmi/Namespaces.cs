// J# runtime replacement (stand-in for vjslib): placeholders so that "using java.rmi/java.rmi.server/java.applet/java.beans;" compile (no type of them is used).

namespace java.rmi
{
	internal static class JioNamespacePlaceholder
	{
	}
}

namespace java.rmi.server
{
	internal static class JioNamespacePlaceholder
	{
	}
}

namespace java.applet
{
	internal static class JioNamespacePlaceholder
	{
	}
}

namespace java.beans
{
	internal static class JioNamespacePlaceholder
	{
	}
}
