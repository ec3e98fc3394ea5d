/*
 * Maps a data type to its localized label by testing the kinds one by one and reading the matching
 * dictionary key; any other kind throws.
 */
namespace genrap.ui.appLogic.helpers
{
	using System;

	using genrap.lang.helpers;
	using genrap.odl.intf.types.datatypes;
	using genrap.ui.lang;
	using ocean.common;

	/// <summary>
	/// Its only member is static, so callers never need an instance.
	/// </summary>
	public class TypeHelper
	{
		/// <summary>
		/// Looks up the localized label for a data type; a type not listed here throws.
		/// </summary>
		public static String getDataTypeName( DataType type, Dictionary dictionary )
		{
			// The first matching test wins, and each value read is cast to string, so the
			// dictionary entry must hold a string.
			if( type.isBoolean() )
				return (string)dictionary.get( ControlconstDictLabelKeys.getBoolean() ).get();
			else if( type.isDatetime() )
				return (string)dictionary.get( ControlconstDictLabelKeys.getDateTime() ).get();
			else if( type.isDecimal() )
				return (string)dictionary.get( ControlconstDictLabelKeys.getDecimal() ).get();
			else if( type.isInteger() )
				return (string)dictionary.get( ControlconstDictLabelKeys.getInteger() ).get();
			else if( type.isString() )
				return (string)dictionary.get( ControlconstDictLabelKeys.getString() ).get();
			else if( type.isError() )
				return (string)dictionary.get( ControlconstDictLabelKeys.getErrorType() ).get();
			else
				throw Err.err();
		}
	}
}
