// Directory lookup of connect descriptors: the JNDI access AddrResolution uses for ldap: addresses; this runtime has no JNDI provider.
namespace oracle.net.jndi
{
	/// <summary>
	/// Reads attributes of a directory entry through JNDI. This runtime has no JNDI provider
	/// (javax.naming.directory.InitialDirContext is a placeholder), so a lookup fails with
	/// NetException 110 (JNDI classes not found), as the driver reports a missing JNDI.
	/// </summary>
	public class JndiAttrs
	{
		private java.util.Properties environment;

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public JndiAttrs(java.util.Properties environment)
		{
			if (environment == null)
			{
				throw new oracle.net.ns.NetException(111);
			}
			this.environment = environment;
		}

		/// <summary>
		/// The values of the named attributes of entry name, in order.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public virtual java.util.Vector getAttrs(string name, string[] attrNames)
		{
			throw new oracle.net.ns.NetException(110, name);
		}

		public virtual void close()
		{
			environment = null;
		}
	}
}
