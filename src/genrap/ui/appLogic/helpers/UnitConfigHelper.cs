using System;
using ocean.common;
using genrap.lang;
using ocean.models;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.reportschema;
using genrap.renderschema;

using genrap.ui.appLogic.helpers;
using java.lang;
using genrap.ui.framework.types;

using Boolean = System.Boolean;
using Byte = System.Byte;
using Char = System.Char;
using Double = System.Double;
using Float = System.Single;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Object = System.Object;
using String = System.String;
using Single = System.Single;

namespace genrap.ui.appLogic.helpers
{
	/// <summary>
	/// Shared size constants for dialog and field layouts. Row units count visible text rows, and
	/// char units count character widths. The sizes in use follow the neighbours' own sizes (lists
	/// of 8 rows by 32 or 50 characters, a 7-row expression box).
	/// </summary>
	public class UnitConfigHelper
	{
		public readonly static RowGraphicUnit LIST_FIELD_VISIBLE_ROWS = RowGraphicUnit.create(8);
		public readonly static RowGraphicUnit FONT_DIALOG_LIST_FIELD_VISIBLE_ROWS = RowGraphicUnit.create(7);
		public readonly static CharGraphicUnit LIST_WIDTH = CharGraphicUnit.create(32);
		public readonly static CharGraphicUnit MEDIUM_LIST_WIDTH;
		public readonly static CharGraphicUnit WIDE_LIST_WIDTH = CharGraphicUnit.create(50);
		public readonly static CharGraphicUnit SMALL_LIST_WIDTH;
		public readonly static CharGraphicUnit TEXT_BOX_COLUMNS = CharGraphicUnit.create(20);
		/// <summary>
		/// Declared as a row unit even though the name says columns.
		/// </summary>
		public readonly static RowGraphicUnit SMALL_TEXT_BOX_COLUMNS;
		public readonly static CharGraphicUnit EXPRESSION_FIELD_SIZE = CharGraphicUnit.create(40);
		public readonly static CharGraphicUnit DBKEY_FIELD_SIZE = CharGraphicUnit.create(15);
		public readonly static CharGraphicUnit EXPRESSION_ID_FIELD_SIZE = CharGraphicUnit.create(10);
		public readonly static CharGraphicUnit EXPR_CREATOR_INFO_WIDTH = CharGraphicUnit.create(50);
		public readonly static RowGraphicUnit EXPRESSION_BOX_ROWS = RowGraphicUnit.create(7);
		public readonly static CharGraphicUnit STATUS_BAR_INFO_WIDTH;
	}
}
