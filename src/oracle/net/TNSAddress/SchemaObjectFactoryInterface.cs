/*
 * Declares a factory that builds a SchemaObject from an int kind; seven kinds are named, numbered
 * 0 through 6.
 */
namespace oracle.net.TNSAddress {
    using com.ms.vjsharp.cor;

    [JavaInterface]
    public interface SchemaObjectFactoryInterface {
	
	public const int ADDR = 0;
	public const int ADDR_LIST = 1;
	public const int DESC = 2;
	public const int DESC_LIST = 3;
	public const int ALIAS = 4;
	public const int SERVICE = 5;
	public const int DB_SERVICE = 6;
	
	SchemaObject create(int param1);
    }
}
