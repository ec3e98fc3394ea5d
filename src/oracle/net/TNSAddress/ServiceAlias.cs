// Connect descriptor schema: the root node, "alias=" followed by a description list, description, address list or address.
namespace oracle.net.TNSAddress
{
	using oracle.net.nl;

	public class ServiceAlias : SchemaObject
	{
		public string name;
		/// <summary>
		/// The one node the alias stands for.
		/// </summary>
		public SchemaObject child;
		protected internal SchemaObjectFactoryInterface f;

		public ServiceAlias(SchemaObjectFactoryInterface schemaObjFactory)
		{
			f = schemaObjFactory;
		}

		public virtual int isA()
		{
			return SchemaObject.ALIAS;
		}

		public virtual string isA_String()
		{
			return "ALIAS";
		}

		public virtual void initFromString(string s)
		{
			initFromNVPair(new NVFactory().createNVPair(s));
		}

		public virtual void initFromNVPair(NVPair nvp)
		{
			// The alias must wrap exactly one value, as in sales=(DESCRIPTION=...). An alias with
			// an atom or no value has list size 0 and is rejected, as is one with several values.
			if (nvp == null || nvp.getListSize() != 1)
			{
				throw new SOException("Invalid service alias: " + nvp);
			}
			// name is set before the value's kind is checked, so it stays set even when the kind
			// is rejected.
			name = nvp.getName();
			NVPair value = nvp.getListElement(0);
			// The value's name, compared case-insensitively, picks the SchemaObject kind that
			// f.create builds.
			string kind = value.getName().ToUpperInvariant();
			int type;
			if (kind == "DESCRIPTION_LIST")
			{
				type = SchemaObject.DESC_LIST;
			}
			else if (kind == "DESCRIPTION")
			{
				type = SchemaObject.DESC;
			}
			else if (kind == "ADDRESS_LIST")
			{
				type = SchemaObject.ADDR_LIST;
			}
			else if (kind == "ADDRESS")
			{
				type = SchemaObject.ADDR;
			}
			else
			{
				throw new SOException("Invalid service alias: " + nvp);
			}
			child = f.create(type);
			// child is assigned before it is parsed, so if parsing throws, child holds a partly
			// filled node.
			child.initFromNVPair(value);
		}

		public override string ToString()
		{
			// Before any parse, child and name are both null, so this returns null.
			return child == null ? name : child.ToString();
		}
	}
}
