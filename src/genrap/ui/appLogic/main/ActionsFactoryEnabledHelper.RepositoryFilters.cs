/*
 * Nested Filter classes that each turn an AppActionsEnabled state object into an enabled flag for
 * one UI command, returned as an Object through the filter(Object) method. Each filter casts its
 * argument to AppActionsEnabled and reads one flag, from the object itself or from its
 * getDocument, getRepository, getLogic or getUfs sub-objects; RepositoryGotoLinkedFilter alone
 * combines two flags. The getLogic().getCan... readers pass their value through
 * BoolOptionHelper.asBoolean, and the rest wrap a plain bool in a new java.lang.Boolean. The
 * classes shown here declare no fields, so a filter's result depends only on the state object
 * passed in, and filters can be called in any order or reused. Most classes also repeat the same
 * MemberwiseClone and ToString pair, which wraps platform copying and string conversion for the J#
 * runtime.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.models;

namespace genrap.ui.appLogic.main
{

	public partial class ActionsFactoryEnabledHelper
	{
		public partial class CanMergeFilter : ocean.models.Filter
		{
			/// <summary>
			/// The new modifier hides Object's protected MemberwiseClone behind a public virtual
			/// one, so code outside the class can copy a filter; the object handed back is
			/// base.MemberwiseClone's shallow field-by-field copy.
			/// </summary>
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			/// <summary>
			/// String conversion goes through the J# runtime helper ObjectImpl.jloToString instead
			/// of the default .NET Object.ToString, so the text comes from that helper.
			/// </summary>
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class ChangeCellMarginsFilter : Filter
		{
			/// <summary>
			/// The cast throws InvalidCastException when o is not an AppActionsEnabled, and a null
			/// o passes the cast but then fails with NullReferenceException at getLogic; each
			/// filter in this file behaves the same way on bad input.
			/// </summary>
			public virtual Object filter(Object o)
			{
				// This value goes through BoolOptionHelper.asBoolean instead of being wrapped
				// directly, because getCanInsertCol is handed to the helper rather than used as a
				// plain bool. The same applies to the other getLogic().getCan... readers in
				// CanChangeRowHeightFilter, SortAscendingFilter and SortDescendingFilter.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((genrap.logic.intf.appliers.AppActionsEnabled)o).getLogic().getInsert().getCanInsertCol());
			}
			/// <summary>
			/// The copy is made by base.MemberwiseClone, so reference fields in a copy point to the
			/// same objects as in the source.
			/// </summary>
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class ShowMetadataEditorFilter : Filter
		{
			/// <summary>
			/// Reads the document-level ShowMetadataEditor flag, so the result follows the open
			/// document and not the repository or logic state.
			/// </summary>
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// A new java.lang.Boolean is created on each call, so two results with the same
				// value are different objects; callers should compare the wrapped values, not the
				// references.
				return new java.lang.Boolean(appActionsEnabled.getDocument().getShowMetadataEditor());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class FirstOddlParamFilter : Filter
		{
			/// <summary>
			/// FirstOddlParamFilter, LastOddlParamFilter, NextOddlParamFilter and PrevOddlParamFilter
			/// all return getOddlParamsActionsEnabled. They are separate classes, so each command can
			/// later get its own rule without affecting the others.
			/// </summary>
			public virtual Object filter(Object o)
			{
				// The cast is stored once in a local and then read, which gives the same result as
				// the inline cast used by the BoolOptionHelper filters.
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(appActionsEnabled.getOddlParamsActionsEnabled());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class LastOddlParamFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// The flag is read straight off the state object, not from one of its sub-objects,
				// so it does not change with the document or repository flags.
				return new java.lang.Boolean(appActionsEnabled.getOddlParamsActionsEnabled());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class NextOddlParamFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// With getOddlParamsActionsEnabled true, this and its three sibling filters all
				// return a Boolean wrapping true, so the four navigation commands are enabled as a
				// group.
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(appActionsEnabled.getOddlParamsActionsEnabled());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class PrevOddlParamFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Same shared flag as the other three navigation filters; a false value disables
				// previous along with first, last and next.
				return new java.lang.Boolean(appActionsEnabled.getOddlParamsActionsEnabled());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// This follows the document's prompt-all-parameters setting, not the shared
		/// parameter-actions flag used by FirstOddlParamFilter to PrevOddlParamFilter.
		/// </summary>
		public class PromptAllParamsFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// For a document whose PromptAllParams is true this returns Boolean(true) even
				// when getOddlParamsActionsEnabled is false, since the two flags are read
				// separately.
				return new java.lang.Boolean(appActionsEnabled.getDocument().getPromptAllParams());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RefreshDataFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// getEnabled is not consulted here, so the result follows the document's
				// RefreshData flag alone.
				return new java.lang.Boolean(appActionsEnabled.getDocument().getRefreshData());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// The repository filters from RepositoryAddLinkFilter to RepositorySaveAsFilter read only
		/// the repository state object. None of them combines it with getEnabled, unlike
		/// RepositoryGotoLinkedFilter.
		/// </summary>
		public class RepositoryAddLinkFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// getAddLink is a flag of its own on the repository state, so add-link can differ
				// from the commands that test only getIsOpen.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getAddLink());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// RepositoryCloseFilter, RepositoryCreateDirFilter, RepositoryCreateReportFilter,
		/// RepositoryOpenReportFilter, RepositorySaveFilter and RepositorySaveAsFilter all test only
		/// that the repository is open. Changing one class leaves the others unchanged.
		/// </summary>
		public class RepositoryCloseFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// The result is the repository's open state, wrapped in a Boolean.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getIsOpen());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositoryCreateDirFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Same getIsOpen test as closing the repository, so creating a directory is
				// enabled exactly when closing is.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getIsOpen());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositoryCreateReportFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Creating a report depends only on getIsOpen, not on getEdit or any document
				// flag.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getIsOpen());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositoryDeleteFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Delete reads its own getDelete flag, not getIsOpen, so its result can differ
				// from the open-state filters for the same repository.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getDelete());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Edit and EditLabel are separate flags. RepositoryEditLabelFilter and
		/// RepositoryMoveNodeFilter both use EditLabel, while RepositoryEditFilter uses Edit.
		/// </summary>
		public class RepositoryEditFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Reads getEdit, so editing a node is decided apart from renaming and moving,
				// which use getEditLabel.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getEdit());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositoryEditLabelFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// getEditLabel is also read by RepositoryMoveNodeFilter, so a change to how that
				// flag is set affects both commands.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getEditLabel());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositoryGotoLinkedFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// The && short-circuits: when getEnabled is false the result is Boolean(false) and
				// getLogic is never called; with getEnabled true and getRepositoryLinkActive false
				// the result is also false, and only true with true gives Boolean(true).
				return new java.lang.Boolean(appActionsEnabled.getEnabled() && appActionsEnabled.getLogic().getRepositoryLinkActive());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositoryMoveNodeFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Moving a node reuses the EditLabel flag instead of a move flag, so it is enabled
				// exactly when label editing is.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getEditLabel());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositoryOpenReportFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Opening a report needs only an open repository, the same test as closing and
				// saving.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getIsOpen());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositoryPasteNodeFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Paste reads getPasteNode alone, so an open repository by itself does not enable
				// it.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getPasteNode());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositorySaveFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Saving is tied to getIsOpen, not to getEdit or getDelete.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getIsOpen());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class RepositorySaveAsFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Save As uses the same open-state test as Save, so the two commands always share
				// a result.
				return new java.lang.Boolean(appActionsEnabled.getRepository().getIsOpen());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class CanChangeRowHeightFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// The row-height flag comes from getLogic and is passed to
				// BoolOptionHelper.asBoolean, whose return value is handed back unchanged as the
				// Object result.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((genrap.logic.intf.appliers.AppActionsEnabled)o).getLogic().getCanChangeRowHeight());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// SortAscendingFilter and SortDescendingFilter read the same getCanDefaultSort value, so the
		/// two commands are always enabled together.
		/// </summary>
		public class SortAscendingFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// Reads getLogic().getCanDefaultSort through BoolOptionHelper.asBoolean, like the
				// other getCan... filters in this file.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((genrap.logic.intf.appliers.AppActionsEnabled)o).getLogic().getCanDefaultSort());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class SortDescendingFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// The expression is the same as in SortAscendingFilter, so any change to one
				// should be matched in the other to keep the two sort commands in step.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((genrap.logic.intf.appliers.AppActionsEnabled)o).getLogic().getCanDefaultSort());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class IsFontAvailableFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Unlike the getCan... readers, this wraps getIsFontAvailable directly in a new
				// java.lang.Boolean without BoolOptionHelper.
				return new java.lang.Boolean(appActionsEnabled.getLogic().getIsFontAvailable());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// The user-filter filters AddFilterEntFilter, AddUFExpressionFilter and AddUFExprFilter
		/// each read a different flag from getUfs():
		/// AddFilterEnt, AddUFExpression and AddUFExpr. The last two are distinct getters despite
		/// their similar names.
		/// </summary>
		public class AddFilterEntFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// Reads AddFilterEnt from the user-filter state object returned by getUfs, not
				// from the document or repository.
				return new java.lang.Boolean(appActionsEnabled.getUfs().getAddFilterEnt());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			/// <summary>
			/// Delegates to ObjectImpl.jloToString, like the other filters here.
			/// </summary>
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class AddUFExpressionFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// getAddUFExpression is read here, the longer of the two similarly named getters
				// on getUfs.
				return new java.lang.Boolean(appActionsEnabled.getUfs().getAddUFExpression());
			}
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public partial class AddUFExprFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				genrap.logic.intf.appliers.AppActionsEnabled appActionsEnabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
				// getAddUFExpr is read here, the shorter-named getter, which is a separate flag
				// from getAddUFExpression.
				return new java.lang.Boolean(appActionsEnabled.getUfs().getAddUFExpr());
			}
			/// <summary>
			/// Public copy of this filter made by base.MemberwiseClone; since the class shown
			/// declares no fields, a copy gives the same filter results as the original.
			/// </summary>
			public new virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}

	}
}
