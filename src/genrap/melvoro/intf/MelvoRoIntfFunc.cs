/*
 * Declares checks on entities, attributes, functions and expressions for an optional privilege
 * group, lists folders and folder children, and reports display and editing options as flags. The
 * check methods take the privilege group first. The folder methods pair it with a UFNames value
 * and a user-mode flag. The option getters take no arguments, so whatever they depend on lives in
 * the implementing object.
 */
using System;
namespace genrap.melvoro.intf
{
	using com.ms.vjsharp.cor;
	using AttrRef = genrap.odl.intf.types.expr.AttrRef;
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using FunctionRef = genrap.odl.intf.types.expr.FunctionRef;
	using PrivilegeGroup = genrap.odl.intf.types.erschema.PrivilegeGroup;
	using AttrRefArray = genrap.ufn.intf.types.AttrRefArray;
	using UFExpr = genrap.ufn.intf.types.UFExpr;
	using UFFolder = genrap.ufn.intf.types.UFFolder;
	using UFFolderArray = genrap.ufn.intf.types.UFFolderArray;
	using UFNames = genrap.ufn.intf.types.UFNames;
	using UFExprsIntf = genrap.ufn.intf.UFExprsIntf;
	
	[JavaInterface]
	public interface MelvoRoIntfFunc
	{
		/// <summary>
		/// Takes the same arguments as checkEntity; the name marks it as leaving out a UF-only and
		/// properties check, and checkAttrWithoutUFOnlyAndPropertiesCheck pairs with checkAttr in
		/// the same way.
		/// </summary>
		bool checkEntityWithoutUFOnlyAndPropertiesCheck(PrivilegeGroup privilegeGroupOrNull, EntityRef ent);

		bool checkEntity(PrivilegeGroup privilegeGroupOrNull, EntityRef ent);

		bool checkAttr(PrivilegeGroup privilegeGroupOrNull, EntityRef ent, AttrRef attr);

		bool checkAttrWithoutUFOnlyAndPropertiesCheck(PrivilegeGroup privilegeGroupOrNull, EntityRef ent, AttrRef attr);

		bool checkFunction(PrivilegeGroup privilegeGroupOrNull, FunctionRef name);

		/// <summary>
		/// Takes the expression together with a UFExprsIntf, the contract that looks up and edits
		/// UF expressions.
		/// </summary>
		bool checkExpr(PrivilegeGroup privilegeGroupOrNull, UFExpr expr, UFExprsIntf exprsIntf);

		AttrRefArray getSafeFolderChildren(UFFolder folder, UFNames ufn, PrivilegeGroup privilegeGroupOrNull, bool userMode);

		/// <summary>
		/// Returns folders as a UFFolderArray, and getSafeFolderChildren can then take one of those
		/// folders with the same UFNames, privilege group and mode to list its AttrRef children.
		/// </summary>
		UFFolderArray getSafeFolders(PrivilegeGroup privilegeGroupOrNull, bool userMode, UFNames ufn);

		bool hasChildDisplayableInUserMode(PrivilegeGroup privilegeGroupOrNull, UFFolder folder, UFNames ufn);

		bool canDisplayUserRel(System.String ident, bool forward);

		bool canDisplayRel(System.String relName, bool forward);

		bool showFuncHierarchy();

		bool isTreeEditable();

		bool canEditUFNames();

		bool isSchemaReadOnly();

		bool autoAddUFName();

		bool askForUFName();

		bool differentIconsForUFNames();

		bool showUFNames();

		bool ufnFirst();

		bool showFunctions();

		bool showStack();

		bool showSeparateUFS();

		bool showUFEntInRest();

		bool showValidOnly();

		bool showTypes();

		bool showUFExpr();

		bool showUserDefLinksInEnt();

		bool showUserDefRelsInFolder();

		bool separateOther();

		bool showOther();

		bool showParams();

		bool getUseDefaultExprFormat();

		bool getConfirmRemove();
	}
}
