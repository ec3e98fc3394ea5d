// J# runtime replacement (stand-in for vjslib): placeholders so that the imported-only namespaces java.util.concurrent.atomic
// and java.util.concurrent.locks exist.

namespace java.util.concurrent.atomic
{
	internal static class NamespacePlaceholder
	{
	}
}

namespace java.util.concurrent.locks
{
	internal static class NamespacePlaceholder
	{
	}
}
