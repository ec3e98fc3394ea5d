namespace oracle.net.resolver;

using oracle.net.TNSAddress;
using oracle.net.nl;
using oracle.net.nt;

/// 
/// * Navigator Service alias implementation class.
/// 
/// 
public class NavServiceAlias : ServiceAlias, NavSchemaObject
{
	public NavServiceAlias(SchemaObjectFactoryInterface soFactory) : base(soFactory)
	{
	}

	/// 
	/// * Navigate method to try a connection with the Connection Strategy,
	/// * present in the TNS Description Schema.
	/// 
	/// * @param cStrategy the Connection Strategy object !
	/// * @exception NetException
	/// * Handles exception for invalid connections.
	/// *
	/// 
	public virtual void navigate(ConnStrategy cStrategy, java.lang.StringBuffer stringBuf)
	{
		// The child navigates with a new empty buffer, so text it appends never reaches stringBuf.
		// Child must implement NavSchemaObject or the cast throws InvalidCastException.
		java.lang.StringBuffer localBuf;
		java.lang.StringBuffer stringHolder = new java.lang.StringBuffer("");
		localBuf = stringHolder;
		((NavSchemaObject)child).navigate(cStrategy, localBuf);
	}	// End of method navigate

	/// 
	/// * This method is provided because we need to access the Description
	/// * List to indicate Names of Equivalent Managers that could potentially
	/// * re-direct to Servers running version 7.3 or greater.
	/// *
	/// * @param  cStrategy  
	/// 
	public virtual void addToString(ConnStrategy cStrategy)
	{
	}
}	// End of class NavServiceAlias
