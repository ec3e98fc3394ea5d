// Connect descriptor schema: a (DESCRIPTION_LIST=...) node with its descriptions and routing options.
namespace oracle.net.TNSAddress
{
	using oracle.net.nl;

	public class DescriptionList : SchemaObject
	{
		public java.util.Vector children;
		public bool sourceRoute;
		public bool loadBalance;
		public bool failover;
		protected internal SchemaObjectFactoryInterface f;

		public DescriptionList(SchemaObjectFactoryInterface schemaObjFactory)
		{
			f = schemaObjFactory;
			children = new java.util.Vector();
			// Both FAILOVER and LOAD_BALANCE start on here, whereas AddressList and Description
			// start only FAILOVER on.
			failover = true;
			loadBalance = true;
		}

		public virtual int isA()
		{
			return SchemaObject.DESC_LIST;
		}

		public virtual string isA_String()
		{
			return "DESCRIPTION_LIST";
		}

		public virtual void initFromString(string s)
		{
			initFromNVPair(new NVFactory().createNVPair(s));
		}

		public virtual void initFromNVPair(NVPair nvp)
		{
			if (nvp == null || !string.Equals(nvp.getName(), "DESCRIPTION_LIST", System.StringComparison.OrdinalIgnoreCase))
			{
				throw new SOException("Invalid DESCRIPTION_LIST: " + nvp);
			}
			// Cleared so that a second parse replaces the children instead of adding to them.
			children.removeAllElements();
			for (int i = 0; i < nvp.getListSize(); i++)
			{
				NVPair child = nvp.getListElement(i);
				string name = child.getName().ToUpperInvariant();
				// Only DESCRIPTION entries become child nodes. An ADDRESS or ADDRESS_LIST placed
				// directly in the list is skipped, as is any other unknown name.
				if (name == "DESCRIPTION")
				{
					SchemaObject node = f.create(SchemaObject.DESC);
					// A description that fails its own checks, such as having no address, aborts
					// the whole list with its SOException.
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
			// At least one description is required; options alone are rejected.
			if (children.size() == 0)
			{
				throw new SOException("No DESCRIPTION in " + nvp);
			}
		}
	}
}
