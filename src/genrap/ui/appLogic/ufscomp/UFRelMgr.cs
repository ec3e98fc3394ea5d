/*
 * Adds, edits and removes user-defined relations through a dialog, then hands the results to the
 * logic command interface. Each dialog call reads fresh data: the entity index from the document
 * model, and the enhanced names and privileges from the logic model's schema. It also passes in
 * the shared parent component, factory, dictionary and configuration model. An edit first looks up
 * the existing relation by identifier. If the lookup or the dialog returns null, the call ends
 * without touching the logic command interface.
 */
using System;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using ocean.models;
namespace genrap.ui.appLogic.ufscomp
{
	
	public class UFRelMgr : System.Object
	{
		/// <summary>
		/// These dependencies are only passed through to UFRelDialog and are never used directly
		/// here.
		/// </summary>
		private readonly genrap.ui.framework.ParentComp pc;
		private readonly genrap.ui.compLib.@base.CompsFactory cf;
		private readonly genrap.ui.lang.Dictionary dictionary;
		private readonly ocean.models.Model docM;
		private readonly ocean.models.Model logicM;
		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		private readonly ocean.models.Model ufsConfM;
		
		public UFRelMgr(ocean.models.Model docM, ocean.models.Model logicM, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, genrap.ui.lang.Dictionary dictionary, ocean.models.Model ufsConfM) : base()
		{
			this.docM = docM;
			this.logicM = logicM;
			this.logicMM = logicMM;
			this.ufsConfM = ufsConfM;
			this.pc = pc;
			this.cf = cf;
			this.dictionary = dictionary;
		}
		
		public virtual void  addUserDefRel(genrap.odl.intf.types.expr.EntityRef elem)
		{
			UFRelMgr enclInstance = this;
			// The models are read again on every call, so the dialog always sees the current
			// schema and privileges.
			genrap.ufn.intf.types.UFUserDefRel tmp = UFRelDialog.tryShowDialog(pc, cf, getEntitiesIndex(), docM, getUfn(), elem, tryGetPrivileges(), dictionary, ufsConfM);
			if (tmp == null)
				return ;
			logicMM.addUserDefRel(tmp);
		}
		
		private genrap.ufn.intf.types.UFNames getUfn()
		{
			// The cast assumes the logic model holds an ExtLogic; any other value throws
			// InvalidCastException.
			genrap.logic.intf.appliers.ExtLogic logic = (genrap.logic.intf.appliers.ExtLogic) logicM.get();
			genrap.ufn.intf.types.UFSchema ufs = logic.getUfs();
			return genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(ufs);
		}
		
		private genrap.odl.intf.types.erschema.EntitiesIndex getEntitiesIndex()
		{
			// This walks from document option to store to ODDL value to index, and assumes no step
			// returns null.
			genrap.logic.intf.appliers.DocumentOption doco = (genrap.logic.intf.appliers.DocumentOption) docM.get();
			genrap.logic.intf.appliers.DocumentStore store = doco.getStore();
			genrap.logic.intf.appliers.ODDLValue oddlv = store.getOddlValue();
			genrap.odl.intf.types.erschema.ODDLIndex schIndex = oddlv.getIndex();
			return schIndex.getEntities();
		}
		
		public virtual void  removeUserDefRels(genrap.logic.intf.types.StringArray rels)
		{
			logicMM.removeUserDefRels(rels);
		}
		
		public virtual void  editUserDefRel(System.String ident)
		{
			UFRelMgr enclInstance = this;
			genrap.logic.intf.appliers.ExtLogic logic = (genrap.logic.intf.appliers.ExtLogic) logicM.get();
			genrap.ufn.intf.types.UFUserDefRel ufudr = tryFindUserDefRel(ident, logic.getUfs().getUserDefRels());
			
			if (ufudr == null)
				return ;
			
			ufudr = UFRelDialog.tryShowDialog(pc, cf, enclInstance.getEntitiesIndex(), docM, enclInstance.getUfn(), ufudr, enclInstance.tryGetPrivileges(), dictionary, ufsConfM);
			
			if (ufudr == null)
				return ;
			
			// The identifier is set back to the one looked up, so the stored relation keeps that
			// identifier whatever the dialog returned.
			ufudr = ufudr.setIdent(ident);
			logicMM.setUserDefRel(ufudr);
		}
		
		private static genrap.ufn.intf.types.UFUserDefRel tryFindUserDefRel(System.String ident, genrap.ufn.intf.types.UFUserDefRelArray userDefRels)
		{
			// This is a linear scan: with duplicate identifiers the earliest match wins, and no
			// match returns null.
			for (int i = 0; i < userDefRels.size(); i++)
			{
				genrap.ufn.intf.types.UFUserDefRel curElem = userDefRels.get(i);
				if (eqStr(curElem.getIdent(), ident))
					return curElem;
			}
			return null;
		}
		
		private genrap.odl.intf.types.erschema.SchemaPrivileges tryGetPrivileges()
		{
			return ((genrap.logic.intf.appliers.ExtLogic) logicM.get()).getUfs().tryGetPrivileges();
		}
		
		private static bool eqStr(System.String s1, System.String s2)
		{
			// This is an ordinal, case-sensitive comparison, and it throws if the relation's
			// identifier is null.
			return s1.Equals(s2);
		}
	}
}
