/*
 * Builds the six enabled flags of the conditional selection component. When the component is
 * disabled, every flag is false. Otherwise the flags come from `isSelection`, the selected list
 * item, its position within its group, and the clipboard, with the "selected" result filling two
 * of the six positions.
 */
using genrap.logic.intf.appliers;
using genrap.reportschema.document;

namespace genrap.logic.appliers.helpers
{
	public class CondSelActionsFunc
	{
		public static CondSelComp updateActionsEnabled(CondSelComp condSel, bool isSelection, bool enabled)
		{
			CondSelComp temp_CondSelComp;
			if (!enabled)
			{
				temp_CondSelComp = condSel.setActionsEnabled(CondSelActionsEnabled.create(false, false, false, false, false, false));
			}
			else
			{
				bool temp_bool;
				temp_bool = CondSelActionsFunc.getIsSelected(condSel);
				bool temp_bool2;
				temp_bool2 = CondSelActionsFunc.getIsSelectedExceptFirst(condSel);
				bool temp_bool3;
				temp_bool3 = CondSelActionsFunc.getIsSelectedExceptLast(condSel);
				bool temp_bool4;
				temp_bool4 = CondSelActionsFunc.getCanPaste(condSel, isSelection);
				CondSelActionsEnabled temp_CondSelActionsEnabled;
				temp_CondSelActionsEnabled = CondSelActionsEnabled.create(isSelection, temp_bool, temp_bool3, temp_bool2, temp_bool, temp_bool4);
				temp_CondSelComp = condSel.setActionsEnabled(temp_CondSelActionsEnabled);
			}
			return temp_CondSelComp;
		}

		/// <summary>
		/// Pasting needs both a selection and a non-null clipboard.
		/// </summary>
		private static bool getCanPaste(CondSelComp condSel, bool isSelection)
		{
			int temp_int;
			if (!isSelection || (object)condSel.tryGetClipboard() == null)
			{
				temp_int = 0;
			}
			else
			{
				temp_int = 1;
			}
			bool temp_bool;
			temp_bool = temp_int != 0;
			return temp_bool;
		}

		/// <summary>
		/// True only when an item is selected and its `getIx` is above 0. An item at ix 0 or ix −1
		/// gives false.
		/// </summary>
		private static bool getIsSelectedExceptLast(CondSelComp condSel)
		{
			CondSelList temp_CondSelList;
			temp_CondSelList = condSel.getList();
			int temp_int;
			temp_int = temp_CondSelList.getSelected();
			bool temp_bool;
			if (temp_int < 0)
			{
				temp_bool = false;
			}
			else
			{
				CondSelItem temp_CondSelItem;
				temp_CondSelItem = temp_CondSelList.getItems().@get(temp_int);
				int temp_int2;
				if (temp_CondSelItem.getIx() == -1 || temp_CondSelItem.getIx() <= 0)
				{
					temp_int2 = 0;
				}
				else
				{
					temp_int2 = 1;
				}
				temp_bool = temp_int2 != 0;
			}
			return temp_bool;
		}

		/// <summary>
		/// True when the selected item's ix is below its group size minus 1. For a group of 3, ix 1
		/// gives true and ix 2 gives false; ix −1 always gives false.
		/// </summary>
		private static bool getIsSelectedExceptFirst(CondSelComp condSel)
		{
			CondSelList temp_CondSelList;
			temp_CondSelList = condSel.getList();
			int temp_int;
			temp_int = temp_CondSelList.getSelected();
			bool temp_bool;
			if (temp_int < 0)
			{
				temp_bool = false;
			}
			else
			{
				CondSelItem temp_CondSelItem;
				temp_CondSelItem = temp_CondSelList.getItems().@get(temp_int);
				int temp_int2;
				temp_int2 = CondSelActionsFunc.getCondSelNumber(temp_CondSelList.getSelections(), temp_CondSelItem.getIxx());
				int temp_int3;
				if (temp_CondSelItem.getIx() == -1 || temp_CondSelItem.getIx() >= temp_int2 - 1)
				{
					temp_int3 = 0;
				}
				else
				{
					temp_int3 = 1;
				}
				temp_bool = temp_int3 != 0;
			}
			return temp_bool;
		}

		/// <summary>
		/// The group size is the number of entries in the selections array at index `ixx`.
		/// </summary>
		private static int getCondSelNumber(ContentModifierDataArrays arrays, int ixx)
		{
			int temp_int;
			temp_int = arrays.@get(ixx).size();
			return temp_int;
		}

		/// <summary>
		/// A negative selected index means no item is selected.
		/// </summary>
		private static bool getIsSelected(CondSelComp condSel)
		{
			int temp_int;
			if (condSel.getList().getSelected() < 0)
			{
				temp_int = 0;
			}
			else
			{
				temp_int = 1;
			}
			bool temp_bool;
			temp_bool = temp_int != 0;
			return temp_bool;
		}

		public CondSelActionsFunc()
		{
		}
	}
}
