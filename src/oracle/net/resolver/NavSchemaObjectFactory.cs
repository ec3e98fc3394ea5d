/*
 * Maps an integer index from 0 to 4 to a newly built navigator schema node, handing this factory
 * to each node's constructor.
 */
namespace oracle.net.resolver;

using oracle.net.TNSAddress;

public class NavSchemaObjectFactory : SchemaObjectFactoryInterface
{
	public NavSchemaObjectFactory()
	{
	}
	public virtual SchemaObject create(int index)
	{
		switch (index)
		{
			case 0:
				NavAddress sch1;
				sch1 = new NavAddress(this);
				return sch1;

			case 1:
				NavAddressList sch2;
				sch2 = new NavAddressList(this);
				return sch2;

			case 2:
				NavDescription sch3;
				sch3 = new NavDescription(this);
				return sch3;

			case 3:
				NavDescriptionList sch4;
				sch4 = new NavDescriptionList(this);
				return sch4;

			case 4:
				NavServiceAlias sch5;
				sch5 = new NavServiceAlias(this);
				return sch5;

		}	// End of switch
		// Any other index, including negative ones, yields null, so callers must check the result
		// before using it.
		return null;

	}	// End of create method
}	// End of class NavSchemaObjectFactory
