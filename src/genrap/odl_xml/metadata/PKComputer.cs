/*
 * Works out, for each element reachable from a root schema element, the primary key implied by the
 * XSD key declarations in scope: a single simple child element, a single attribute, or none. The
 * walk goes down through element types and their sequence, choice and all groups. It carries the
 * keys whose selectors may still reach deeper elements, narrowed by one name step per level, and
 * an immutable map from element name to key that is replaced as entries are added. Any failure
 * along the way makes the whole result null, such as an unresolvable element, an unsupported XPath
 * shape, or conflicting keys.
 */
using System;
using System.Collections.Generic;//uses import
using System.Text;//uses import
using genrap.odl.intf.types.datatypes;//uses import
using genrap.odl.intf.types.erschema;//uses import
using ocean.common;//uses import
using genrap.odl_xml.helpers;//uses import

namespace genrap.odl_xml.metadata{
    public class PKComputer  {
        /// <summary>
        /// Starts with no inherited keys and an empty map; returns null when no consistent key
        /// assignment can be made.
        /// </summary>
        public static XMLPrimKeyMap tryComputePK(XSDElem elem, XSDElemMap elemMap){
    		return tryComputePK(elem, XSDKeys.EMPTY, XMLPrimKeyMap.EMPTY, elemMap);
        }
        /// <summary>
        /// Inherited keys are first narrowed by this element's name, so only those selecting it or
        /// its descendants remain. Keys declared on its own type are then appended, so their
        /// selectors are read relative to this element. The element's key is recorded before the
        /// walk enters its content, and the narrowed list is what the children inherit.
        /// </summary>
        private static XMLPrimKeyMap tryComputePK(XSDElem elem, XSDKeys pks,
    			XMLPrimKeyMap ret, XSDElemMap elemMap){
            XSDDefElem defElem = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
            XMLPrimKeyMap __genTownship;
            if(defElem == null){
                __genTownship = null;
            }else{ 
    			string name = defElem.getName();
    			pks = narrowPKSelector(pks, name);
    			XSDType type = defElem.getType();
    			pks = pks.concat(type.getPrimaryKeys());
    			ret = tryAddPKToElem(name,
    					type.getType(), type.getAttributes(), pks, elemMap, ret);
    			// Null here means a conflict or an unsupported key, and stops the descent.
    			if(ret == null){
    				__genTownship = null;
    			}else{
    			    __genTownship = tryComputePK(type.getType(), pks, ret, elemMap);
    			}
    		 
            }
            return __genTownship;
        }
        /// <summary>
        /// Simple content has no child elements, so the map comes back unchanged; an unknown
        /// variant is an error rather than skipped.
        /// </summary>
        private static XMLPrimKeyMap tryComputePK(XSDTypeVariant type, XSDKeys pks, XMLPrimKeyMap ret, XSDElemMap elemMap) {
    		XMLPrimKeyMap __genTownship;
    		if(type.isSimple()){
                __genTownship = ret ;
            }else{if(type.isSequence()){
    			__genTownship = tryComputePK(type.asSequence(), pks, ret, elemMap);
    		}else{if(type.isChoice()){
    			__genTownship = tryComputePK(type.asChoice(), pks, ret, elemMap);
    		}else{if(type.isAll()){
    			__genTownship = tryComputePK(type.asAll(), pks, ret, elemMap);
    		}else{
    		    throw Err.errM(type);
    		}}}}
            return __genTownship;
        }
        private static XMLPrimKeyMap tryComputePK(XSDComplexGroup group, XSDKeys pks, XMLPrimKeyMap ret, XSDElemMap elemMap) {
    		return tryComputePK(group.getElems(), pks, ret, elemMap);
        }

        /// <summary>
        /// Threads the growing map through each child in turn; the first null aborts the rest,
        /// while null entries are skipped.
        /// </summary>
        private static XMLPrimKeyMap tryComputePK(XSDElemMap types, XSDKeys pks, XMLPrimKeyMap ret, XSDElemMap elemMap){
    		foreach(XSDElem type in types.getAll()){
    			if(type == null){
    				continue;
    			}
    			ret = tryComputePK(type, pks, ret, elemMap);
    			if(ret == null){
    				return null;
    			}
            }
			return ret;
        }
        /// <summary>
        /// A sequence is first turned into a name-keyed map; if any member cannot be resolved, the
        /// element fails.
        /// </summary>
        private static XMLPrimKeyMap tryComputePK(XSDElems elems, XSDKeys pks, XMLPrimKeyMap ret, XSDElemMap elemMap){
    		XSDElemMap types = tryAsMap(elems, elemMap);
    		XMLPrimKeyMap __genTownship;
    		if(types == null){
                __genTownship = null ;
            }else{
    	    __genTownship = tryComputePK(types, pks, ret, elemMap);
            }
            return __genTownship;
        }
        /// <summary>
        /// Elements are keyed by name only. An element name met again elsewhere in the tree is
        /// accepted only when its computed key equals the stored one; otherwise the result is null.
        /// On a match the map is returned as is.
        /// </summary>
        private static XMLPrimKeyMap tryAddPKToElem(string name, XSDTypeVariant type, XSDAttributes attributes, 
    			XSDKeys pks, XSDElemMap elemMap, XMLPrimKeyMap ret){
    		XSDElemMap innerElems = tryGetXSDElemMap(type, elemMap);
    		XMLPrimKeyMap __genTownship;
    		if(innerElems == null){
                __genTownship = null ;
            }else{ 
    			XMLPrimKeys keys = tryGetElementPK(attributes, innerElems, pks, elemMap);
    			if(keys == null){
    				__genTownship = null ;
                }else{
    			    XMLPrimKeyEntry existing = ret.tryGet(name);
    			    if(existing != null){
    				    if(!samePK(keys, existing.getKey())){
    					__genTownship = null ;
                    }else{
                        __genTownship = ret ; 
    				    }
    			    }else{ 
    			        XMLPrimKeyEntry entry = XMLPrimKeyEntry.create(name, keys);
    				    ret = ret.put(entry);
    				    __genTownship = ret ; 
    			    }
    			}
            }
            return __genTownship;
        }
        
        /// <summary>
        /// Equality is left to the key list's Equals.
        /// </summary>
        private static bool samePK(XMLPrimKeys keys, XMLPrimKeys keys2) {
    		return keys.Equals(keys2);
    		}

        /// <summary>
        /// Gives the named children a key field may refer to. Simple types have none, so only keys
        /// without element fields can succeed on them. A sequence yields null when a child cannot
        /// be resolved.
        /// </summary>
        private static XSDElemMap tryGetXSDElemMap(XSDTypeVariant type, XSDElemMap elemMap){
    		XSDElemMap __genTownship;
    		if(type.isSimple()){
                __genTownship = XSDElemMap.EMPTY ;
            }else{if(type.isSequence()){
    			__genTownship = tryAsMap(type.asSequence(), elemMap);
    		}else{if(type.isChoice()){
    			__genTownship = type.asChoice().getElems();
    		}else{if(type.isAll()){
    			__genTownship = type.asAll().getElems();
    		}else{
    		    throw Err.errM(type);
    		}}}}
            return __genTownship;
    		}

        /// <summary>
        /// Keys each child by its resolved definition name, and the first of two children with the
        /// same name wins. For example, children referencing x, y and x again give a map of x and
        /// y.
        /// </summary>
        private static XSDElemMap tryAsMap(XSDElems elems, XSDElemMap elemMap){
            XSDElemMap types = XSDElemMap.EMPTY;
            for(int i=0, c=elems.size(); i < c; i++){
                XSDElem elem = elems.get(i);
                XSDDefElem defElem = XMLSchemaHelper.tryResolveDefElem(
                        elem, elemMap);
                if(defElem == null){
                    return null;
                }
                if(!types.hasKey(defElem.getName())){
                    types = types.put(elem.setKey(defElem.getName()));
                }
            }
            return types;
        }

        /// <summary>
        /// Turns the fields of every key aimed at the current element into a primary key. A field
        /// is accepted only as a bare element or attribute accessor with nothing but self steps
        /// before it. The all-descendants prefix or any real path step gives null. When no key
        /// selects this element, the result is the none key rather than null.
        /// </summary>
        private static XMLPrimKeys tryGetElementPK(XSDAttributes attributes,
    			XSDElemMap innerElems, XSDKeys pks, XSDElemMap elemMap) {
    		XPathFields fields = getCurrentElemFields(pks);
    		XMLPrimKeys ret = null;
            for(int i=0, c=fields.size(); i < c; i++){
                XPathField field = fields.get(i);
                if(field.getIsAllPrefixed() || removeThis(field.getSteps()).size() != 0){
                    return null;
                }
                XPathFieldAccessor accessor = field.getLast();
                if(accessor.isElement()){
                    XPathNameTest test = tryAsTest(accessor.asElement());
                    // An element accessor that is only a self step gives no name test and adds
                    // nothing.
                    if(test != null){
                        ret = tryAddElemPK(test, innerElems, ret, elemMap);
                        if(ret == null){
                            return null;
                        }
                    }
                }else if(accessor.isAttr()){
                    string name = tryGetName(accessor.asAttr());
                    if(name == null){
                        return null;
                    }
                    ret = tryAddAttr(attributes, name, ret);
                    if(ret == null){
                        return null;
                    }
                }else{
                    throw Err.errM(accessor);
                }
            }
    		return fields.size() > 0 ? ret : XMLPrimKeys.createNone();
    		}
        /// <summary>
        /// A child element qualifies only if it is named by a QName, is among the inner elements,
        /// resolves, and has simple content. A key may hold only one part, so a field arriving
        /// after one is already collected gives null, which rejects composite keys.
        /// </summary>
        private static XMLPrimKeys tryAddElemPK(XPathNameTest t, XSDElemMap innerElems,
    			XMLPrimKeys retOrNull, XSDElemMap elemMap) {
    		string name = tryGetName(t);
    		XMLPrimKeys __genTownship;
    		if(name == null){
                __genTownship = null ;
            }else{
    		    XSDElem elem = innerElems.tryGet(name);
    		    if(elem == null){
    			    __genTownship = null ;
            }else{
    	        XSDDefElem def = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
                if(def == null){
                    __genTownship = null;
                }else if(!isSimple(def.getType())){
                    __genTownship = null ;
                }else{
    		        XMLPrimKey pk = XMLPrimKey.createElem(name);
    		        if(retOrNull != null){
    				    __genTownship = null ;
                    }else{
                    __genTownship = XMLPrimKeys.createKey(pk); 
    		    }
    		}
                }
            }
            return __genTownship;
    		}
        /// <summary>
        /// Simple content maps to true and the three group kinds to false; anything else throws.
        /// </summary>
        private static bool isSimple(XSDType type) {
    		XSDTypeVariant variant = type.getType();
    		bool __genTownship;
    		if(variant.isSimple()){
                __genTownship = true;
            }else{if(variant.isSequence() || variant.isChoice() || variant.isAll()){
                __genTownship = false;
            }else{
                throw Err.errM(variant);
                }
            }
    		return __genTownship;
        }
        /// <summary>
        /// Both wildcard forms give null, since they name no single child or attribute.
        /// </summary>
        private static string tryGetName(XPathNameTest test) {
            string name;
    		if(test.isAll() || test.isNcName()){
                name = null;
            }else if(test.isQName()){
                name = test.asQName().getName();
    		}else{
    		    throw Err.errM(test);
    		}
            return name;
        }
        /// <summary>
        /// Looks up the name among the element's own attributes; like an element key, it fails if a
        /// key part was already collected.
        /// </summary>
        private static XMLPrimKeys tryAddAttr(XSDAttributes attributes, string name, 
				XMLPrimKeys retOrNull) {
			XSDAttribute attr = attributes.tryGet(name);
    		XMLPrimKeys __genTownship;
    		if(attr == null){
                __genTownship = null ;
            }else{
    			XMLPrimKey pk = XMLPrimKey.createAttr(attr.getName());
    			if(retOrNull != null){
    				__genTownship = null ;
                }else{
                __genTownship = XMLPrimKeys.createKey(pk);
                }
            }
            return __genTownship;
        }
        private static XPathNameTest tryAsTest(XPathStep s) {
            XPathNameTest test;
    		if(s.isThisStep()){
                test = null;
            }else if(s.isNameTest()){
                test = s.asNameTest();
    		}else{
    		    throw Err.errM(s);
    		}
            return test;
        }
        /// <summary>
        /// Joins the fields of all keys whose narrowed selector now points at the current element.
        /// </summary>
        private static XPathFields getCurrentElemFields(XSDKeys pks) {
			XPathFields ret = XPathFields.EMPTY;
            for(int i=0, c=pks.size(); i < c; i++){
                XSDKey pk = pks.get(i);
                if(hasThisPath(pk.getSelector())){
                    ret = ret.concat(pk.getFields());
                }
            }
            return ret;
		}
		/// <summary>
		/// True when any path of the selector is empty once its leading self steps are removed.
		/// </summary>
		private static bool hasThisPath(XPathSelector selector) {
            for(int i=0, c=selector.size(); i < c; i++){
                XPathPath path = selector.get(i);
                XPathSteps steps = removeThis(path.getSteps());
                if(steps.size() == 0){
                    return true;
                }
            }
			return false;
		}
		/// <summary>
		/// Rewrites each key's selector relative to the named element and drops keys that no longer
		/// reach it. Trace: "./a/b" at element a becomes "b". At child b it becomes empty, so
		/// hasThisPath picks the key there. At b's children the empty path narrows to null and the
		/// key is dropped.
		/// </summary>
		private static XSDKeys narrowPKSelector(XSDKeys pks, string name) {
    		XSDKeys ret = XSDKeys.EMPTY;
            for(int i=0, c=pks.size(); i < c; i++){
                XSDKey pk = pks.get(i);
                XPathSelector narrowed = tryNarrowSelector(pk.getSelector(), name);
                if(narrowed != null){
                    ret = ret.add(pk.setSelector(narrowed));
                }
            }
			return ret;
        }
        /// <summary>
        /// Each alternative path is narrowed on its own and kept if it still matches. One path with
        /// the all-descendants prefix discards the whole key. The result is null, not an empty
        /// selector, when nothing is left.
        /// </summary>
        private static XPathSelector tryNarrowSelector(XPathSelector selector, string name) {
    		XPathSelector ret = XPathSelector.EMPTY;
            for(int i=0, c=selector.size(); i < c; i++){
                XPathPath path = selector.get(i);
                if(path.getIsAllPrefixed()){
                    return null;
                }
                XPathSteps steps =  tryNarrowSteps(path.getSteps(), name);
                if(steps != null){
                    ret = ret.add(path.setSteps(steps));
                }
            }
    		return ret.size() > 0 ? ret : null ;
        }

        /// <summary>
        /// Consumes the first name step if it can match: "*" and the prefix wildcard always do, a
        /// QName only when its name equals the given name. A path that is already empty selects the
        /// current element, not a child, so it gives null.
        /// </summary>
        private static XPathSteps tryNarrowSteps(XPathSteps steps, string name) {
			steps = removeThis(steps);
            
		    XPathSteps __genTownship;
		    if(steps.size() == 0){
                __genTownship = null;
            }else{
            XPathStep step = steps.get(0);
            XPathNameTest test = asNameTest(step);
            if(test.isAll()){
                __genTownship = steps.remove(0);
            }else if(test.isQName()){
                __genTownship = !test.asQName().getName().Equals(name) ? null
  					  : steps.remove(0);
            }else if(test.isNcName()){
                __genTownship = steps.remove(0);
            }else{
                throw Err.errM(test);
            }
            }
            return __genTownship;
		}
		/// <summary>
		/// Callers strip leading self steps first, so a self step here is an error.
		/// </summary>
		private static XPathNameTest asNameTest(XPathStep step) {
            if(step.isThisStep()){
				throw Err.err();
            }
			XPathNameTest __genTownship;
			if(step.isNameTest()){
                __genTownship = step.asNameTest();
            }else{
                throw Err.errM(step);
            }
			return __genTownship;
		}
		/// <summary>
		/// Drops leading self steps only; self steps after a name step stay.
		/// </summary>
		private static XPathSteps removeThis(XPathSteps steps) {
			while(steps.size() > 0 && isThisStep(steps.get(0))){
				steps = steps.remove(0);							
				}
			return steps;
		}
		/// <summary>
		/// Step kinds other than self step and name test throw.
		/// </summary>
		private static bool isThisStep(XPathStep step) {
			bool thisStep;
			if(step.isThisStep()){
                thisStep = true;
            }else if(step.isNameTest()){
                thisStep = false;
            }else{
                throw Err.errM(step);
            }
    			return thisStep;
		}
    }
}
