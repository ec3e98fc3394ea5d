/*
 * Nested filter classes map an AppActionsEnabled object to a Boolean that reports whether one
 * application action is enabled. Each filter casts its single argument, picks one section of that
 * object, and reads one flag from it. The sections are condition selection (getCondSel), document
 * (getDocument), logic (getLogic, including its undo object) and external links (getLinks).
 * Logic-section flags go through BoolOptionHelper.asBoolean, except IsFormatExprFilter, and every
 * other flag is wrapped in a new java.lang.Boolean. None of the classes declares a field, so no
 * state is shared between calls and one instance can be reused for any number of evaluations.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.main
{
	public partial class ActionsFactoryEnabledHelper
	{
		public partial class ChartToggle3dFilter : ocean.models.Filter
		{
			/// <summary>
			/// Returns the copy made by base.MemberwiseClone. ObjectImpl.clone(this) runs first and
			/// its return value is discarded. If it throws, the exception propagates and no copy is
			/// returned. The same two-step body repeats in every MemberwiseClone in this file.
			/// </summary>
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			/// <summary>
			/// Text comes from ObjectImpl.jloToString rather than the default .NET object text. The
			/// attribute value is copied unchanged onto each ToString in this file and should be
			/// kept as it stands.
			/// </summary>
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CanChangeColumnWidthFilter : ocean.models.Filter
		{
			/// <summary>
			/// The cast accepts only an AppActionsEnabled. Any other type throws
			/// InvalidCastException. A null argument casts to null, and the getLogic call then
			/// throws NullReferenceException instead of returning false. The flag is converted by
			/// BoolOptionHelper.asBoolean rather than wrapped with new java.lang.Boolean.
			/// </summary>
			public virtual Object filter(Object o)
			{
				return helpers.BoolOptionHelper.asBoolean((((logic.intf.appliers.AppActionsEnabled)o).getLogic()).getCanChangeColumnWidth());
			}

			/// <summary>
			/// The constructor only calls the base constructor and the class has no fields, so a
			/// single shared instance gives the same answers as fresh ones.
			/// </summary>
			public CanChangeColumnWidthFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class AddCondSelFilter : ocean.models.Filter
		{
			/// <summary>
			/// The condition-selection section is fetched on every call, so the answer always
			/// reflects the current state. A null section throws here rather than disabling the
			/// action. A new Boolean is allocated each time, so results must be compared by value,
			/// not by reference.
			/// </summary>
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getCondSel()).getAddCondSel());
			}

			public AddCondSelFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CopyCondSelFilter : ocean.models.Filter
		{
			/// <summary>
			/// The enabled state comes from getDeleteCondSel, the flag that DeleteCondSelFilter and
			/// GotoCondSelFilter also read. Changing that getter therefore changes all three
			/// actions together.
			/// </summary>
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getCondSel()).getDeleteCondSel());
			}

			public CopyCondSelFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class DeleteCondSelFilter : ocean.models.Filter
		{
			/// <summary>
			/// Reads the same getDeleteCondSel flag as CopyCondSelFilter, so both filters always give
			/// the same answer for the same state.
			/// </summary>
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// As in the other condition-selection filters, the result is recomputed on each
				// call and nothing is cached between evaluations.
				return new java.lang.Boolean(((actions).getCondSel()).getDeleteCondSel());
			}

			public DeleteCondSelFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class GotoCondSelFilter : ocean.models.Filter
		{
			/// <summary>
			/// Also reads getDeleteCondSel, so this filter, CopyCondSelFilter and DeleteCondSelFilter
			/// always agree for the same state.
			/// </summary>
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// The cast and the null behaviour match the other condition-selection filters. A
				// null getCondSel result throws NullReferenceException.
				return new java.lang.Boolean(((actions).getCondSel()).getDeleteCondSel());
			}

			public GotoCondSelFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class MoveDownCondSelFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// getMoveDownCondSel is read independently of getMoveUpCondSel, so both move
				// actions can be enabled at once or both disabled. The two are never derived from
				// each other here.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getCondSel()).getMoveDownCondSel());
			}

			public MoveDownCondSelFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class MoveUpCondSelFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// The move-up state comes only from getMoveUpCondSel. It has the same cast and
				// null rules as MoveDownCondSelFilter.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getCondSel()).getMoveUpCondSel());
			}

			public MoveUpCondSelFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class PasteCondSelFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// Paste is answered from the condition-selection section through getPaste, not
				// from the document or links sections.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getCondSel()).getPaste());
			}

			public PasteCondSelFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class ShowCondSelDialogFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// This is the last condition-selection flag in the file. It is wrapped in a new
				// java.lang.Boolean like the others in that group.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getCondSel()).getShowCondSelDialog());
			}

			public ShowCondSelDialogFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class SelectDataLimitFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// From here the filters read the document section from getDocument(). A null
				// document section throws NullReferenceException on the flag call.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getDocument()).getSelectDataLimit());
			}

			public SelectDataLimitFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class AssociateReportWithUfnFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// Reads getAssociateReportWithUfn from the document section. It follows the same
				// cast-then-wrap pattern as SelectDataLimitFilter.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getDocument()).getAssociateReportWithUfn());
			}

			public AssociateReportWithUfnFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CloseGrsFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// The enabled state for closing comes only from getCloseGrs in the document
				// section. No other section is consulted.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getDocument()).getCloseGrs());
			}

			public CloseGrsFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class GoOfflineFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// getGoOffline is read from the document section and wrapped in a fresh Boolean on
				// every call.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getDocument()).getGoOffline());
			}

			public GoOfflineFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class MetaDataRetrieveFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// Metadata retrieval is answered from getMetaDataRetrieve in the document section.
				// It has the same null and cast rules as the other document filters.
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				return new java.lang.Boolean(((actions).getDocument()).getMetaDataRetrieve());
			}

			public MetaDataRetrieveFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CanRedoFilter : ocean.models.Filter
		{
			/// <summary>
			/// Redo is read through getLogic().getUndo(), so a null undo object throws
			/// NullReferenceException here. The flag then goes through asBoolean, just as in
			/// CanUndoFilter.
			/// </summary>
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// getLogic() is evaluated before getUndo(), so a null logic section fails first
				// with NullReferenceException, before the undo object is reached.
				return helpers.BoolOptionHelper.asBoolean(((actions).getLogic()).getUndo().getCanRedo());
			}

			public CanRedoFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class SaveUfnFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// getSaveUfn is read from the document section, the same source as
				// AssociateReportWithUfnFilter, but each reads its own flag.
				return new java.lang.Boolean(((actions).getDocument()).getSaveUfn());
			}

			public SaveUfnFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class SelectDataSourceFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// The data-source selection state is read from getSelectDataSource in the document
				// section. It is independent of getSelectDataLimit.
				return new java.lang.Boolean(((actions).getDocument()).getSelectDataSource());
			}

			public SelectDataSourceFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CanUndoFilter : ocean.models.Filter
		{
			/// <summary>
			/// Undo is read through getLogic().getUndo(), the same path as CanRedoFilter, and the
			/// flag goes through asBoolean.
			/// </summary>
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// getCanUndo and getCanRedo are read through separate filters, so each call takes
				// its own value from the undo object.
				return helpers.BoolOptionHelper.asBoolean(((actions).getLogic()).getUndo().getCanUndo());
			}

			public CanUndoFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class IsFormatExprFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// Although this flag comes from the logic section, it is wrapped with new
				// java.lang.Boolean instead of going through BoolOptionHelper.asBoolean like the
				// other logic-section filters.
				return new java.lang.Boolean(((actions).getLogic()).getIsFormatExpr());
			}

			public IsFormatExprFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class AddExternalLinkFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// From here the filters read the external-links section from getLinks(). This one
				// reports getAdd. A null links section throws NullReferenceException.
				return new java.lang.Boolean(((actions).getLinks()).getAdd());
			}

			public AddExternalLinkFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class DeleteExternalLinkFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// getDelete from the links section decides whether deleting an external link is
				// enabled. It is read independently of getAdd and getEdit.
				return new java.lang.Boolean(((actions).getLinks()).getDelete());
			}

			public DeleteExternalLinkFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class EditExternalLinkFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				logic.intf.appliers.AppActionsEnabled actions = (logic.intf.appliers.AppActionsEnabled)o;
				// getEdit is the third links flag. It has the same cast, null and wrapping rules
				// as the add and delete link filters.
				return new java.lang.Boolean(((actions).getLinks()).getEdit());
			}

			public EditExternalLinkFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CanAddGroupItemByEntityFilter : ocean.models.Filter
		{
			/// <summary>
			/// Answers from getCanAddGroupItemByEntity in the logic section, passed through
			/// asBoolean. It has the same cast and null rules as CanChangeColumnWidthFilter.
			/// </summary>
			public virtual Object filter(Object o)
			{
				return helpers.BoolOptionHelper.asBoolean((((logic.intf.appliers.AppActionsEnabled)o).getLogic()).getCanAddGroupItemByEntity());
			}

			public CanAddGroupItemByEntityFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CanAddGroupItemByExprFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// Like the entity variant above, the flag comes from the logic section and passes
				// through asBoolean. A non-AppActionsEnabled argument throws InvalidCastException.
				return helpers.BoolOptionHelper.asBoolean((((logic.intf.appliers.AppActionsEnabled)o).getLogic()).getCanAddGroupItemByExpr());
			}

			public CanAddGroupItemByExprFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CanAddMultipleGroupItemsFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// getCanAddMultipleGroupItems is read separately from the single-item flags, so
				// this filter can answer differently from CanAddGroupItemByEntityFilter and
				// CanAddGroupItemByExprFilter.
				return helpers.BoolOptionHelper.asBoolean((((logic.intf.appliers.AppActionsEnabled)o).getLogic()).getCanAddMultipleGroupItems());
			}

			public CanAddMultipleGroupItemsFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CanGroupByEntityFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// The grouping-by-entity state comes from getCanGroupByEntity in the logic section
				// and is converted by asBoolean.
				return helpers.BoolOptionHelper.asBoolean((((logic.intf.appliers.AppActionsEnabled)o).getLogic()).getCanGroupByEntity());
			}

			public CanGroupByEntityFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public class CanGroupByExprFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// getCanGroupByExpr is the expression counterpart of CanGroupByEntityFilter. It is
				// read from the same logic section with the same conversion.
				return helpers.BoolOptionHelper.asBoolean((((logic.intf.appliers.AppActionsEnabled)o).getLogic()).getCanGroupByExpr());
			}

			public CanGroupByExprFilter() : base()
			{
			}

			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[InnerAttribute]
		public partial class CanRemoveGroupItemFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// The remove state comes from getCanRemoveGroupItem in the logic section via
				// asBoolean. A null argument or a null logic section throws
				// NullReferenceException.
				return helpers.BoolOptionHelper.asBoolean((((logic.intf.appliers.AppActionsEnabled)o).getLogic()).getCanRemoveGroupItem());
			}

			public CanRemoveGroupItemFilter() : base()
			{
			}

			/// <summary>
			/// The copy comes from base.MemberwiseClone after ObjectImpl.clone(this) runs and its
			/// result is discarded, the same two steps as in the other filters.
			/// </summary>
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
	}
}
