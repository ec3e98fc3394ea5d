/*
 * Converts an erschema XML schema tree back into the file-format XML schema tree, mirroring
 * MapperXmlFromFF node for node with one map overload per type. Unlike that direction it has no
 * unknown-variant case and no partial failure: every node maps to a non-null value, and a variant
 * outside the known cases throws the exception built by Err.errM, which aborts the whole
 * conversion. The only null result comes from a null input schema. Collections are rebuilt from
 * EMPTY by reassigning the value returned from each add or put.
 */
using ocean.common;
using genrap.fileformat.types.xml;

namespace genrap.fileformat.mapper.helpers
{
  public class MapperXmlToFF
  {
    /// <summary>
    /// Null in gives null out. Otherwise the element map is converted, and root and target
    /// namespace are passed through as read.
    /// </summary>
    public static XMLSchema tryMap(genrap.odl.intf.types.erschema.XMLSchema schemaOrNull)
    {
      return
        (schemaOrNull == null)
          ? null
          : XMLSchema.create(map(schemaOrNull.getElems()), schemaOrNull.getRoot(), schemaOrNull.getTargetNamespace());
    }

    /// <summary>
    /// Entries are taken from getAll and put into a new map one by one. An empty map yields
    /// XSDElemMap.EMPTY.
    /// </summary>
    private static XSDElemMap map(genrap.odl.intf.types.erschema.XSDElemMap elems)
    {
      XSDElemMap result = XSDElemMap.EMPTY;
      foreach (genrap.odl.intf.types.erschema.XSDElem elem in elems.getAll())
      {
        Err.errN(elem);
        result = result.put(map(elem));
      }

      return result;
    }

    /// <summary>
    /// Only one, one-or-none and many are accepted; any other quantity throws rather than returning
    /// null.
    /// </summary>
    private static ElemQty map(genrap.odl.intf.types.erschema.ElemQty quantity)
    {
      return quantity.isOne()
        ? ElemQty.createOne()
        : quantity.isOneOrNone()
          ? ElemQty.createOneOrNone()
          : quantity.isMany()
            ? ElemQty.createMany()
            : throw Err.errM(quantity);
    }

    /// <summary>
    /// A defined element is converted recursively, while a reference is passed through as the value
    /// of asRef.
    /// </summary>
    private static XSDDef map(genrap.odl.intf.types.erschema.XSDDef def)
    {
      return def.isDefined()
        ? XSDDef.createDefined(map(def.asDefined()))
        : def.isRef()
          ? XSDDef.createRef(def.asRef())
          : throw Err.errM(def);
    }

    private static XSDDefElem map(genrap.odl.intf.types.erschema.XSDDefElem elem)
    {
      return XSDDefElem.create(elem.getName(), elem.getNameSpace(), map(elem.getType()), elem.getMultiused());
    }

    /// <summary>
    /// Arguments are evaluated left to right, so the variant is converted before attributes and
    /// keys, which is also the order XSDType.create takes them in.
    /// </summary>
    private static XSDType map(genrap.odl.intf.types.erschema.XSDType type)
    {
      return XSDType.create(map(type.getType()), map(type.getAttributes()), map(type.getPrimaryKeys()));
    }

    /// <summary>
    /// The index loop preserves key order, and each converted key is appended with add.
    /// </summary>
    private static XSDKeys map(genrap.odl.intf.types.erschema.XSDKeys primaryKeys)
    {
      XSDKeys result = XSDKeys.EMPTY;
      {
        var index = 0;
        var end = primaryKeys.size();
        while (index < end)
        {
          var key = primaryKeys.get(index);
          result = result.add(map(key));
          index = index + 1;
        }
      }

      return result;
    }

    /// <summary>
    /// XSDKey.create takes the selector before the fields.
    /// </summary>
    private static XSDKey map(genrap.odl.intf.types.erschema.XSDKey key)
    {
      return XSDKey.create(map(key.getSelector()), map(key.getFields()));
    }

    private static XPathFields map(genrap.odl.intf.types.erschema.XPathFields fields)
    {
      XPathFields result = XPathFields.EMPTY;
      {
        var index = 0;
        var end = fields.size();
        while (index < end)
        {
          var field = fields.get(index);
          result = result.add(map(field));
          index = index + 1;
        }
      }

      return result;
    }

    private static XPathField map(genrap.odl.intf.types.erschema.XPathField field)
    {
      return XPathField.create(field.getIsAllPrefixed(), map(field.getSteps()), map(field.getLast()));
    }

    /// <summary>
    /// An element accessor holds a whole step, which may be the this-step or a name test, while an
    /// attribute accessor holds only a name test.
    /// </summary>
    private static XPathFieldAccessor map(genrap.odl.intf.types.erschema.XPathFieldAccessor last)
    {
      return last.isElement()
        ? XPathFieldAccessor.createElement(map(last.asElement()))
        : last.isAttr()
          ? XPathFieldAccessor.createAttr(map(last.asAttr()))
          : throw Err.errM(last);
    }

    private static XPathNameTest map(genrap.odl.intf.types.erschema.XPathNameTest test)
    {
      return test.isAll()
        ? XPathNameTest.createAll()
        : test.isQName()
          ? XPathNameTest.createQName(map(test.asQName()))
          : test.isNcName()
            ? XPathNameTest.createNcName(test.asNcName())
            : throw Err.errM(test);
    }

    private static XPathQName map(genrap.odl.intf.types.erschema.XPathQName name)
    {
      return XPathQName.create(name.tryGetNamespace(), name.getName());
    }

    /// <summary>
    /// The this-step carries nothing to convert. A name-test step converts its test, including any
    /// QName through the namespace-and-name map above.
    /// </summary>
    private static XPathStep map(genrap.odl.intf.types.erschema.XPathStep step)
    {
      return step.isThisStep()
        ? XPathStep.createThisStep()
        : step.isNameTest()
          ? XPathStep.createNameTest(map(step.asNameTest()))
          : throw Err.errM(step);
    }

    private static XPathSteps map(genrap.odl.intf.types.erschema.XPathSteps steps)
    {
      XPathSteps result = XPathSteps.EMPTY;
      {
        var index = 0;
        var end = steps.size();
        while (index < end)
        {
          var step = steps.get(index);
          result = result.add(map(step));
          index = index + 1;
        }
      }

      return result;
    }

    /// <summary>
    /// Each path in the selector is converted in order, together with its own steps and prefix
    /// flag.
    /// </summary>
    private static XPathSelector map(genrap.odl.intf.types.erschema.XPathSelector selector)
    {
      XPathSelector result = XPathSelector.EMPTY;
      {
        var index = 0;
        var end = selector.size();
        while (index < end)
        {
          var path = selector.get(index);
          result = result.add(map(path));
          index = index + 1;
        }
      }

      return result;
    }

    private static XPathPath map(genrap.odl.intf.types.erschema.XPathPath path)
    {
      return XPathPath.create(path.getIsAllPrefixed(), map(path.getSteps()));
    }

    private static XSDAttributes map(genrap.odl.intf.types.erschema.XSDAttributes attributes)
    {
      XSDAttributes result = XSDAttributes.EMPTY;
      foreach (genrap.odl.intf.types.erschema.XSDAttribute attribute in attributes.getAll())
      {
        Err.errN(attribute);
        result = result.put(map(attribute));
      }

      return result;
    }

    private static XSDAttribute map(genrap.odl.intf.types.erschema.XSDAttribute attribute)
    {
      return XSDAttribute.create(attribute.getName(), map(attribute.getXmlType()));
    }

    /// <summary>
    /// Checks run in the order string, date, time, dateTime, decimal, boolean, integer, and any
    /// other kind throws.
    /// </summary>
    private static XMLType map(genrap.odl.intf.types.erschema.XMLType xmlType)
    {
      return xmlType.isString()
        ? XMLType.createString()
        : xmlType.isDate()
          ? XMLType.createDate()
          : xmlType.isTime()
            ? XMLType.createTime()
            : xmlType.isDateTime()
              ? XMLType.createDateTime()
              : xmlType.isDecimal()
                ? XMLType.createDecimal()
                : xmlType.isBoolean()
                  ? XMLType.createBoolean()
                  : xmlType.isInteger()
                    ? XMLType.createInteger()
                    : throw Err.errM(xmlType);
    }

    /// <summary>
    /// Sequence content converts as an ordered list, while choice and all convert as groups with
    /// their own quantity and keyed element map.
    /// </summary>
    private static XSDTypeVariant map(genrap.odl.intf.types.erschema.XSDTypeVariant type)
    {
      return type.isSimple()
        ? XSDTypeVariant.createSimple(map(type.asSimple()))
        : type.isSequence()
          ? XSDTypeVariant.createSequence(map(type.asSequence()))
          : type.isChoice()
            ? XSDTypeVariant.createChoice(map(type.asChoice()))
            : type.isAll()
              ? XSDTypeVariant.createAll(map(type.asAll()))
              : throw Err.errM(type);
    }

    private static XSDComplexGroup map(genrap.odl.intf.types.erschema.XSDComplexGroup group)
    {
      return XSDComplexGroup.create(map(group.getQty()), map(group.getElems()));
    }

    /// <summary>
    /// Recurses into the element converter, so nested content is converted depth first in source
    /// order.
    /// </summary>
    private static XSDElems map(genrap.odl.intf.types.erschema.XSDElems elems)
    {
      XSDElems result = XSDElems.EMPTY;
      {
        var index = 0;
        var end = elems.size();
        while (index < end)
        {
          var elem = elems.get(index);
          result = result.add(map(elem));
          index = index + 1;
        }
      }

      return result;
    }

    private static XSDElem map(genrap.odl.intf.types.erschema.XSDElem elem)
    {
      return XSDElem.create(elem.getKey(), map(elem.getDef()), map(elem.getQuantity()));
    }

    public MapperXmlToFF()
    {
    }
  }
}
