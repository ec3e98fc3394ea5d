/*
 * Produces the display text of each kind of tree node and checks relationship cardinality. Three
 * inputs steer every label: editable returns a bare name with no decoration;
 * melvoRoIntf.showTypes() adds type suffixes, brackets and arrows; melvoRoIntf.showUFNames() swaps
 * schema names for the user-facing names from tryGetUfnName. Words such as type names and "not
 * found" come from UFSDict. Entity, field, link and user-defined relation labels all go through
 * the private name chooser getLabel(name, ufnNameOrNull, isUFNOnly, …).
 */
using java.lang;
using com.ms.vjsharp.lang;
using genrap.ufn.intf.types;
using genrap.melvoro.intf;
using genrap.ufscomp.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;

using ocean.common;
using genrap.odl.intf.types.datatypes;

namespace genrap.ufscomp.ufstree{

	public class UFSTreeLabelFunc{

		//H
		public static System.String getLabel( UFTParamNd paramNd, UFTEntityNd paramOrNull,
			MelvoRoIntfFunc melvoRoIntf, UFSDict dict, bool editable, bool contextParam){
			// With no entity node, the raw entity text of the parameter is used, with no user-name
			// or not-found handling.
			System.String entityName = paramOrNull == null ? paramNd.getEntity() : getLabel(paramOrNull, melvoRoIntf, dict, editable);
			System.String addition;
						
			
			if (melvoRoIntf.showTypes()){				
				if (contextParam)
					addition = " ["+dict.getParameter()+" "+entityName+"]";									
				else
					addition = " ["+entityName+"]";				
			}
			else if (contextParam)
				addition = " ["+dict.getParameter()+"]";				
			else 
				addition = "";
			
			System.String result;
			// Editable text is the entity name, not the parameter title.
			if (editable)
				result = entityName; 
			else  
				result = paramNd.getTitle() + addition;
			
			return result;
		}

		public static System.String getLabel( UFTEntityNd entity, MelvoRoIntfFunc melvoRoIntf,
			UFSDict dict, bool editable){
			return getLabel(entity.getEntity().getEntityName(),entity.tryGetUfnName(), entity.getIsUFNOnly(), melvoRoIntf, dict, editable);
		}
		
		public static System.String getLabel(System.String prefix, UFTEntityNd entity, MelvoRoIntfFunc melvoRoIntf,
			UFSDict dict, bool editable){
			System.String label = getLabel(entity, melvoRoIntf, dict, editable);
			System.String result;
			if (editable)
				result = label;
			else{
				// When not editable, the entity label is shown only in brackets after the prefix
				// and only with showTypes, e.g. "Buyer [Customer]".
				System.String tmp0 = melvoRoIntf.showTypes() ? " ["+label+"]" : "";
				result = prefix + tmp0;
			}
			return result;
		}

		public static System.String getLabel(FunctionParam param, MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary){
			System.String suffix = getReturnLabel(param.getType(), melvoRoIntf, dictionary);
			return param.getName() + suffix;
		}

		private static System.String getLabel( System.String name, System.String ufnNameOrNull, bool isUFNOnly,
			MelvoRoIntfFunc melvoRoIntf, UFSDict dict, bool editable){
			// The not-found marker is built only for nodes existing only under a user-facing name,
			// and it is appended only when not editable.
			System.String notFound = ! isUFNOnly ? "" : " ("+dict.getNotFound()+")";
			System.String tmpName = name;
			if ( ufnNameOrNull != null){
				// When editable, the user-facing name wins even with showUFNames off; otherwise it
				// is used only when showUFNames is on.
				if (editable) 
					return ufnNameOrNull;
				if (melvoRoIntf.showUFNames())
					tmpName = ufnNameOrNull;
			}

			if (editable)
				return tmpName;
			else 
				return tmpName + notFound;
		}

		
		
		private static System.String getLabel( System.String name, System.String ufnNameOrNull, 
			MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary, bool editable){			
			
			// Unlike the chooser above, this variant adds no not-found marker and takes the
			// user-facing name when editable or when showUFNames is on.
			if ( ufnNameOrNull != null){
				if (melvoRoIntf.showUFNames() || editable)  
					name = ufnNameOrNull;
			}
		
			return name;
		}

		public static System.String getLabel( UFTFunNdLeaf nd, MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary, bool editable){
			System.String name = nd.getName().getFn();
			System.String ufnName = nd.tryGetUfnName();
			
			// For function leaves the user-facing name needs showUFNames even when editable.
			if (melvoRoIntf.showUFNames() && ufnName != null ){
				name = ufnName;
			}
			System.String result;
			if (editable)
				result = name;
			else 
				result = name+getReturnLabel(nd.getFunction().getReturnType(), melvoRoIntf, dictionary); 
			
			return result;
		}

		public static System.String getLabel( UFTFunNd nd, MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary, bool editable){
			System.String name = nd.getName();
			UFTFuncNodeType type = nd.getType();
			System.String result ;
			if (type.isFunc())
				result = getLabel(type.asFunc(), melvoRoIntf, dictionary, editable);
			else if (type.isFuncPackage()){
				// The first character is dropped and then one pair of enclosing double quotes,
				// e.g. "x\"Sales\"" becomes "Sales"; a remaining text of two characters or less
				// keeps its quotes.
				Err.ensure(name.Length > 0);
				name = name.Substring(1);
				if ( name.Length > 2 && name.StartsWith ("\"", System.StringComparison.Ordinal) && name.EndsWith ("\"", System.StringComparison.Ordinal) ) 
					name = name.Substring(1, name.Length-2);
				result = name;
			}
			else
				throw Err.errM(nd);
			
			return result;
		}

		public static System.String getLabel(System.String ident, UFTFunNdLeaf nd,MelvoRoIntfFunc melvoRoIntf,
			UFSDict dictionary, bool editable){

			System.String ufnName = nd.tryGetUfnName();
			// Here the user-facing name is used whenever present, whatever showUFNames says.
			System.String name = ufnName != null ? ufnName : nd.getName().getFn();
			System.String tmp0 = melvoRoIntf.showTypes() ? " ["+name+"]" : "";
			// The return suffix binds to the non-editable branch, so an editable label is just the
			// name and not the ident.
			System.String result = editable ? name : ident+tmp0
				+ getReturnLabel(nd.getFunction().getReturnType(), melvoRoIntf, dictionary);
			
			return result;
		}

		public static System.String getReturnLabel(ReturnType returnType, MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary){			
			System.String result;
			// Table results show the data-set word only with showTypes, but an unknown type always
			// shows " : ??"; any other kind throws.
			if (returnType.isSimple())
				result = getTypeSufix (returnType.asSimple(), melvoRoIntf, dictionary);				
			else if (returnType.isTable()){
				result = melvoRoIntf.showTypes() ? " : " + dictionary.getDataSet() : "";
			}
			else if (returnType.isUnknown())
				result = " : ??";
			else 
				throw Err.errM(returnType);
			
			return result;
		}

		private static System.String getTypeSufix(  DataType type, MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary){
			return melvoRoIntf.showTypes() ? " : " + getTypeName(type, dictionary) : "";
		}

		private static System.String getReturnLabel(  DataType type, MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary){
			return getTypeSufix (type, melvoRoIntf, dictionary);
		}

		private static System.String getTypeName(DataType type, UFSDict dictionary){
			System.String result;
			// Each data type maps to a dictionary word, and an error type maps to "??"; an
			// unmapped type throws through Err.errM.
			if (type.isInteger())
				result = dictionary.getInteger();
			else if (type.isBoolean())
				result = dictionary.getBooleanType();
			else if (type.isDecimal())
				result = dictionary.getDecimal();
			else if (type.isString())
				result = dictionary.getStringType();
			else if (type.isDatetime())
				result = dictionary.getDateTime();
			else if (type.isError())
				result = "??";
			else 
				throw Err.errM(type);

			return result;
		}


		public static System.String getLabel(UFTFieldNd fieldNd, MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary, bool editable){
			// Optional fields get a leading "? " only with showTypes, e.g. "? qty : Integer" (the
			// type word comes from the dictionary).
			System.String optional = fieldNd.getType().getOptional() && melvoRoIntf.showTypes() ? "? " : "";
			System.String attrLabel = getLabel(fieldNd.getAttr().getKey(), fieldNd.tryGetUfnName(), fieldNd.getIsUFNOnly(),
				melvoRoIntf, dictionary, editable);
			
			System.String tmp0 = editable ? attrLabel :
				optional + attrLabel + getTypeSufix(fieldNd.getType().getType(), melvoRoIntf, dictionary);
			return tmp0;
		}
		
				
		public static System.String getLabel( UFTLinkNd link, UFTEntityNd toEnt, MelvoRoIntfFunc melvoRoIntf,
			UFSDict dict, bool editable){
			System.String linkName = getLinkName(link, melvoRoIntf, editable);
			System.String linkType = getLinkType(link.getForward(), link.getRel(), toEnt, melvoRoIntf, dict, editable);
			return linkName + linkType;
		}

		private static System.String getLinkType(bool fwd, Relationship rel, UFTEntityNd toEnt,
			MelvoRoIntfFunc melvoRoIntf, UFSDict dict, bool editable){
			
			System.String result;
			// Editable labels and labels with showTypes off carry no arrow, target or cardinality.
			if ( ! melvoRoIntf.showTypes() || editable)
				result = "";
			else{
				// The cardinality pair is ordered by the walk direction: forward shows (from:to)
				// and backward swaps it, e.g. a forward one-to-many link gives " --> Order (1:*)".
				RelQty qty = fwd ? rel.getQtyFrom() : rel.getQtyTo();
				RelQty qty2 = fwd ? rel.getQtyTo() : rel.getQtyFrom();

				System.String tmp0 = ! fwd ? " <-- " : " --> ";
				// Editable is false in this branch, so the target entity label is the decorated
				// form.
				result = tmp0 + getLabel(toEnt, melvoRoIntf, dict, editable) + 
					getQtyLabel(qty, qty2);
			}

			return result;
		}

		private static System.String getLinkQtyLabel(  bool fwd, Relationship rel, UFTEntityNd toEnt, bool editable){
			System.String result;
			if (editable)
				result = "";
			else{
				// Gives the same cardinality pair as getLinkType, without arrow or target, and is
				// empty when editable.
				RelQty qty = fwd ? rel.getQtyFrom() : rel.getQtyTo();
				RelQty qty2 = fwd ? rel.getQtyTo() : rel.getQtyFrom();

				result =  getQtyLabel(qty, qty2);
			}

			return result;
		}

		
		private static System.String getQtyLabel( RelQty qty, RelQty qty2){
				
			System.String result = 
				" (" +getQtyLabel(qty)+ ":" +		getQtyLabel(qty2) + ")";
			return result;
		}

		public static bool isRelOneToOne( UFTUserDefRel userDefRel){			
			Relationship rel3 = userDefRel.getRel().getRel().getRel();
			RelQty qtyFrom = rel3.getQtyFrom();			
			RelQty qtyTo = rel3.getQtyTo();
			
			bool result;
			// A relationship is one-to-one when neither end is Many; One and OneOrNone both count
			// as single. The three overloads differ only in how they reach the Relationship.
			if (isMany (qtyFrom) || isMany (qtyTo))
				result = false;
			else 
				result = true;	

			return result;
		}

		public static bool isRelOneToOne( UFTUserLinkNd userLink){
			UFUserDefRel rel = userLink.getRel();
			UserDefRel rel2 = rel.getRel();
			Relationship rel3 = rel2.getRel();
			RelQty qtyFrom = rel3.getQtyFrom();			
			RelQty qtyTo = rel3.getQtyTo();
			
			bool result;
			if (isMany (qtyFrom) || isMany (qtyTo))
				result = false;
			else 
				result = true;	

			return result;
		}

		public static bool isRelOneToOne( UFTLinkNd link){
			Relationship rel3 = link.getRel();
			RelQty qtyFrom = rel3.getQtyFrom();			
			RelQty qtyTo = rel3.getQtyTo();
			
			bool result;
			if (isMany (qtyFrom) || isMany (qtyTo))
				result = false;
			else 
				result = true;	

			return result;
		}

		private static bool isMany (RelQty qty){			

			bool result;
			// Any quantity kind other than One, OneOrNone or Many throws, so an unrecognized kind
			// cannot pass as one-to-one.
			if (qty.isOne () || qty.isOneOrNone ())
				result = false;
			else if(qty.isMany ())
				result = true;
			else
				throw Err.errM(qty);
			
			return result;
		}

		private static System.String getQtyLabel( RelQty qty){
			System.String qtyLabel;
			// Single-end notation: Many "*", One "1", OneOrNone "1?"; anything else throws.
			if (qty.isMany())
				qtyLabel = "*";
			else if (qty.isOne())
				qtyLabel = "1";
			else if (qty.isOneOrNone())
				qtyLabel = "1?";
			else 
				throw Err.err();
			return qtyLabel;
		}

		private static System.String getLinkName(  UFTLinkNd link, MelvoRoIntfFunc melvoRoIntf, bool editable){
			// The user-facing link name is looked up only when it may be shown (showUFNames on or
			// editable), and the relation name is used otherwise or when there is none.
			System.String ufnName = (! melvoRoIntf.showUFNames() && ! editable)  ?
				null : link.tryGetUfnName();
			
			if (ufnName  == null){
				ufnName = link.getRelRef().getRelName();
			}

			System.String result;
			if (editable)
				result = ufnName;
			else 
				result = ufnName;
			
			return result;
		}

		public static System.String getUserLinkLabel(  UFTUserLinkNd userLink, UFTEntityNd toEnt, MelvoRoIntfFunc help, UFSDict dict, bool editable){
			UFUserDefRel rel = userLink.getRel();						
			// The direction picks which of the relation's two names is shown.
			System.String linkName = userLink.getForward() ?  rel.getName() : rel.getNameBkw();
						
			System.String result;
			if (editable)
				result = linkName;
			else 
				result = linkName + getLinkType(userLink.getForward(), rel.getRel().getRel(), toEnt, help, dict, editable);
			
			return result;
		}

		public static System.String getLabel( UFTUserDefRel userDefRel, MelvoRoIntfFunc melvoRoIntf, UFSDict dict, bool editable){
			System.String result = userDefRel.getRel().getName() +
				getUserDefRelDescription (userDefRel, melvoRoIntf, dict, editable);
			return result;
		}

		private static System.String getUserDefRelDescription( UFTUserDefRel userDefRel, MelvoRoIntfFunc melvoRoIntf, UFSDict dict, bool editable){
			UserDefRel rel = userDefRel.getRel().getRel();
			Relationship rel2 = rel.getRel();			
			// isUFNOnly is false, so entity names in a relation description never get the
			// not-found marker.
			System.String entFromLabel = getLabel(rel2.getEntFrom().getEntityName(), userDefRel.tryGetEntFromUFName(), false, melvoRoIntf, dict, editable);
			System.String entToLabel = getLabel(rel2.getEntTo().getEntityName(),  userDefRel.tryGetEntToUFName(), false, melvoRoIntf, dict, editable);
			
			// Gives for example " : Customer --- Order (id=custId)".
			System.String result = " : "+ entFromLabel + " --- " + entToLabel
				+ getEqCondLabel (rel.getEqConds(), userDefRel.getEqCondsUFNames(), melvoRoIntf, dict, editable);
			return result;
		}

		private static System.String getEqCondLabel( EqConds eqConds, EqCondsUFNames eqCondsUFNames, 
			MelvoRoIntfFunc melvoRoIntf, UFSDict dict, bool editable){
			
			// The parentheses are always written, so a relation with no equality conditions ends
			// in " ()".
			StringBuffer result = new StringBuffer (" (");
			int i = 0, size = eqConds.size ();
			while (i < size){				
				EqCond cond = eqConds.get(i);
				// There may be fewer user-facing name entries than conditions; missing ones are
				// padded with null names so the schema column keys are shown.
				EqCondsUFName un = getEqUFName (eqCondsUFNames, i);
				result.append (getLabel (cond.getCol1().getKey(), un.tryGetCol1UFName (), false, melvoRoIntf, dict, editable));
				result.append ('=');
				result.append (getLabel (cond.getCol2().getKey(), un. tryGetCol2UFName (), false,melvoRoIntf, dict, editable));
				if (i < size - 1) 
					result.append (", ");
				i++;
			}
			result.append (")");
			
			return result.ToString();
		}

		private static EqCondsUFName getEqUFName( EqCondsUFNames eqCondsUFNames, int i){
			EqCondsUFName result;
			// Index i beyond the list gives an entry whose two names are null.
			if (i < eqCondsUFNames.size ())
				result = eqCondsUFNames.get (i);
			else 
				result = EqCondsUFName.create(null, null);
			
			return result;
		}

		public static System.String getLabel( UFExprNd expr, MelvoRoIntfFunc melvoRoIntf, UFSDict dictionary, bool editable){
			
			// Uses the chooser variant without the not-found marker, so expression labels never
			// show it.
			System.String label = getLabel(expr.getAttr().getKey(), expr.tryGetUfnName(), melvoRoIntf, dictionary, editable);			
	
			System.String result = editable ? label 
				
				: label + getTypeSufix (expr.getExpr().getType(), melvoRoIntf, dictionary);

			return result;
		}

		public static System.String getLabel( UFTValueParamNd param, MelvoRoIntfFunc help, UFSDict dictionary, bool editable){
			// The type suffix comes from the parameter's selected value and is left off when
			// editable.
			System.String result = editable ? param.getName() 
				: param.getName() + getTypeSufix (param.getSelValue().getType(), help, dictionary);
			return result;
		}
	}
}
