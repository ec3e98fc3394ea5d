/*
 * Turns an ADDRESS_LIST node into connect options on a ConnStrategy. navigate appends the list's
 * opening text to the shared buffer and lets the chosen children add options or text. It then
 * closes every option not yet marked done and cuts the buffer back to its entry length, so sibling
 * nodes see it unchanged. With a source route only the first child creates an option and the rest
 * add their text to it. Otherwise each child picked by failover and load balance navigates.
 */
using java.lang;
using java.util;
using oracle.net.ns;
using SessionAtts = oracle.net.ns.SessionAtts;
/*
 * A class to represent AddressList in the address list
 */
namespace oracle.net.resolver
{
	public class NavAddressList : oracle.net.TNSAddress.AddressList, NavSchemaObject
	{
		// An object to hold the children of interest.
		private Vector activeChildren;
		private int sBuflength;

		public NavAddressList(oracle.net.TNSAddress.SchemaObjectFactoryInterface schemaObjFactory) : base(schemaObjFactory)
		{
			activeChildren = new Vector(1, 10);
		}

		public virtual void navigate(oracle.net.nt.ConnStrategy cs, StringBuffer data) 
		{
			// Saved so the buffer can be restored after this node's text has been copied into the
			// new options.
			sBuflength = data.length();
			data.append("(ADDRESS_LIST=");
			if (sourceRoute)
			{
				activeChildren = children;
				((NavSchemaObject)activeChildren.elementAt(0)).navigate(cs, data);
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
			data.setLength(sBuflength);
		}

		public virtual void addToString(oracle.net.nt.ConnStrategy cs) 
		{
			string data = ToString();
			// Walks back from the newest option and stops at the first one marked done, so only
			// options still being built receive the text.
			for (int i = (cs.cOpts.size() - 1); i >= 0 && (!((oracle.net.nt.ConnOption) (cs.cOpts.elementAt(i))).done); --i)
				((oracle.net.nt.ConnOption) (cs.cOpts.elementAt(i))).conn_data.append(data);
		}

		public override string ToString() 
		{	
			// Rebuilds the full list text from all children, not just the active ones, plus its
			// source-route, load-balance and failover settings.
			string result = oracle.net.ns.StringHelper.CreateString("");
			result = result + "(ADDRESS_LIST=";
			for (int i = 0; i < children.size(); ++i)
				result = result +((NavSchemaObject) children.elementAt(i)).ToString();
			if (sourceRoute)
				result = result + "(SOURCE_ROUTE=yes)(HOP_COUNT=0)";
			if (loadBalance)
				result = result + "(LOAD_BALANCE=yes)";
			if (!failover)
				result = result + "(FAILOVER=false)";
			result = result + ")";
			return result;
		}

		// Methods that are not defined in any interface
		public virtual int getChildrenSize()
		{
			return children.size();
		}

		public virtual int getChildrenType(int i)
		{
			return((NavSchemaObject) children.elementAt(i)).isA();
		}

		public virtual NavAddress getChild(int i)
		{
			return (NavAddress) children.elementAt(i);
		}

		// Helper function to close oracle.net.nt.ConnOption.conn_data.
		private void  closeNVPair(oracle.net.nt.ConnStrategy cs)
		{
			// All the connect packets, which are in queue, must be completed.
			for (int i = (cs.cOpts.size() - 1); i >= 0 && (!((oracle.net.nt.ConnOption) (cs.cOpts.elementAt(i))).done); --i)
			{
				if (sourceRoute) 
				{
					((oracle.net.nt.ConnOption) (cs.cOpts.elementAt(i))).conn_data.append("(SOURCE_ROUTE=yes)");
					((oracle.net.nt.ConnOption) (cs.cOpts.elementAt(i))).conn_data.append("(HOP_COUNT=0)");
				}
				((oracle.net.nt.ConnOption) (cs.cOpts.elementAt(i))).conn_data.append(")");
			}
		}
	} // End of class
}
