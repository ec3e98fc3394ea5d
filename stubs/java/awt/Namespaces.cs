// J# runtime replacement (stand-in for vjslib): placeholders so that "using java.awt.geom/event/datatransfer;" and "using java.security.cert;" compile (no type of them is used).

namespace java.awt.geom
{
	internal static class JioNamespacePlaceholder
	{
	}
}

namespace java.awt.@event
{
	internal static class JioNamespacePlaceholder
	{
	}
}

namespace java.awt.datatransfer
{
	internal static class JioNamespacePlaceholder
	{
	}
}

namespace java.security.cert
{
	internal static class JioNamespacePlaceholder
	{
	}
}
