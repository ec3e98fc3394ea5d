// Connect descriptor schema: an (ADDRESS_LIST=...) node with its addresses and routing options.
namespace oracle.net.TNSAddress
{
	using oracle.net.nl;

	public class AddressList : SchemaObject
	{
		/// <summary>
		/// Address and nested address-list nodes, in the order given.
		/// </summary>
		public java.util.Vector children;
		public bool sourceRoute;
		public bool loadBalance;
		public bool failover;
		protected internal SchemaObjectFactoryInterface f;

		public AddressList(SchemaObjectFactoryInterface schemaObjFactory)
		{
			f = schemaObjFactory;
			children = new java.util.Vector();
			// FAILOVER starts on, so a list with no FAILOVER entry keeps it on. Only a FAILOVER
			// pair whose atom is not YES, ON or TRUE turns it off; SOURCE_ROUTE and LOAD_BALANCE
			// start off.
			failover = true;
		}

		public virtual int isA()
		{
			return SchemaObject.ADDR_LIST;
		}

		public virtual string isA_String()
		{
			return "ADDRESS_LIST";
		}

		public virtual void initFromString(string s)
		{
			initFromNVPair(new NVFactory().createNVPair(s));
		}

		public virtual void initFromNVPair(NVPair nvp)
		{
			if (nvp == null || !string.Equals(nvp.getName(), "ADDRESS_LIST", System.StringComparison.OrdinalIgnoreCase))
			{
				throw new SOException("Invalid ADDRESS_LIST: " + nvp);
			}
			// Clearing first lets the same object be initialised again without keeping nodes from
			// an earlier parse.
			children.removeAllElements();
			for (int i = 0; i < nvp.getListSize(); i++)
			{
				NVPair child = nvp.getListElement(i);
				// Upper-casing makes the match case-insensitive, so (address=...) counts as
				// ADDRESS. Names not tested below are skipped without error.
				string name = child.getName().ToUpperInvariant();
				if (name == "ADDRESS" || name == "ADDRESS_LIST")
				{
					// Nested nodes are made through the factory f and parse themselves
					// recursively. A failure in a child propagates and leaves children holding the
					// nodes added before it.
					SchemaObject node = f.create(name == "ADDRESS" ? SchemaObject.ADDR : SchemaObject.ADDR_LIST);
					node.initFromNVPair(child);
					children.addElement(node);
				}
				else if (name == "SOURCE_ROUTE")
				{
					sourceRoute = Description.isOn(child);
				}
				else if (name == "LOAD_BALANCE")
				{
					loadBalance = Description.isOn(child);
				}
				else if (name == "FAILOVER")
				{
					failover = Description.isOn(child);
				}
			}
			// A list holding only options or unknown entries is rejected.
			if (children.size() == 0)
			{
				throw new SOException("No ADDRESS in " + nvp);
			}
		}
	}
}
