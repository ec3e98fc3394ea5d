using java.lang;
using java.util;
using oracle.net.nt;
using oracle.net.ns;
using ConnStrategy = oracle.net.nt.ConnStrategy;


/*
 * A class to represent Description in the address list
 */
namespace oracle.net.resolver
{
	public class NavDescription : oracle.net.TNSAddress.Description, NavSchemaObject
	{
		// An object to hold the children of interest.
		private Vector activeChildren;
		private int descProcessed;
		private bool done;

		public NavDescription(oracle.net.TNSAddress.SchemaObjectFactoryInterface schemaObjFactory) : base(schemaObjFactory)
		{
			activeChildren = new Vector(1, 10);
			done = false;
		}

		/// <summary>
		/// Completes every open option with CONNECT_DATA and the service identifiers, then marks it
		/// done so later closes leave it as it is.
		/// </summary>
		public virtual void closeNVPair(ConnStrategy cs) 
		{
			// All the connect packets, which are in queue, must be completed.
			for (int i = (cs.cOpts.size() - 1); i >= 0 && (!((ConnOption) (cs.cOpts.elementAt(i))).done); --i)
			{
				ConnOption opt = (ConnOption) cs.cOpts.elementAt(i);
				if (sourceRoute)
					opt.conn_data.append("(SOURCE_ROUTE=yes)");

				// Append the connect data
				opt.conn_data.append("(CONNECT_DATA=");
				opt.conn_data.append("(CID=(PROGRAM=)(HOST=__jdbc__)(USER=))");
				opt.conn_data.append(connectData);
				opt.conn_data.append(")");

				if (SID != null)
					opt.sid = SID;

				if (serviceName != null)
					opt.service_name = serviceName;

				if (instanceName != null)
					opt.instance_name = instanceName;

				opt.conn_data.append(")");
				opt.done = true;
			}
		}

		/// <summary>
		/// Adds one connect option per address to try, each carrying the whole description text:
		/// a lone plain address list is tried address by address, a source route goes through its
		/// first hop, otherwise the children picked by the failover and load-balance settings are
		/// navigated in turn. The connect data is appended to the new options at the end.
		/// </summary>
		public virtual void navigate(ConnStrategy cs, StringBuffer data)
		{
			int length = data.length();
			data.append("(DESCRIPTION=");
			if (backwardCompatibilityCase(children, cs))
			{
				setConnectionOption(cs, data);
			}
			else if (sourceRoute)
			{
				activeChildren = children;
				((NavSchemaObject) activeChildren.elementAt(0)).navigate(cs, data);
				for (int i = 1; i < activeChildren.size(); ++i)
					((NavSchemaObject) activeChildren.elementAt(i)).addToString(cs);
			}
			else
			{
				activeChildren = NavDescriptionList.setActiveChildren(children, failover, loadBalance);
				for (int i = 0; i < activeChildren.size(); ++i)
					((NavSchemaObject) activeChildren.elementAt(i)).navigate(cs, data);
			}
			closeNVPair(cs);
			data.setLength(length);
		}

		public virtual void addToString(ConnStrategy cs) 
		{
		}

		/// <summary>
		/// True only for a single non-source-routed address list whose children are all plain
		/// addresses (type 0); an empty list returns false.
		/// </summary>
		private bool backwardCompatibilityCase(Vector vec, ConnStrategy cs) 
		{
			if ((vec.size() == 1) && (((NavSchemaObject) vec.elementAt(0)).isA() == 1) && (((NavAddressList) vec.elementAt(0)).sourceRoute == false)) 
			{
				NavAddressList ca_list = (NavAddressList) vec.elementAt(0);
				int size = ca_list.getChildrenSize();
				if (size == 0) 
					return false;

				for(int i = 0; i < size; ++i) 
					if (ca_list.getChildrenType(i) != 0) 
						return false;

				return true;
			}
			return false;
		}

		/// <summary>
		/// Expects the first child to be an address list with at least one address; the first
		/// address opens option 0 and the others are appended to it as hops.
		/// </summary>
		private void setConnectionOption(ConnStrategy cs, StringBuffer data) 
		{
			// Append "(ADDRESS_LIST="
			data.append("(ADDRESS_LIST=");

			NavAddressList ca_list = (NavAddressList) children.elementAt(0);
			NavAddress ca = ca_list.getChild(0);
			int ca_list_size = ca_list.getChildrenSize();

			ca.navigate(cs, data);

			for (int i = 1; i < ca_list_size; ++i) 
				ca_list.getChild(i).addToString(cs);

			// Append one more for ")"
			((ConnOption) (cs.cOpts.elementAt(0))).conn_data.append(")");
		}
	} // End of class
}
