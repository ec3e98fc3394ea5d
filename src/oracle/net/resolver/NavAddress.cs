using java.lang;
using java.util;
using oracle.net.ns;
/*
 * class for Address in the address list
 */
namespace oracle.net.resolver
{
	public class NavAddress : oracle.net.TNSAddress.Address, NavSchemaObject
	{
		public NavAddress(oracle.net.TNSAddress.SchemaObjectFactoryInterface schemaObjFactory) : base(schemaObjFactory)
		{
		}

		/// <summary>
		/// Each address ends one candidate: its connect data is the prefix built so far followed by
		/// this address.
		/// </summary>
		public virtual void navigate(oracle.net.nt.ConnStrategy cs, StringBuffer data) 
		{
			// Done with one address -- add it to all the available options.
			oracle.net.nt.ConnOption opt = new oracle.net.nt.ConnOption(); opt.addr = addr;
			opt.conn_data.append(data.ToString());
			opt.conn_data.append(ToString()); 
			cs.addOption(opt);
		}

		/// <summary>
		/// Appends this address to every trailing option not yet marked done, so a source-routed
		/// hop joins the route of the option just opened.
		/// </summary>
		public virtual void addToString(oracle.net.nt.ConnStrategy cs) 
		{
			string data = ToString();
			for (int i = (cs.cOpts.size() - 1); i >= 0 && (!((oracle.net.nt.ConnOption) (cs.cOpts.elementAt(i))).done); --i)
				((oracle.net.nt.ConnOption) (cs.cOpts.elementAt(i))).conn_data.append(data);
		}

	} // End of class
}
