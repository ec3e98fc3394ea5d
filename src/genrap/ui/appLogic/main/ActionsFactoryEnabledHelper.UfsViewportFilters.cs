/*
 * Turns an AppActionsEnabled snapshot into single on/off values, with one nested
 * ocean.models.Filter per UI action. Each filter method shown takes the snapshot as a plain
 * Object, casts it, reads one flag and wraps it in java.lang.Boolean to match the Object-returning
 * filter signature. EnabledFilter reads the snapshot's own flag. The others read through getUfs(),
 * getDocument() or getViewport(), so those sub-objects must be non-null when a filter runs. The
 * filter classes declared here hold no fields, so one instance can be reused.
 */
using genrap.logic.intf.appliers;
using System;

namespace genrap.ui.appLogic.main
{
	public partial class ActionsFactoryEnabledHelper
	{
		/// <summary>
		/// Reports the overall enabled flag of the snapshot rather than the flag of any single
		/// action.
		/// </summary>
		public class EnabledFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// The input must be an AppActionsEnabled. Any other type throws
				// InvalidCastException here. A null input passes the cast and then throws
				// NullReferenceException on the next call.
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				// The bool is boxed as a java.lang.Boolean rather than returned as a C# bool, so
				// callers of filter receive that wrapper type.
				return new java.lang.Boolean(enabled.getEnabled());
			}
		}

		public partial class AddUFExprFilter : ocean.models.Filter
		{
		}

		public class AddUnionEntFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				// Reads from the group returned by getUfs(). Every filter from here through
				// SpecialPasteFilter reads its flag from that same group.
				return new java.lang.Boolean(enabled.getUfs().getAddUnionEnt());
			}
		}

		public class AddUserDefRelFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getAddUserDefRel());
			}
		}

		public class AutoAddUFNamesFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				// A false value from the UFS group is passed on as Boolean false. Nothing here
				// combines it with the overall flag that EnabledFilter reads.
				return new java.lang.Boolean(enabled.getUfs().getAutoAddUFNames());
			}
		}

		public class ClearFilterTextFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getClearFilterText());
			}
		}

		public class EditEntityUFFieldsFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getEditEntityUFFields());
			}
		}

		public class EditUFFormatFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getEditUFFormat());
			}
		}

		public class EditUFNameFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getEditUFName());
			}
		}

		public class MoveToFolderFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getMoveToFolder());
			}
		}

		public class NewFolderFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getNewFolder());
			}
		}

		public class PasteFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getPaste());
			}
		}

		public class PropertiesFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getProperties());
			}
		}

		public class RemoveFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getRemove());
			}
		}

		public class SetPrimaryKeysFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getSetPrimaryKeys());
			}
		}

		public class ShowUfsPropertiesDialogFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getShowUfsPropertiesDialog());
			}
		}

		public class SpecialPasteFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getUfs().getSpecialPaste());
			}
		}

		public class AddUserQueryFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				// Unlike the filters above, this one reads from the document group, so its value
				// does not depend on getUfs().
				return new java.lang.Boolean(enabled.getDocument().getAddUserQuery());
			}
		}

		public class NextPageFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				// Reads from the viewport group. The paging and dialog filters below use that
				// group too, so getViewport() must return non-null for any of them.
				return new java.lang.Boolean(enabled.getViewport().getNextPage());
			}
		}

		public class PrevPageFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				// The previous-page flag is read separately from the next-page flag, so both can
				// be true at once.
				return new java.lang.Boolean(enabled.getViewport().getPrevPage());
			}
		}

		public class ShowPageDialogFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				return new java.lang.Boolean(enabled.getViewport().getShowPageDialog());
			}
		}

		public class ShowZoomDialogFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				// Like the other filters, this one recomputes its value on each call and caches
				// nothing, so it reflects the snapshot passed in at that moment.
				return new java.lang.Boolean(enabled.getViewport().getShowZoomDialog());
			}
		}
	}
}
