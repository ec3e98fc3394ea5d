/*
 * Shows a dialog where the user picks a target folder for one element or for the selected
 * elements, and can create new folders while it is open. All state lives in one SimpleModel that
 * holds an immutable FolderDialogInputs: the current target, the starting options and the folders
 * created so far. The list reads its items and its selection through filters over that model and
 * writes the selection back through SelectionProc. The New button runs a name dialog, appends the
 * new folder and selects it. On OK the target and the new folders are returned; on cancel a cancel
 * result is returned.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using ocean.models;
using genrap.ufscomp.types;
using genrap.ui.appLogic.ufscomp.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.lang;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using genrap.lang.helpers;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.compLib.@base;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.ufscomp.helperDialogs;
using genrap.ui.compLib.types;

namespace genrap.ui.appLogic.ufscomp
{
	public class UFFolderDialog
	{
		/// <summary>
		/// The constructor builds the whole dialog content, including the list and the button,
		/// before the instance method opens it.
		/// </summary>
		public static FolderDialogResultOption show(ParentComp pc, CompsFactory cf,
			EntityRef parentEnt, string parentName, UFFolderArray folders, string elemNameOrNull, Dictionary dictionary)
		{
			UFFolderDialog fd = new UFFolderDialog(pc, cf, parentEnt, parentName, folders, elemNameOrNull, dictionary);
			return fd.show();
		}

		/// <summary>
		/// Opens a name dialog seeded with the first unused default name and checked by
		/// FolderNameValidator. Returns the entered name on OK and null on cancel, and throws on
		/// any other result. CreateProc treats null as "do nothing".
		/// </summary>
		private String tryGetNewFolderName()
		{
			Validator validator = new FolderNameValidator(this);
			NameDialogResult nd = SingleNameDialog.show(pc, cf, this.getInitName(), validator, this.dictionary.get(
				TitleDictLabelKeys.getNewFolder()), this.dictionary.get(HeaderDictLabelKeys.getNewFolder()), this.dictionary);
			if(nd.isOk())
				return nd.asOk();
			else if(nd.isCancel())
				return null;
			else
            {
				throw Err.errM(nd);
			}
		}

		/**
		* Check folder name against all existing folders *
		*/
		private bool folderExists(System.String name)
		{
			// Reads the current model state, so folders created earlier in this dialog count as
			// taken as well as the starting options.
			FolderOptionArray availableFolders = ((FolderDialogInputs)inputsSM.get()).getAvailable();
			UFFolderArray newFolders = ((FolderDialogInputs)inputsSM.get()).getNewFolders();
			int res = new System.Int32();
			// res is 0 only when both searches miss, so the method returns true when either list
			// holds the name.
			res = findFolder(availableFolders, name) == -1 && findFolder(newFolders, name) == -1 ? 0 : 1;
			return res != 0;
		}

		/// <summary>
		/// Appends 1, 2, … to the dictionary's default name until it is free. The pre-increment
		/// means the first suffix is 1: if "X" and "X1" are taken, this yields "X2".
		/// </summary>
		private System.String getInitName()
		{
			System.String cand = (System.String)dictionary.get(OtherlabelDictLabelKeys.getNewFolderInitName()).get();
			System.String resultName = cand;
			int count = new System.Int32();
			while(folderExists(resultName))
				resultName = cand + ++count;
			return resultName;
		}

		/// <summary>
		/// Returns the index of the first value option whose name matches exactly, or -1. None
		/// entries are skipped, and any other variant throws.
		/// </summary>
		private int findFolder(FolderOptionArray folders, System.String name)
		{
			for(int a = 0; a < folders.size(); ++a)
            {
			    FolderOption o = folders.get(a);
			    if(o.isValue())
                {
					if(StringImpl.equals(o.asValue().getName(), name))
					{
						return a;
					}
                }
			    else if(o.isNone())
                {
				    continue;
                }
			    else
                {
					throw Err.errM(o);
                }
            }
			return -1;
		}

		private int findFolder(UFFolderArray folders, System.String name)
        {
            for (int a = 0; a < folders.size(); ++a)
            {
                UFFolder o = folders.get(a);
                if (StringImpl.equals(o.getName(), name))
                {
                    return a;
                }
            }
			return -1;
        }

		/// <summary>
		/// Reads the model only after the OK/Cancel dialog returns, so it sees every selection and
		/// creation made meanwhile. The target is passed on as stored and may be null after
		/// SelectionProc clears it.
		/// </summary>
		private FolderDialogResultOption show()
		{
			DialogResult res = OkCancelDialog.show(this.pc, this.cf, this.dictionary.get(TitleDictLabelKeys.getMoveToFolder()), this.
				content, this.dictionary);
			if(res.isOK())
			{
				FolderDialogInputs inputs = (FolderDialogInputs)inputsSM.get();
				FolderOption x = inputs.tryGetTarget();
				return FolderDialogResultOption.createOk(FolderDialogResult.create(x, inputs.getNewFolders()));
			}
			else if(res.isCANCEL())
            {
				return FolderDialogResultOption.createCancel();
            }
			else
            {
                throw Err.errM(res);
            }
		}

		/// <summary>
		/// The single holder of dialog state; the inputs are replaced through set rather than
		/// changed in place.
		/// </summary>
		readonly ocean.models.SimpleModel inputsSM;
		readonly Dictionary dictionary;
		readonly CompsFactory cf;
		readonly DialogContent content;
		readonly EntityRef parentEnt;
		readonly string parentName;
		readonly ParentComp pc;
		readonly UFFolderArray folders;
		/// <summary>
		/// Stays EMPTY_PROC until createMainPanel assigns the folder list's focus transfer.
		/// </summary>
		Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

		private UFFolderDialog(ParentComp pc, CompsFactory cf,
			EntityRef parentEnt, string parentName, UFFolderArray folders, string elemNameOrNull, Dictionary dictionary)
		{
			this.pc = pc;
			this.cf = cf;
			this.dictionary = dictionary;
			this.parentEnt = parentEnt;
			this.parentName = parentName;
			this.folders = folders;

			// Initial state has a None target, options made of None followed by each given folder,
			// and no new folders.
			this.inputsSM = new ocean.models.SimpleModel(FolderDialogInputs.create(
				getFirstFolder(folders), getInitFolderOptions(folders), UFFolderArray.EMPTY));

			// Uses the given element name in the header, or the dictionary's "selected elements"
			// label when it is null. createMainPanel runs while this argument is built, which sets
			// initialFocusTransfer before the next statement reads it. Moving that call earlier
			// would pass the empty proc.
			this.content = new DialogContent(this.dictionary.get(HeaderDictLabelKeys.getMoveToFolder(),
				elemNameOrNull == null ? this.dictionary.get(OtherlabelDictLabelKeys.getFolderSelectedElems()) :
				new ConstModel(elemNameOrNull)), createMainPanel());

			this.content.setInitialFocusTransfer(initialFocusTransfer);
		}

		/// <summary>
		/// Ignores its argument and always starts with no folder selected.
		/// </summary>
		private FolderOption getFirstFolder(UFFolderArray folders)
		{
			return FolderOption.createNone();
		}

		private CompHandle createMainPanel()
		{
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			panel.add(this.cf.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getFolders())), NewGridLayout.createConstrain
				(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_NORMAL_INSETS));

			// The list is the component that takes focus first, so its focus transfer is kept for
			// the dialog content.
			CompHandle theFocusableComp = createFolderList();
			initialFocusTransfer = theFocusableComp.getFocusTransfer();
			panel.add(theFocusableComp, NewGridLayout.createConstrain(0, 1, 1, 2,
				LayoutConstsFunc.VERT_NORMAL_HORIZ_NORMAL_INSETS));

			panel.add(createNewButton(), NewGridLayout.createConstrain(1, 2, 1, 2,
				NewGridLayout.STRETCH, NewGridLayout.BEGIN));
			return panel.getHandle();
		}

		private CompHandle createNewButton()
		{
			Proc proc = new CreateProc(this);
			genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(proc, ImageOption.createNone(), Shortcut.createNone(),
				dictionary.get(TooltipDictLabelKeys.getNewFolder()), CompsHelper.MODEL_TRUE, null);
			CompHandle res = CompsHelper.createButton(cf, act);

			return res;
		}

		private sealed class CreateProc : Proc
		{
			public CreateProc(UFFolderDialog system)
			{
				this.system = system;
			}
			public void run()
			{
				// On a name, the folder gets a temporary ident made unique among the folders
				// passed in under the same parent. It is appended to the new folders and made the
				// target. Both changes go into one set call on the model.
				string tmpFolderName = system.tryGetNewFolderName();
				if(tmpFolderName != null)
				{
					FolderDialogInputs inputs = (FolderDialogInputs)system.inputsSM.get();
					UFFolderArray newFolders = inputs.getNewFolders();
					UFFolder newFolder = UFFolder.create(system.getUniqueIdent(tmpFolderName,
						system.parentEnt, system.folders), tmpFolderName, system.parentEnt, AttrRefArray.EMPTY);
					newFolders = newFolders.add(newFolder);
					inputs = inputs.setNewFolders(newFolders);
					inputs = inputs.setTarget(FolderOption.createValue(newFolder));
					system.inputsSM.set(inputs);
				}
			}
			private readonly UFFolderDialog system;
		}

		/// <summary>
		/// Tries the bare name first, then appends a counter starting at 0: if "A" is taken, "A0"
		/// follows, then "A1". This differs from getInitName, whose suffixes start at 1.
		/// </summary>
		private System.String getUniqueIdent(System.String name, EntityRef parent, UFFolderArray all)
		{
			System.String curident = name;
			int postcount = new System.Int32();
			while(find(all, curident, parent) != -1)
			{

				curident = new java.lang.StringBuffer().append(name).append(postcount++).ToString();
			}
			return curident;
		}

		/// <summary>
		/// A match needs both the same parent entity and an equal temporary ident; the folder name
		/// itself is not compared.
		/// </summary>
		private int find(UFFolderArray folders, System.String ident, EntityRef parent)
		{
			for(int a = 0; a < folders.size(); ++a)
            {
                if(folders.get(a).getParent().eq(parent) && StringImpl.equals(folders.get(a).getTmpIdent(), ident))
                {
                    return a;
                }
            }
            return -1;
        }

		/// <summary>
		/// None always comes first, followed by each folder in the order given.
		/// </summary>
		private FolderOptionArray getInitFolderOptions(UFFolderArray folders)
		{
			FolderOptionArray res = FolderOptionArray.EMPTY;
            res = res.add(FolderOption.createNone());
			for(int a = 0; a < folders.size(); ++a)
            {
                res = res.add(FolderOption.createValue(folders.get(a)));
            }
			return res;
		}

		private CompHandle createFolderList()
		{
			ListFilter listFilter = new FolderListFilter(this);

			ocean.common.ArgProc listFocusTransfer = new SelectionProc(this);
			// The selection model and the items model are both filtered views over the same inputs
			// model. TargetFilter yields the selected option and ItemsFilter yields the sorted
			// items.
			ocean.models.Model sizeModel = new FilterModel(inputsSM.getModel(), new TargetFilter(this));
			ocean.models.Model itemsModel = new FilterModel(inputsSM.getModel(), new ItemsFilter(this));
			ListAction la = new ListAction(listFocusTransfer, CompsHelper.MODEL_TRUE,
				sizeModel, itemsModel, listFilter);
			return cf.createNewList(RowGraphicUnit.create(7), CharGraphicUnit.create(30), la, null);
		}

		/// <summary>
		/// Sorts the array in place and returns the same array.
		/// </summary>
		private object[] sort(object[] vals)
		{
			Sorter.sort(vals, new FolderComparator(this));
			return vals;
		}

		private sealed class FolderNameValidator:Validator
		{
			public FolderNameValidator(UFFolderDialog system)
			{
				this.system = system;
			}
			/// <summary>
			/// Rejects a name already used by any option or new folder, with the dictionary's
			/// message and the name. Otherwise the name is accepted unchanged.
			/// </summary>
			public ValidationResult validate(object o)
			{
				System.String name = (System.String)o;
				System.String error = (System.String)system.dictionary.get(MessageDictLabelKeys.getFolderExists()).get();

				if(system.folderExists(name))
                {
                    return ValidationResult.createSynInvalid(Invalid.create(error, name));
                }
				else
				    return ValidationResult.createValid(name);
			}
			private readonly UFFolderDialog system;
		}

		private sealed class FolderListFilter : ListFilter
		{
			public FolderListFilter(UFFolderDialog system)
			{
				this.system = system;
			}
			/// <summary>
			/// The None option is shown as the parent name in brackets, e.g. "[Parent]".
			/// </summary>
			public ListItem convert(object o)
			{
				FolderOption fo = (FolderOption)o;
                if(fo.isValue())
                {
                    return ListItem.create(fo.asValue().getName(), null, null, null);
                }
                else if(fo.isNone())
                {
                    return ListItem.create("[" + system.parentName + "]", null, null, null);
                }
                else
                {
                    throw Err.errM(fo);
                }
			}
			private readonly UFFolderDialog system;
		}

		private sealed class SelectionProc : ocean.common.ArgProc
		{
			public SelectionProc(UFFolderDialog system)
			{
				this.system = system;
			}
			/// <summary>
			/// The list reports its selection as an ObjectOption. No selection stores a null target
			/// rather than FolderOption None, and TargetFilter maps that null back to ObjectOption
			/// none.
			/// </summary>
			public void run(object o)
			{
				FolderDialogInputs fo = (FolderDialogInputs)system.inputsSM.get();
				ObjectOption oo = (ObjectOption)o;
				if(oo.isValue())
				{
					fo = fo.setTarget((FolderOption)oo.asValue());
				}
                else if(oo.isNone())
				{
					fo = fo.setTarget(null);
				}
				else
                {
                    throw Err.errM(oo);
                }
				system.inputsSM.set(fo);
			}
			private readonly UFFolderDialog system;
		}

		private sealed class TargetFilter : Filter
		{
			public TargetFilter(UFFolderDialog system)
			{
				this.system = system;
			}
			public object filter(object o)
			{
				// Wraps the stored target for the list; a null target becomes ObjectOption none.
				FolderOption fo = ((FolderDialogInputs)o).tryGetTarget();
				if(fo != null)
				{
					return ObjectOption.createValue(fo);
				}
				else
				{
					return ObjectOption.createNone();
				}
			}
			private readonly UFFolderDialog system;
		}

		private sealed class ItemsFilter : Filter
		{
			public ItemsFilter(UFFolderDialog system)
			{
				this.system = system;
			}
			/// <summary>
			/// Builds one array of the starting options followed by each new folder wrapped as a
			/// value option, then sorts it with FolderComparator.
			/// </summary>
			public object filter(object o)
			{
				FolderDialogInputs inputs = (FolderDialogInputs)o;
				FolderOptionArray available = inputs.getAvailable();
				UFFolderArray newFolders = inputs.getNewFolders();
                object[] toSort = new object[available.size() + newFolders.size()];
				int a;
                for(a = 0; a < available.size(); ++a)
                {
                    toSort[a] = available.get(a);
                }
                for(int b = 0; b < newFolders.size(); ++b)
                {
                    toSort[b + available.size()] = FolderOption.createValue(newFolders.get(b));
                }
                object res = system.sort(toSort);
				return res;
			}
			private readonly UFFolderDialog system;
		}

		private class FolderComparator : FullComparator
		{
			public FolderComparator(UFFolderDialog system)
			{
				this.system = system;
			}
			/// <summary>
			/// None sorts before every value and equals another None. Values compare by ordinal
			/// order of their upper-cased names: for "beta" and "Alpha", "BETA" &gt; "ALPHA", so
			/// Alpha comes first. Any other variant throws.
			/// </summary>
			public int compare(object o1, object o2)
			{
				FolderOption fo1 = (FolderOption)o1;
				FolderOption fo2 = (FolderOption)o2;
				if(fo1.isValue())
				{
					if(fo2.isValue())
					{
						return System.String.CompareOrdinal(fo1.asValue().getName().ToUpper(), fo2.asValue().getName().ToUpper());
					}
                    else if(fo2.isNone())
                    {
                        return 1;
                    }
                    else
                    {
                        throw Err.errM(fo2);
                    }
				}
                else if(fo1.isNone())
                {
                    if(fo2.isValue())
                    {
                        return -1;
                    }
                    else if(fo2.isNone())
                    {
                        return 0;
                    }
                    else
                    {
                        throw Err.errM(fo2);
                    }
                }
                else
                {
                    throw Err.errM(fo1);
                }
			}
			private readonly UFFolderDialog system;
		}
	}
}
