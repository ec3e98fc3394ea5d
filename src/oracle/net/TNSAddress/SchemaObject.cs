// Connect descriptor schema: the node interface of a parsed service alias, description list, description, address list or address.
namespace oracle.net.TNSAddress
{
	using com.ms.vjsharp.cor;

	[JavaInterface]
	public interface SchemaObject
	{
		public const int ADDR = 0;
		public const int ADDR_LIST = 1;
		public const int DESC = 2;
		public const int DESC_LIST = 3;
		public const int ALIAS = 4;
		public const int SERVICE = 5;
		public const int DB_SERVICE = 6;

		/// <summary>
		/// The node kind, one of the constants above.
		/// </summary>
		int isA();

		string isA_String();

		[JavaThrownExceptions("2;oracle/net/nl/NLException;oracle/net/TNSAddress/SOException;")]
		void initFromString(string s);

		[JavaThrownExceptions("1;oracle/net/TNSAddress/SOException;")]
		void initFromNVPair(oracle.net.nl.NVPair nvp);
	}
}
