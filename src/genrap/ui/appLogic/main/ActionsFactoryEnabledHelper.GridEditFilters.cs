/*
 * Turns flags from an AppActionsEnabled object into filter results, with one small class for each
 * flag reading. Each filter method casts its argument to AppActionsEnabled and reads one getter
 * from getLogic(). The insert filters read theirs from getLogic().getInsert(). Most pass the value
 * to BoolOptionHelper.asBoolean, but IsGridBooleanFilter wraps it in a java.lang.Boolean itself,
 * and CanShowDetailsRowFilter checks the object's own getEnabled first. The filter methods read
 * only their argument and keep nothing between calls, so an instance can be reused in any order.
 */
using System;
using genrap.logic.intf.appliers;
using genrap.ui.appLogic.helpers;
using ocean.models;

namespace genrap.ui.appLogic.main
{
	public partial class ActionsFactoryEnabledHelper
	{
		public partial class CanRemoveGroupItemFilter : Filter
		{
			/// <summary>
			/// Defers entirely to the base ToString, as every ToString override in these classes
			/// does, so the text is whatever Filter supplies.
			/// </summary>
			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanShowGroupByDialogFilter : Filter
		{
			/// <summary>
			/// The result comes from getCanShowGroupByDialog on the object's logic, passed through
			/// BoolOptionHelper.asBoolean.
			/// </summary>
			public virtual object filter(object o)
			{
				// A null argument passes the cast but throws NullReferenceException at getLogic(),
				// and an argument of any other type throws InvalidCastException at the cast; the
				// same holds for every filter method here.
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanShowGroupByDialog());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanUngroupFilter : Filter
		{
			/// <summary>
			/// The result depends only on getCanUngroup, with no check of the object's own
			/// getEnabled.
			/// </summary>
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanUngroup());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class IsImageFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsImage());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class IsGridBooleanFilter : Filter
		{
			public virtual object filter(object o)
			{
				// The cast is kept in a local here only for readability; the outcome matches the
				// inline casts in the other filters.
				AppActionsEnabled anActionsEnabled = (AppActionsEnabled)o;
				// Unlike IsGridFilter and IsGridFilter2, the getIsGrid value is wrapped directly
				// in a new java.lang.Boolean instead of going through BoolOptionHelper.asBoolean.
				return new java.lang.Boolean(anActionsEnabled.getLogic().getIsGrid());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class IsGridFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsGrid());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanFilterFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanFilter());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// Reads getCanExprFilter, a separate flag from the getCanFilter read by CanFilterFilter,
		/// so the two can differ for the same object.
		/// </summary>
		public class CanExprFilterFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanExprFilter());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// Reads the same getIsGrid flag and makes the same call as IsGridFilter, so both give
		/// equal results for the same object.
		/// </summary>
		public class IsGridFilter2 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsGrid());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanSortFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanSort());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanShowDetailsRowFilter : Filter
		{
			public virtual object filter(object o)
			{
				AppActionsEnabled anActionsEnabled = (AppActionsEnabled)o;
				// The object's own enabled state wins over the logic flag. When getEnabled is
				// false, the result is asBoolean(false) and getLogic() is never called. Example:
				// enabled false with getCanShowDetailsRow true gives asBoolean(false). Enabled
				// true with the flag true gives asBoolean(true).
				if (!anActionsEnabled.getEnabled())
					return BoolOptionHelper.asBoolean(false);
				else
					return BoolOptionHelper.asBoolean(anActionsEnabled.getLogic().getCanShowDetailsRow());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanAddAgrFuncMathFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanAddAgrFuncGeneralFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncGeneral());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// Same getter and call as CanAddAgrFuncGeneralFilter, so both return equal results for one
		/// object.
		/// </summary>
		public class CanAddAgrFuncGeneralFilter2 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncGeneral());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// This class and its numbered siblings up to CanAddAgrFuncMathFilter5 all read
		/// getCanAddAgrFuncMath, as CanAddAgrFuncMathFilter does, and return equal results.
		/// </summary>
		public class CanAddAgrFuncMathFilter2 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanAddAgrFuncMathFilter3 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanAddAgrFuncMathFilter4 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanAddAgrFuncMathFilter5 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanCopyFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanCopy());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// Same getCanCopy reading as CanCopyFilter.
		/// </summary>
		public class CanCopyFilter2 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanCopy());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanCutFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanCut());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanInsertColFilter : Filter
		{
			public virtual object filter(object o)
			{
				// The column flag sits on the object from getInsert(), one level below getLogic().
				// If getInsert() returns null, this line throws NullReferenceException.
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getInsert().getCanInsertCol());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanInsertColFilter2 : Filter
		{
			public virtual object filter(object o)
			{
				// Identical to CanInsertColFilter, reading getCanInsertCol through getInsert().
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getInsert().getCanInsertCol());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanInsertRowFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Reads the row flag from the same getInsert() object as the column filters, so
				// rows and columns can be enabled independently.
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getInsert().getCanInsertRow());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanInsertRowFilter2 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getInsert().getCanInsertRow());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanPasteFilter : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanPaste());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// CanPasteFilter2 and CanPasteFilter3 repeat CanPasteFilter exactly, all reading
		/// getCanPaste.
		/// </summary>
		public class CanPasteFilter2 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanPaste());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanPasteFilter3 : Filter
		{
			public virtual object filter(object o)
			{
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanPaste());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public class CanSplitFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Reads getCanSplit without checking getEnabled, so only the logic decides.
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanSplit());
			}

			public override string ToString()
			{
				return base.ToString();
			}
		}

		public partial class CanMergeFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Reads getCanMerge through the same cast and getLogic() path as the other
				// filters.
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanMerge());
			}
		}
	}
}
