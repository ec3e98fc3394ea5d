/*
 * Gives named access to toolbar label keys, in the same way the title getters do. Each static
 * getter hands one fixed literal ending in _TOOLBAR to DictLabelKey.create and returns the result,
 * keeping no state. The getters appear in ASCII order of their literals.
 */
using System;
using com.ms.vjsharp.lang;

namespace genrap.lang.helpers
{
	public class ToolbarDictLabelKeys
	{
		/// <summary>
		/// ADVANCE_FORMAT_TOOLBAR precedes ADV_ACTIONS_TOOLBAR because A is below underscore. The
		/// name maps to the literal by the same upper-snake rule as the title getters.
		/// </summary>
		public static DictLabelKey getAdvanceFormat() { DictLabelKey key; return key = DictLabelKey.create("ADVANCE_FORMAT_TOOLBAR"); }

		public static DictLabelKey getAdvActions() { DictLabelKey key; return key = DictLabelKey.create("ADV_ACTIONS_TOOLBAR"); }

		public static DictLabelKey getChart() { DictLabelKey key; return key = DictLabelKey.create("CHART_TOOLBAR"); }

		public static DictLabelKey getData() { DictLabelKey key; return key = DictLabelKey.create("DATA_TOOLBAR"); }

		public static DictLabelKey getExpression() { DictLabelKey key; return key = DictLabelKey.create("EXPRESSION_TOOLBAR"); }

		public static DictLabelKey getFormat() { DictLabelKey key; return key = DictLabelKey.create("FORMAT_TOOLBAR"); }

		public static DictLabelKey getOddl() { DictLabelKey key; return key = DictLabelKey.create("ODDL_TOOLBAR"); }

		public static DictLabelKey getPage() { DictLabelKey key; return key = DictLabelKey.create("PAGE_TOOLBAR"); }

		public static DictLabelKey getRepository() { DictLabelKey key; return key = DictLabelKey.create("REPOSITORY_TOOLBAR"); }

		public static DictLabelKey getStandard() { DictLabelKey key; return key = DictLabelKey.create("STANDARD_TOOLBAR"); }

		public static DictLabelKey getTablesAndBorders() { DictLabelKey key; return key = DictLabelKey.create("TABLES_AND_BORDERS_TOOLBAR"); }

		public static DictLabelKey getView() { DictLabelKey key; return key = DictLabelKey.create("VIEW_TOOLBAR"); }

		public ToolbarDictLabelKeys()
		{
		}

		/// <summary>
		/// Same hiding copy as in the title class. ObjectImpl.clone runs first with its result
		/// dropped, then object's shallow copy is returned.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object clone;
			return clone = base.MemberwiseClone();
		}

		public override System.String ToString() { System.String text; return text = ObjectImpl.jloToString(this); }
	}
}
