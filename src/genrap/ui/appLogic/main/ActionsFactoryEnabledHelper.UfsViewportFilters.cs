using genrap.logic.intf.appliers;
using System;

namespace genrap.ui.appLogic.main
{
	public partial class ActionsFactoryEnabledHelper
	{
		/// <summary>
		/// Each filter maps the action-state object to a single boolean for one action. Every
		/// filter has the same cast-then-read shape, so a new action only needs a new class and a
		/// different getter.
		/// </summary>
		public class EnabledFilter : ocean.models.Filter
		{
			/// <summary>
			/// Reports the overall enabled flag of the action-state object. It does not consult any
			/// of the grouped states used by the other filters.
			/// </summary>
			public virtual Object filter(Object o)
			{
				// The input must be an AppActionsEnabled. Any other object throws
				// InvalidCastException. A null passes the cast but throws on the getter call.
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				// The result is wrapped in a java.lang.Boolean rather than a boxed System.Boolean.
				// Anything that reads this value must expect the J# wrapper type.
				Object result = new java.lang.Boolean(enabled.getEnabled());
				return result;
			}
		}

		public partial class AddUFExprFilter : ocean.models.Filter
		{
		}

		public class AddUnionEntFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// The filters from here to SpecialPasteFilter all read the user-defined-fields
				// group from getUfs(). A null group throws here, not in the cast.
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getAddUnionEnt());
				return result;
			}
		}

		public class AddUserDefRelFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getAddUserDefRel());
				return result;
			}
		}

		public class AutoAddUFNamesFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getAutoAddUFNames());
				return result;
			}
		}

		public class ClearFilterTextFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getClearFilterText());
				return result;
			}
		}

		public class EditEntityUFFieldsFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getEditEntityUFFields());
				return result;
			}
		}

		public class EditUFFormatFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getEditUFFormat());
				return result;
			}
		}

		public class EditUFNameFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getEditUFName());
				return result;
			}
		}

		public class MoveToFolderFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getMoveToFolder());
				return result;
			}
		}

		public class NewFolderFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getNewFolder());
				return result;
			}
		}

		public class PasteFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getPaste());
				return result;
			}
		}

		public class PropertiesFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getProperties());
				return result;
			}
		}

		public class RemoveFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getRemove());
				return result;
			}
		}

		/// <summary>
		/// Primary-key setting is read from the user-defined-fields group, not from the document
		/// group.
		/// </summary>
		public class SetPrimaryKeysFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getSetPrimaryKeys());
				return result;
			}
		}

		/// <summary>
		/// This flag is separate from PropertiesFilter, so the two actions can differ in
		/// availability.
		/// </summary>
		public class ShowUfsPropertiesDialogFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getShowUfsPropertiesDialog());
				return result;
			}
		}

		/// <summary>
		/// Special paste has its own flag, separate from PasteFilter, so the two can be enabled
		/// independently.
		/// </summary>
		public class SpecialPasteFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getUfs().getSpecialPaste());
				return result;
			}
		}

		public class AddUserQueryFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// This is the only filter that reads the document group of the action state.
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getDocument().getAddUserQuery());
				return result;
			}
		}

		public class NextPageFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				// NextPage, PrevPage, ShowPageDialog and ShowZoomDialog all read the viewport
				// group. Their results change only when that group's flags change.
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getViewport().getNextPage());
				return result;
			}
		}

		public class PrevPageFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getViewport().getPrevPage());
				return result;
			}
		}

		public class ShowPageDialogFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getViewport().getShowPageDialog());
				return result;
			}
		}

		public class ShowZoomDialogFilter : ocean.models.Filter
		{
			public virtual Object filter(Object o)
			{
				AppActionsEnabled enabled = (AppActionsEnabled)o;
				Object result = new java.lang.Boolean(enabled.getViewport().getShowZoomDialog());
				return result;
			}
		}
	}
}
