using com.ms.vjsharp.cor;

namespace oracle.sql.converter {
/// <summary>
/// The IDs run from 1 to 9 with no zero. Being const, they are copied into callers, so renumbering
/// requires recompiling those callers.
/// </summary>
[JavaInterface()]
public interface CharacterConverterGroup  {

	//
	// static fields
	//
	public const int ID_1BYTE = 1;
	public const int ID_12BYTE = 2;
	public const int ID_JAEUC = 3;
	public const int ID_LC = 4;
	public const int ID_LCFIXED = 5;
	public const int ID_SJIS = 6;
	public const int ID_ZHTEUC = 7;
	public const int ID_2BYTEFIXED = 8;
	public const int ID_SHIFT = 9;

	//
	// end of static fields
	//

} // end of interface CharacterConverterGroup

} // end of namespace
