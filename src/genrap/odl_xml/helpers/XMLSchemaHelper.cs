/*
 * Interprets an XSD element model to decide how XML elements and types map onto entities,
 * attributes and relations. Element references are followed through an element map to their
 * definitions. Those definitions drive several decisions: whether an element is inlined as a
 * simple value, whether a single-occurrence element becomes a relation, and where a named element
 * falls within a local element list. The class also builds naming conventions for attributes,
 * relations and identifiers. For entities, it reads primary-key names and types from an entity XML
 * mapping, with string defaults for unmapped entities.
 */
namespace genrap.odl_xml.helpers
{
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using ocean.common;

public class XMLSchemaHelper
{
    private const String VALUE = "value_";
    private const String IN = "_in_";
    private const String ID = "ID";
    private const String REL = "";

    public static XSDDefElem tryResolveDefElem(XSDElem elemOrNull, XSDElemMap elems)
    {
        // References are followed recursively through elems until a defined element is reached. A
        // missing element at any step yields null and logs an info message rather than throwing.
        XSDDefElem defElem;
        if (elemOrNull == null)
        {
            ocean.common.Err.info("Element definition not found");
            defElem = null;
        }
        else
        {
            XSDDef def = elemOrNull.getDef();
            if (def.isDefined())
            {
                defElem = def.asDefined();
            }
            else if (def.isRef())
            {
                defElem = tryResolveDefElem(elems.tryGet(def.asRef()), elems);
            }
            else
            {
                throw ocean.common.Err.errM((object)def);
            }
        }
        return defElem;
    }

    public static DataType toDataType(XMLType xmlType)
    {
        DataType dataType;
        if (xmlType.isString())
        {
            dataType = DataType.createString();
        }
        else if (xmlType.isDate())
        {
            dataType = DataType.createDatetime();
        }
        else if (xmlType.isTime())
        {
            dataType = DataType.createDatetime();
        }
        else if (xmlType.isDateTime())
        {
            dataType = DataType.createDatetime();
        }
        else if (xmlType.isDecimal())
        {
            dataType = DataType.createDecimal();
        }
        else if (xmlType.isBoolean())
        {
            dataType = DataType.createBoolean();
        }
        else if (xmlType.isInteger())
        {
            dataType = DataType.createInteger();
        }
        else
        {
            throw ocean.common.Err.errM((object)xmlType);
        }
        return dataType;
    }


    public static String getAttrName(String origName)
    {
        return origName;
    }

    public static String getAlternativeAttrName(String origName, int k)
    {
        // For example, "name" with k = 2 gives "name2".
        return origName + k;
    }

    public static String getFieldName(String origName)
    {
        return origName;
    }

    public static String getValueName()
    {
        return VALUE;
    }

    public static String getRelName(String parent, String son)
    {
        // The son's name comes first, so parent "order" and son "item" give "item_in_order".
        return son + IN + parent;
    }

    public static String getID(String entity, EntitiesXMLMapping xmlMapping)
    {
        EntityXMLMapping mapping = xmlMapping.tryGet(entity);
        String id;
        // An unmapped entity gets its name followed by "ID", so "Order" gives "OrderID". A mapped
        // entity uses the key of its primary-key attribute reference.
        if (mapping == null)
        {
            id = entity + ID;
        }
        else
        {
            id = mapping.getPkCols().getAttrRef().getKey();
        }
        return id;
    }

    public static String getREL(String entity)
    {
        return (REL + entity);
    }

    public static String getUnREL(String relEntity)
    {
        String entity;
        if (relEntity.Equals(REL))
        {
            entity = "";
        }
        else
        {
            if ((relEntity.Length < REL.Length) ||
            !(relEntity.Substring(0, (0) + (REL.Length)).Equals(REL)))
            {
                ocean.common.Err.err();
            }
            entity = relEntity.Substring(REL.Length);
        }
        return entity;
    }

    /// <summary>
    /// Inlining requires two things. The element must occur at most once (one or optional), and its
    /// type must be simple with no attributes.
    /// </summary>
    public static bool shouldInline(XSDElem elemType, XSDElemMap elems)
    {
        bool notMany = checkIsNotMany(elemType);
        bool val;
        if (notMany)
        {
            val = isSimple(elemType, elems);
        }
        else
        {
            val = false;
        }
        return val;
    }

    private static bool isSimple(XSDElem elemType, XSDElemMap elems)
    {
        XSDType type = tryComputeType(elemType, elems);
        // The resolved type is checked before use. An unresolvable element is therefore not
        // treated as non-simple; it goes through the Err.errN check.
        ocean.common.Err.errN((object)type);
        bool val;
        // Any attribute rules out simplicity, even on a simple-content type. Sequence, choice and
        // all types are never simple.
        if (type.getAttributes().eq(XSDAttributes.EMPTY))
        {
            XSDTypeVariant typeVariant = type.getType();
            if (typeVariant.isSimple())
            {
                val = true;
            }
            else if (typeVariant.isSequence() ||
                    typeVariant.isChoice() ||
                    typeVariant.isAll())
            {
                val = false;
            }
            else
            {
                throw ocean.common.Err.errM((object)type.getType());
            }
        }
        else
        {
            val = false;
        }
        return val;
    }

    /// <summary>
    /// An element is turned into a relation only when it occurs at most once, has no attributes,
    /// and its type is a group with exactly one child. The result is true when that single child is
    /// not simple. An unresolvable type returns false instead of failing.
    /// </summary>
    public static bool shouldElementAsRelation(XSDElem elemType, XSDElemMap elems)
    {
        bool val = true;
        bool notMany = checkIsNotMany(elemType);
        XSDType type = tryComputeType(elemType, elems);

        if (type == null)
        {
            return false;
        }

        if (notMany && type.getAttributes().eq(XSDAttributes.EMPTY))
        {
            XSDTypeVariant typeVariant = type.getType();
            bool ret;
            if (typeVariant.isSimple())
            {
                ret = false;
            }
            else if (typeVariant.isSequence())
            {
                if (typeVariant.asSequence().size() == 1)
                {
                    // val is always true, so XOR with it negates isSimple. For example, a
                    // single-child sequence whose child is simple gives false, and one whose child
                    // is complex gives true.
                    ret = (isSimple(typeVariant.asSequence().get(0),
                            elems) ^ val);
                }
                else
                {
                    ret = false;
                }
            }
            else if (typeVariant.isChoice())
            {
                if (typeVariant.asChoice().getElems().size() == 1)
                {
                    XSDElem subelem =
                    typeVariant.asChoice().getElems().getAll()[0];
                    ocean.common.Err.errN((object)subelem);
                    ret = (isSimple(subelem, elems) ^ val);
                }
                else
                {
                    ret = false;
                }
            }
            else if (typeVariant.isAll())
            {
                if (typeVariant.asAll().getElems().size() == 1)
                {
                    XSDElem subelem = typeVariant.asAll().getElems().getAll()[0];
                    ocean.common.Err.errN((object)subelem);
                    ret = (isSimple(subelem, elems) ^ val);
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                throw ocean.common.Err.errM((object)type.getType());
            }
            return ret;
        }
        else
        {
            return false;
        }
    }

    private static bool checkIsNotMany(XSDElem elemType)
    {
        bool notMany;
        ElemQty quantity = elemType.getQuantity();
        // One and optional both count as not-many. Any quantity kind other than these and many
        // throws.
        if (quantity.isOne() || quantity.isOneOrNone())
        {
            notMany = true;
        }
        else if (quantity.isMany())
        {
            notMany = false;
        }
        else
        {
            throw ocean.common.Err.errM((object)quantity);
        }
        return notMany;
    }

    public static XSDType tryComputeType(XSDElem elem, XSDElemMap elems)
    {
        XSDDefElem defElem = tryResolveDefElem(elem, elems);
        XSDType type;
        if (defElem == null)
        {
            type = null;
        }
        else
        {
            type = defElem.getType();
        }
        return type;
    }

    /// <summary>
    /// Returns the index of the first element whose resolved name matches name. Two sentinels
    /// apply: n when an element cannot be resolved, and -1 when nothing matches. When name repeats
    /// prevElemName, a matching single-occurrence element returns n, because it cannot appear
    /// twice. A matching repeatable element is skipped and the scan continues.
    /// </summary>
    public static int getElemIn(XSDElem[] localElems, String name, String prevElemName, XSDElemMap elemMap)
    {
        int n = localElems.Length;
        for (int i = 0; i < n; i++)
        {
            XSDElem elem = localElems[i];
            ocean.common.Err.errN((object)elem);
            XSDDefElem defElem = tryResolveDefElem(elem, elemMap);
            if (defElem == null)
            {
                return n;
            }
            if (name.Equals(defElem.getName()))
            {
                if (name.Equals(prevElemName))
                {
                    if (checkIsNotMany(elem))
                    {
                        return n;
                    }
                }
                else
                {
                    return i;
                }
            }
        }
        return -1;
    }

    public static int getElemIndex(XSDElems localElems, int j, String name, String prevElemName, XSDElemMap elemMap)
    {
        int n = localElems.size();
	// A repeated name stays at position j only when j is in range and the element there may occur
	// many times. Otherwise it returns n.
	if (name.Equals(prevElemName))
        {
            if (j >= n ||
                checkIsNotMany(localElems.get(j)))
            {
                return n;
            }
        }
        else
        {
            // The scan starts after j. Optional and repeatable elements may be skipped, but
            // skipping a required (one) element returns n. For example, with [a(one), b(optional),
            // c(one)], j = 0 and name "c", b is skipped and 2 is returned; if b were required, 3
            // is returned.
            j++;
            for (; j < n; j++)
            {
                XSDElem elem = localElems.get(j);
                XSDDefElem defElem = tryResolveDefElem(elem, elemMap);
                if (defElem == null)
                {
                    return n;
                }
                if (name.Equals(defElem.getName()))
                {
                    break;
                }
                ElemQty quantity = localElems.get(j).getQuantity();
                if (quantity.isOne())
                {
                    return n;
                }
                else if (quantity.isOneOrNone())
                {
                    continue;
                }
                else if (quantity.isMany())
                {
                    continue;
                }
                else
                {
                    throw ocean.common.Err.errM((object)quantity);
                }
            }
        }
        // When the loop runs out without a match, j equals n, so "not found" is reported the same
        // way as the other failures.
        return j;
    }

    public static RelQty toRelQty(ElemQty elemQty)
    {
        RelQty qty;
        if (elemQty.isOne())
        {
            qty = RelQty.createOne();
        }
        else if (elemQty.isOneOrNone())
        {
            qty = RelQty.createOneOrNone();
        }
        else if (elemQty.isMany())
        {
            qty = RelQty.createMany();
        }
        else
        {
            throw ocean.common.Err.errM((object)elemQty);
        }
        return qty;
    }

    public static bool hasPrimKey(String name, EntitiesXMLMapping xmlMap)
    {
        // Only the presence of a mapping is checked, not the contents of its key.
        EntityXMLMapping mapping = xmlMap.tryGet(name);
        bool ret;
        if (mapping == null)
        {
            ret = false;
        }
        else
        {
            ret = true;
        }
        return ret;
    }

    public static DataType getIdType(String name, EntitiesXMLMapping xmlMapping)
    {
        EntityXMLMapping entityMapping = xmlMapping.tryGet(name);
        DataType type;
        if (entityMapping == null)
        {
            // Unmapped entities default to a string identifier, matching the string-typed IDs
            // produced elsewhere for them.
            type = DataType.createString();
        }
        else
        {
            type = entityMapping.getPkCols().getErType();
        }
        return type;
    }
}
}
