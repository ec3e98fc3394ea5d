using com.ms.vjsharp.cor;

namespace oracle.sql {
[JavaFlags(512)]
[JavaInterface()]
internal interface CharacterRepConstants  {

	//
	// static fields
	//
	public const int BYTE_REP = 1;
	public const int UTF_REP = 2;
	public const int UTFE_REP = 3;
	public const int AL16UTF16_REP = 4;
	public const int AL16UTF16LE_REP = 5;
	public const int AL32UTF8_REP = 6;
	/// <summary>
	/// This value is kept apart from the codes 1 to 6 above, so it never matches one of them.
	/// </summary>
	public const int UNKNOWN_REP = 1024;

	//
	// end of static fields
	//

} // end of interface CharacterRepConstants

} // end of namespace
