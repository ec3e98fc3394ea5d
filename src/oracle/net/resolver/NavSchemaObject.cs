/*
 * Extends SchemaObject with a compile-time DEBUG flag, six keyword strings held under short field
 * names, and two members taking an oracle.net.nt.ConnStrategy, one of them with a StringBuffer as
 * well.
 */
using com.ms.vjsharp.cor;

namespace oracle.net.resolver {
[JavaInterfaces("1;oracle/net/TNSAddress/SchemaObject;")]
[JavaInterface()]
public interface NavSchemaObject  : oracle.net.TNSAddress.SchemaObject {

	//
	// static fields
	//
	public const bool DEBUG = false;
	public static readonly string SR = "SOURCE_ROUTE";
	public static readonly string HC = "HOP_COUNT";
	public static readonly string LB = "LOAD_BALANCE";
	public static readonly string NFO = "FAILOVER";
	public static readonly string CD = "CLIENT_DATA";
	public static readonly string CID = "CONNECT_ID";

	//
	// end of static fields
	//

	//
	// methods
	//
	void navigate(oracle.net.nt.ConnStrategy p0, java.lang.StringBuffer p1);
	void addToString(oracle.net.nt.ConnStrategy p0);

} // end of interface NavSchemaObject

} // end of namespace
