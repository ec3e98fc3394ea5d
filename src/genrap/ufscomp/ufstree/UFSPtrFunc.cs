/*
 * Builds the string identifiers that tree nodes are keyed by. Each static method joins a fixed
 * kind prefix with a value taken from the node, such as a name, ident or index, so nodes of
 * different kinds stay apart even when they share a name. The root methods return their fixed text
 * alone. None of the methods keep state; every result depends only on the arguments.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using genrap.odl.intf.types.erschema;
using ocean.common;
using genrap.odl.intf.types.expr;

namespace genrap.ufscomp.ufstree{

	/// <summary>
	/// Only static members are used, so the public constructor is not needed to call anything here.
	/// </summary>
	public class UFSPtrFunc  {
		/// <summary>
		/// Root identifiers are fixed strings with no trailing separator, and a root pointer is
		/// exactly this text.
		/// </summary>
		private const System.String FUNCTIONS_ROOT_ID = "functions";
		private const System.String ENTITIES_ROOT_ID = "entities";
		private const System.String PARAM_ROOT_ID = "param";
		
		/// <summary>
		/// Per-node prefixes: most end in ':' so the appended value starts after it, but "fld" has
		/// no separator and the attribute key follows it directly.
		/// </summary>
		private const System.String FIELD_NODE_ID = "fld";
		private const System.String REL_FWD_ID = "rf:";
		private const System.String REL_BKW_ID = "rb:";
		private const System.String REL_UD = "relud:";
		private const System.String ENTITY_NODE_ID = "ent:";
		private const System.String VALUE_NODE_ID = "val:";
		private const System.String FUNCPACK_NODE_ID = "fp:";
		private const System.String FUNCTION_NODE_ID = "fn:";
		private const System.String FUNCTION_PARAM_NODE_ID = "fnp:";
		private const System.String PARAM_NODE_ID = "par:";
		private const System.String CONTEXT_ENT_ID = "ctxent:";
		private const System.String CONTEXT_FUN_ID = "ctxfun:";
		private const System.String CONTEXT_PARAM_ID = "ctxparam:";
		private const System.String UFS_ROOT_ID = "ufs:";
		private const System.String OTHER_NODE_ID = "other";
		private const System.String REL_USERDEF_BKW_ID = "udb:";
		private const System.String REL_USERDEF_FWD_ID = "udf:";
		private const System.String UFS_EXPR_ID = "uex:";
		private const System.String USER_DEF_RELS_ROOT_ID = "userdefrels";
		private const System.String VALUE_PARAM_ID = "valPar:";
		private const System.String GROUPING_ENTITY_ID = "grouping:";
		private const System.String GROUPING_DETAILS_ID = "details:";
		private const System.String FOLDER_ID = "fol:";

		public UFSPtrFunc() {
		}

		// H
		public static System.String getUFFolderPtr( UFFolder folder){
			// Both the owning entity name and the folder's temporary ident are included, so
			// folders with equal idents under different entities get different pointers, e.g.
			// "fol:Customer:7".
			return FOLDER_ID + folder.getParent().getEntityName() +":"+  folder.getTmpIdent();
		}

		public static System.String getGroupingEntityPtr(System.String ident){
			return GROUPING_ENTITY_ID + ident;
		}

		/// <summary>
		/// The entity name follows the index with no separator, e.g. ident "sel", index 2, entity
		/// "Order" gives "grouping:sel2Order".
		/// </summary>
		public static System.String getGroupingEntityPtr(System.String entityName, SelEntityStackKind ident){
			return GROUPING_ENTITY_ID + ident.getIdent()+ident.getItemIx() + entityName;
		}

		public static System.String getGroupingPtr( SelEntityStackKind kind){
			// For the same ident and index this gives the same text as getGroupingPtr(ident, i)
			// below, so either overload can be used to find one grouping node.
			return GROUPING_ENTITY_ID + kind.getIdent()+kind.getItemIx();
		}
		
		public static System.String getGroupingPtr( System.String ident, int i){
			return GROUPING_ENTITY_ID +ident+i;
		}

		public static System.String getGroupingDetailsPtr(System.String ident){
			return GROUPING_DETAILS_ID +ident;
		}

		//P
		public static System.String getFunPtr( UFTFunNd fun){
			// Function leaves are keyed by their function name and function packages by the node
			// name; any other node type throws through Err.errM.
			UFTFuncNodeType type = fun.getType();
			System.String result ;
			if (type.isFunc())
				result = FUNCTION_NODE_ID + type.asFunc().getName().getFn();
			else if (type.isFuncPackage())
				result = FUNCPACK_NODE_ID + fun.getName();
			else
				throw Err.errM(fun);

			return result;
		}

		public static System.String getUserDefRelsRootPtr(){
			return USER_DEF_RELS_ROOT_ID;
		}

		public static System.String getContextParamRoot(){
			// The context-parameter root is the bare prefix, so every pointer from
			// getContextParamPtr starts with this root text.
			return CONTEXT_PARAM_ID ;
		}

		public static System.String getUserDefRelPtr( UFUserDefRel userDefRel){
			return REL_UD+ userDefRel.getIdent();
		}

		public static System.String getFuncParamPtr( FunctionParam param){
			return FUNCTION_PARAM_NODE_ID + param.getName();
		}

		public static System.String getOtherPtr(){
			return OTHER_NODE_ID;
		}

		public static System.String getContextValuePtr( int i, UFTValueNd value){
			// The index comes first, then the value's type as text, e.g. i = 0 gives "val:0:"
			// followed by that type.
			System.String result = VALUE_NODE_ID + i
				+":"+ value.getSelValue().getType()
				;
			return result;
		}

		public static System.String getContextEnityPtr( int i, int itemIdx, System.String name){
			// The index and item index are separated by ',' and the name follows ':', e.g. (3, 1,
			// "Customer") gives "ctxent:3,1:Customer".
			System.String result = CONTEXT_ENT_ID + i
				+"," + itemIdx			
				+":"+ name
				;
			return result;
		}

		public static System.String getContextParamPtr(  int i, System.String name){
			System.String result = CONTEXT_PARAM_ID + i
				+":"+ name
				;
			return result;
		}

		public static System.String getContextFunPtr(  int i, UFTFunNdLeaf fun){
			System.String result = CONTEXT_FUN_ID + i
				+":"+ fun.getName().getFn()
				;
			return result;
		}
		
		public static System.String getParamEtnityPtr(  UFTParamNd paramNd){
			return PARAM_NODE_ID + paramNd.getId();
		}

		public static System.String getValueParamPtr(  UFTValueParamNd param){
			return VALUE_PARAM_ID + param.getName();
		}

		//E
		public static System.String getEntityPtr( UFTEntityNd entity){
			return ENTITY_NODE_ID + entity.getEntity().getEntityName();
		}
		
		public static System.String getLinkPtr(UFTLinkNd link){
			// The direction picks the prefix, so the same relationship walked forward ("rf:") and
			// backward ("rb:") yields two distinct node pointers.
			System.String result = ( link.getForward()  ? REL_FWD_ID : REL_BKW_ID)
				+ link.getRelRef().getRelName();
			return result;
		}

		public static System.String getUserLinkPtr(UFTUserLinkNd userLink){
			// Same scheme as getLinkPtr, but for user-defined relations keyed by their ident.
			System.String result = (userLink.getForward()   ? REL_USERDEF_FWD_ID : REL_USERDEF_BKW_ID)
				+  userLink.getRel().getIdent();
			return result;
		}

		public static System.String getUFExprPtr(UFExprNd expr){
			return UFS_EXPR_ID + expr.getExpr().getTmpIdent();
		}

		public static System.String getUFSRootPtr(){
			return UFS_ROOT_ID;
		}

		public static System.String getParamRootPtr(){
			return PARAM_ROOT_ID;
		}

		public static System.String getEntitiesRootPtr(){
			return ENTITIES_ROOT_ID;
		}
	
		public static System.String getFunctionRootPtr(){
			return FUNCTIONS_ROOT_ID;
		}

		public static System.String getFieldPtr( UFTFieldNd fieldNd){
			// The key is appended with no separator, e.g. key "qty" gives "fldqty".
			return FIELD_NODE_ID + fieldNd.getAttr().getKey();
		}


	}
}
