// Manager of the privileges command (which entities, attributes and functions each user group of the semantic layer may use), and the privilege helpers the privileges dialog uses.
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// The privileges belong to the semantic layer (UFN); the dialog edits a copy and OK stores
	/// the result in the open document.
	/// </summary>
	public class PrivilegesMgr
	{
		/// <summary>
		/// A group that forbids nothing: negative kind with an empty forbidden set and no dangerous
		/// function forbidden. Shown when no group (or an unknown one) is selected.
		/// </summary>
		public static readonly PrivilegeGroup EMPTY_GROUP = emptyPrivilegeGroup("");

		public readonly Proc showPrivilegesDialogActionProc;

		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly Model logicM;
		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		private readonly Model erSchemaM;
		private readonly Dictionary dictionary;
		private readonly Model ufsConfM;

		public PrivilegesMgr(ParentComp pc, CompsFactory cFactory, Model logicM, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, Model erSchemaM, Dictionary dictionary, Model ufsConfM)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.logicM = logicM;
			this.logicMM = logicMM;
			this.erSchemaM = erSchemaM;
			this.dictionary = dictionary;
			this.ufsConfM = ufsConfM;
			showPrivilegesDialogActionProc = new ShowPrivilegesDialogProc(this);
		}

		/// <summary>
		/// A new group under the given name, forbidding nothing.
		/// </summary>
		public static PrivilegeGroup emptyPrivilegeGroup(string name)
		{
			Privileges none = Privileges.create(Entities.EMPTY, FunctionRefs.EMPTY);
			return PrivilegeGroup.create(name, PrivilegeKind.createNegative(), none, DangerousFuncs.create(false, false));
		}

		/// <summary>
		/// True when attrRefs names every attribute of the entity in the schema (an entity the
		/// schema does not know is never complete).
		/// </summary>
		public static bool isAll(EntityRef ent, AttrRefs attrRefs, ERSchema er)
		{
			Entity entity = er.getEntities().tryGet(ent.getEntityName());
			if (entity == null)
			{
				return false;
			}
			RecAttrType.Entry[] attrs = entity.getAttr().getAll();
			for (int i = 0; i < attrs.Length; i++)
			{
				if (attrRefs.find(AttrRef.create(attrs[i].key)) < 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Every attribute of the entity except attr, in schema order; e.g. attributes a, b, c
		/// without b give {a, c}.
		/// </summary>
		public static AttrRefs getAllAttrsWithout(EntityRef ent, AttrRef attr, ERSchema er)
		{
			AttrRefs result = AttrRefs.EMPTY;
			Entity entity = er.getEntities().tryGet(ent.getEntityName());
			if (entity == null)
			{
				return result;
			}
			RecAttrType.Entry[] attrs = entity.getAttr().getAll();
			for (int i = 0; i < attrs.Length; i++)
			{
				AttrRef curr = AttrRef.create(attrs[i].key);
				if (!curr.eq(attr))
				{
					result = result.add(curr);
				}
			}
			return result;
		}

		/// <summary>
		/// True when the group is positive (lists what is allowed) and allows the whole entity.
		/// </summary>
		public static bool isAllPositive(PrivilegeGroup group, EntityRef ent)
		{
			PrivilegeKind kind = group.getPrivilegeKind();
			if (!kind.isPositive())
			{
				return false;
			}
			EntityPrivilege entPrivilege = kind.asPositive().getEntities().tryGet(ent.getEntityName());
			return entPrivilege != null && entPrivilege.getAttrs().isAll();
		}

		/// <summary>
		/// Needs an open document; a cancelled dialog changes nothing.
		/// </summary>
		private void showPrivilegesDialog()
		{
			genrap.logic.intf.appliers.ExtLogic logic = (genrap.logic.intf.appliers.ExtLogic)logicM.get();
			genrap.ufn.intf.types.UFSchema ufs = logic.getUfs();
			SchemaPrivileges privileges = ufs.tryGetPrivileges();
			if (privileges == null)
			{
				privileges = SchemaPrivileges.create(GroupOption.createNone(), PrivilegeGroups.EMPTY);
			}
			ERSchema er = (ERSchema)erSchemaM.get();
			SchemaPrivileges changed = PrivilegesDialog.tryShow(pc, cFactory, er, privileges, dictionary, ufs.getNames(), ufsConfM);
			if (changed != null)
			{
				logicMM.setPrivileges(changed);
			}
		}

		private class ShowPrivilegesDialogProc : Proc
		{
			private readonly PrivilegesMgr mgr;

			public ShowPrivilegesDialogProc(PrivilegesMgr mgr)
			{
				this.mgr = mgr;
			}

			public virtual void run()
			{
				mgr.showPrivilegesDialog();
			}
		}
	}
}
