// The names of the filter operations a field type offers.
using System;
namespace genrap.ui.lang
{
	/// <summary>
	/// One name per filter operation, shared by every field type that offers it (equal is offered by
	/// numbers, strings, dates and booleans). The filter code turns a name into the operation kind of
	/// the field's type.
	/// </summary>
	public class TypeOperations
	{
		public static readonly String POSITIVE = "positive";
		public static readonly String NEGATIVE = "negative";
		public static readonly String ZERO = "zero";
		public static readonly String BETWEEN = "between";
		public static readonly String EQUAL = "equal";
		public static readonly String NOT_EQUAL = "notEqual";
		public static readonly String GT = "gt";
		public static readonly String LT = "lt";
		public static readonly String GT_EQUAL = "gtEqual";
		public static readonly String LT_EQUAL = "ltEqual";
		public static readonly String IS_NULL = "isNull";
		public static readonly String IS_NOT_NULL = "isNotNull";
		public static readonly String IS_TRUE = "isTrue";
		public static readonly String IS_FALSE = "isFalse";
		public static readonly String STARTS_WITH = "startsWith";
		public static readonly String ENDS_WITH = "endsWith";
		public static readonly String CONTAINS = "contains";
		public static readonly String AFTER = "after";
		public static readonly String BEFORE = "before";
		public static readonly String YEAR = "year";
		public static readonly String MONTH = "month";
		public static readonly String IS_EMPTY = "isEmpty";
		public static readonly String IS_NOT_EMPTY = "isNotEmpty";
	}
}
