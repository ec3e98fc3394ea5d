// Loader of the server-side native library: LnxLibServer and LdxLibServer need the database's own corejava library, which only exists inside the database server.
namespace oracle.sql
{
	internal class LoadCorejava
	{
		/// <summary>
		/// Outside the database server the native library cannot be linked; the server libraries
		/// then fail to initialise and the thin ones (LnxLibThin, LdxLibThin) are used.
		/// </summary>
		internal static void init()
		{
			throw new java.lang.UnsatisfiedLinkError("corejava: the database server's native library is not available to this driver");
		}
	}
}
