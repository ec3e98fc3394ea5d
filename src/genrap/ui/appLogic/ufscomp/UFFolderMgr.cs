// Folders of the semantic layer tree: new folder, rename, remove, move fields and expressions into a folder.
using genrap.lang.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.ufscomp.helperDialogs;
using genrap.ui.appLogic.ufscomp.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.ufscomp
{
	/// <summary>
	/// Folders belong to one entity and group its fields and expressions in the tree; they live
	/// in the semantic layer (UFSchema) of the open document, which the logic commands change.
	/// </summary>
	public class UFFolderMgr
	{
		private readonly CompsFactory cf;
		private readonly ParentComp pc;
		private readonly Model logicM;
		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		private readonly Dictionary dictionary;

		public UFFolderMgr(CompsFactory cf, ParentComp pc, Model logicM, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, Dictionary dictionary)
		{
			this.cf = cf;
			this.pc = pc;
			this.logicM = logicM;
			this.logicMM = logicMM;
			this.dictionary = dictionary;
		}

		private UFSchema getUfs()
		{
			return ((genrap.logic.intf.appliers.ExtLogic)logicM.get()).getUfs();
		}

		/// <summary>
		/// The folders of one entity, in schema order.
		/// </summary>
		private UFFolderArray getFolders(EntityRef parent)
		{
			UFFolderArray all = getUfs().getFolders();
			UFFolderArray result = UFFolderArray.EMPTY;
			for (int i = 0; i < all.size(); i++)
			{
				if (all.get(i).getParent().eq(parent))
				{
					result = result.add(all.get(i));
				}
			}
			return result;
		}

		/// <summary>
		/// Asks for a folder name; null when cancelled. A name another folder of the entity already
		/// has is refused.
		/// </summary>
		private string tryGetName(string initName, EntityRef parent, string ownNameOrNull)
		{
			Validator validator = new FolderNameValidator(this, parent, ownNameOrNull);
			NameDialogResult res = SingleNameDialog.show(pc, cf, initName, validator, dictionary.get(TitleDictLabelKeys.getNewFolder()), dictionary.get(HeaderDictLabelKeys.getNewFolder()), dictionary);
			if (res.isOk())
			{
				return res.asOk();
			}
			if (res.isCancel())
			{
				return null;
			}
			throw Err.errM(res);
		}

		public virtual void newFolder(EntityRef ent)
		{
			string name = tryGetName("", ent, null);
			if (name != null)
			{
				logicMM.newFolder(name, ent);
			}
		}

		public virtual void editFolderName(UFFolder folder)
		{
			string name = tryGetName(folder.getName(), folder.getParent(), folder.getName());
			if (name != null && !name.Equals(folder.getName()))
			{
				setFolderName(folder, name);
			}
		}

		public virtual void setFolderName(UFFolder folder, string name)
		{
			logicMM.setFolderName(folder, name);
		}

		public virtual void removeFolders(UFFolderArray folders)
		{
			logicMM.removeFolders(folders);
		}

		/// <summary>
		/// The selected fields and expressions (all of one entity) go to the folder chosen in the
		/// folder dialog, which may also create new folders; "no folder" takes them out of their
		/// folders.
		/// </summary>
		public virtual void moveToFolder(UFStorableInFolderElems elems)
		{
			if (elems.size() == 0)
			{
				return;
			}
			EntityRef parent = null;
			AttrRefArray attrs = AttrRefArray.EMPTY;
			for (int i = 0; i < elems.size(); i++)
			{
				UFStorableInFolderElem elem = elems.get(i);
				genrap.ufscomp.types.ExtEntityAttrRef attr;
				if (elem.isAttr())
				{
					attr = elem.asAttr();
				}
				else if (elem.isUfExpr())
				{
					attr = elem.asUfExpr();
				}
				else
				{
					throw Err.errM(elem);
				}
				parent = attr.getEntity().getEntity();
				attrs = attrs.add(attr.getAttr());
			}
			string elemNameOrNull = attrs.size() == 1 ? attrs.get(0).getKey() : null;
			string parentName = genrap.ufn.helpers.UFNHelpers.getEntityUFName(getUfs().getNames(), parent.getEntityName());
			FolderDialogResultOption res = UFFolderDialog.show(pc, cf, parent, parentName, getFolders(parent), elemNameOrNull, dictionary);
			if (res.isCancel())
			{
				return;
			}
			if (!res.isOk())
			{
				throw Err.errM(res);
			}
			FolderDialogResult result = res.asOk();
			FolderOption target = result.tryGetTarget();
			UFFolderOption ufTarget = (target == null || target.isNone()) ? UFFolderOption.createNone() : UFFolderOption.createFolder(target.asValue());
			logicMM.moveToFolder(result.getNewFolders(), attrs, ufTarget, parent);
		}

		/// <summary>
		/// A renamed expression stays in its folder under the new name.
		/// </summary>
		public virtual void updateFolderForUFExpr(EntityAttrRef exprRef, UFName name)
		{
			if (name.isNormal())
			{
				logicMM.updateFolderForUFExpr(exprRef, name.asNormal());
			}
		}

		private sealed class FolderNameValidator : Validator
		{
			private readonly UFFolderMgr mgr;
			private readonly EntityRef parent;
			private readonly string ownNameOrNull;

			public FolderNameValidator(UFFolderMgr mgr, EntityRef parent, string ownNameOrNull)
			{
				this.mgr = mgr;
				this.parent = parent;
				this.ownNameOrNull = ownNameOrNull;
			}

			public ValidationResult validate(object o)
			{
				string name = (string)o;
				UFFolderArray folders = mgr.getFolders(parent);
				for (int i = 0; i < folders.size(); i++)
				{
					string existing = folders.get(i).getName();
					if (existing.Equals(name) && !existing.Equals(ownNameOrNull))
					{
						string error = (string)mgr.dictionary.get(MessageDictLabelKeys.getFolderExists()).get();
						return ValidationResult.createSynInvalid(Invalid.create(error, name));
					}
				}
				return ValidationResult.createValid(name);
			}
		}
	}
}
