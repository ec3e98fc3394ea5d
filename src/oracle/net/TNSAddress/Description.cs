// Connect descriptor schema: a (DESCRIPTION=...) node: addresses, routing options and the connect data.
namespace oracle.net.TNSAddress
{
	using oracle.net.nl;

	public class Description : SchemaObject
	{
		/// <summary>
		/// Address and address-list nodes, in the order given.
		/// </summary>
		public java.util.Vector children;
		public bool sourceRoute;
		public bool loadBalance;
		public bool failover;
		/// <summary>
		/// The CONNECT_DATA entries other than CID, as text, e.g. (SID=orcl).
		/// </summary>
		public string connectData;
		public string SID;
		public string serviceName;
		public string instanceName;
		protected internal SchemaObjectFactoryInterface f;

		public Description(SchemaObjectFactoryInterface schemaObjFactory)
		{
			f = schemaObjFactory;
			children = new java.util.Vector();
			// FAILOVER starts on. connectData starts as "", so a description without CONNECT_DATA
			// gives an empty string rather than null.
			failover = true;
			connectData = "";
		}

		public virtual int isA()
		{
			return SchemaObject.DESC;
		}

		public virtual string isA_String()
		{
			return "DESCRIPTION";
		}

		public virtual void initFromString(string s)
		{
			initFromNVPair(new NVFactory().createNVPair(s));
		}

		public virtual void initFromNVPair(NVPair nvp)
		{
			if (nvp == null || !string.Equals(nvp.getName(), "DESCRIPTION", System.StringComparison.OrdinalIgnoreCase))
			{
				throw new SOException("Invalid DESCRIPTION: " + nvp);
			}
			children.removeAllElements();
			// Collects the text of every CONNECT_DATA entry. If several CONNECT_DATA pairs appear,
			// their entries are all appended in order.
			java.lang.StringBuffer data = new java.lang.StringBuffer();
			for (int i = 0; i < nvp.getListSize(); i++)
			{
				NVPair child = nvp.getListElement(i);
				string name = child.getName().ToUpperInvariant();
				if (name == "ADDRESS" || name == "ADDRESS_LIST")
				{
					SchemaObject node = f.create(name == "ADDRESS" ? SchemaObject.ADDR : SchemaObject.ADDR_LIST);
					node.initFromNVPair(child);
					children.addElement(node);
				}
				else if (name == "SOURCE_ROUTE")
				{
					sourceRoute = isOn(child);
				}
				else if (name == "LOAD_BALANCE")
				{
					loadBalance = isOn(child);
				}
				else if (name == "FAILOVER")
				{
					failover = isOn(child);
				}
				else if (name == "CONNECT_DATA")
				{
					// Example: (CONNECT_DATA=(CID=x)(SID=orcl)(SERVICE_NAME=sales)) sets SID to
					// orcl and serviceName to sales, and builds "(SID=orcl)(SERVICE_NAME=sales)".
					// CID is skipped. A repeated SID, SERVICE_NAME or INSTANCE_NAME overwrites the
					// earlier value.
					for (int j = 0; j < child.getListSize(); j++)
					{
						NVPair item = child.getListElement(j);
						string itemName = item.getName().ToUpperInvariant();
						if (itemName == "CID")
						{
							continue;
						}
						if (itemName == "SID")
						{
							SID = item.getAtom();
						}
						else if (itemName == "SERVICE_NAME")
						{
							serviceName = item.getAtom();
						}
						else if (itemName == "INSTANCE_NAME")
						{
							instanceName = item.getAtom();
						}
						// Reached for SID, SERVICE_NAME, INSTANCE_NAME and any other non-CID entry
						// alike. Unknown entries are therefore kept in the text even though no
						// field takes them.
						data.append(item.ToString());
					}
				}
			}
			// Checked before connectData is assigned. On this failure the fields set in the loop
			// hold the new values, while connectData keeps its previous one.
			if (children.size() == 0)
			{
				throw new SOException("No ADDRESS in " + nvp);
			}
			connectData = data.ToString();
		}

		/// <summary>
		/// YES, ON or TRUE in any case.
		/// </summary>
		internal static bool isOn(NVPair pair)
		{
			string value = pair.getAtom();
			// A list-valued pair has a null atom and counts as off. So does any text other than
			// YES, ON or TRUE, such as NO or OFF. AddressList and DescriptionList use this same
			// test.
			return value != null && (string.Equals(value, "YES", System.StringComparison.OrdinalIgnoreCase) || string.Equals(value, "ON", System.StringComparison.OrdinalIgnoreCase) || string.Equals(value, "TRUE", System.StringComparison.OrdinalIgnoreCase));
		}
	}
}
