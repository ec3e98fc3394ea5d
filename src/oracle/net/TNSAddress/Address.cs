// Connect descriptor schema: one (ADDRESS=(PROTOCOL=..)(HOST=..)(PORT=..)) node.
namespace oracle.net.TNSAddress
{
	using oracle.net.nl;

	public class Address : SchemaObject
	{
		/// <summary>
		/// The address text as given, e.g. (ADDRESS=(PROTOCOL=tcp)(HOST=db1)(PORT=1521)).
		/// </summary>
		public string addr;
		public string prot;
		protected internal SchemaObjectFactoryInterface f;

		public Address(SchemaObjectFactoryInterface schemaObjFactory)
		{
			f = schemaObjFactory;
		}

		public virtual int isA()
		{
			return SchemaObject.ADDR;
		}

		public virtual string isA_String()
		{
			return "ADDRESS";
		}

		public virtual void initFromString(string s)
		{
			initFromNVPair(new NVFactory().createNVPair(s));
		}

		/// <summary>
		/// The pair must be an ADDRESS with a PROTOCOL.
		/// </summary>
		public virtual void initFromNVPair(NVPair nvp)
		{
			if (nvp == null || !string.Equals(nvp.getName(), "ADDRESS", System.StringComparison.OrdinalIgnoreCase))
			{
				throw new SOException("Invalid ADDRESS: " + nvp);
			}
			NVPair protocol = new NVNavigator().findNVPair(nvp, "PROTOCOL");
			if (protocol == null || protocol.getAtom() == null)
			{
				throw new SOException("PROTOCOL missing in " + nvp);
			}
			prot = protocol.getAtom();
			addr = nvp.ToString();
		}

		public override string ToString()
		{
			return addr;
		}
	}
}
