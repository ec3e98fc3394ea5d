/*
 * Converts a file-format XML schema tree into the matching erschema XML schema tree by recursive
 * descent, with one tryMap overload per node type that returns the mapped node or null. A null
 * from any child travels upward: composite nodes return null if any part is null, and collection
 * mappers stop at the first null, so a single unknown variant anywhere makes the whole schema
 * result null. A variant that is neither a known case nor the unknown variant throws the exception
 * built by Err.errM instead. Collections are rebuilt from the target type's EMPTY by reassigning
 * the value returned by each put or add.
 */
using ocean.common;
using genrap.odl.intf.types.erschema;

namespace genrap.fileformat.mapper.helpers
{
  public class MapperXmlFromFF
  {
    /// <summary>
    /// This is the entry point. A null schema and a schema with any part that cannot be mapped both
    /// return null, so a caller cannot tell them apart from the result alone. Root and target
    /// namespace are passed through as read.
    /// </summary>
    public static XMLSchema tryMap(genrap.fileformat.types.xml.XMLSchema schemaOrNull)
    {
      if (schemaOrNull == null)
        return null;
      XSDElemMap elems = tryMap(schemaOrNull.getElems());
      return
        (elems != null)
          ? XMLSchema.create(elems, schemaOrNull.getRoot(), schemaOrNull.getTargetNamespace())
          : null;
    }

    /// <summary>
    /// Walks getAll and rebuilds the map with put, returning null as soon as one element fails to
    /// map. An empty source yields XSDElemMap.EMPTY, not null.
    /// </summary>
    private static XSDElemMap tryMap(genrap.fileformat.types.xml.XSDElemMap elems)
    {
      XSDElemMap result = XSDElemMap.EMPTY;
      foreach (genrap.fileformat.types.xml.XSDElem elem in elems.getAll())
      {
        Err.errN(elem);
        {
          XSDElem xsdElem = tryMap(elem);
          if (xsdElem == null)
            return null;
          else
            result = result.put(xsdElem);
        }
      }

      return result;
    }

    /// <summary>
    /// Quantity and definition are both mapped before either result is checked, so an unrecognized
    /// variant in the definition still throws even when the quantity came back null.
    /// </summary>
    private static XSDElem tryMap(genrap.fileformat.types.xml.XSDElem elem)
    {
      ElemQty q = tryMap(elem.getQuantity());
      XSDDef def = tryMap(elem.getDef());
      return
        (q != null && def != null)
          ? XSDElem.create(elem.getKey(), def, q)
          : null;
    }

    /// <summary>
    /// For example, a quantity reporting isOneOrNone maps to ElemQty.createOneOrNone(). The unknown
    /// variant gives null, which makes the enclosing element, and in turn the schema, null.
    /// Anything else throws.
    /// </summary>
    private static ElemQty tryMap(genrap.fileformat.types.xml.ElemQty quantity)
    {
      return quantity.isOne()
        ? ElemQty.createOne()
        : quantity.isOneOrNone()
          ? ElemQty.createOneOrNone()
          : quantity.isMany()
            ? ElemQty.createMany()
            : quantity.isUnknownVariant()
              ? (ElemQty) null
              : throw Err.errM(quantity);
    }

    /// <summary>
    /// The defined case is checked first and its null propagates. A reference is carried over as
    /// the value of asRef without further mapping, so it cannot fail.
    /// </summary>
    private static XSDDef tryMap(genrap.fileformat.types.xml.XSDDef def)
    {
      if (def.isDefined())
      {
        XSDDefElem defined = tryMap(def.asDefined());
        return (defined != null)
          ? XSDDef.createDefined(defined)
          : null;
      }
      return def.isRef()
        ? XSDDef.createRef(def.asRef())
        : def.isUnknownVariant()
          ? (XSDDef) null
          : throw Err.errM(def);
    }

    private static XSDDefElem tryMap(genrap.fileformat.types.xml.XSDDefElem elem)
    {
      XSDType type = tryMap(elem.getType());
      return type != null
        ? XSDDefElem.create(elem.getName(), elem.getNameSpace(), type, elem.getMultiused())
        : null;
    }

    /// <summary>
    /// Keys, attributes and variant are mapped in that order, all three before the check, and
    /// handed to XSDType.create in the order variant, attributes, keys.
    /// </summary>
    private static XSDType tryMap(genrap.fileformat.types.xml.XSDType type)
    {
      XSDKeys keys = tryMap(type.getPrimaryKeys());
      XSDAttributes attributes = tryMap(type.getAttributes());
      XSDTypeVariant variant = tryMap(type.getType());
      return keys != null && attributes != null && variant != null
        ? XSDType.create(variant, attributes, keys)
        : null;
    }

    /// <summary>
    /// The index loop keeps the source order of keys. The first key that fails to map abandons the
    /// partial result and returns null.
    /// </summary>
    private static XSDKeys tryMap(genrap.fileformat.types.xml.XSDKeys primaryKeys)
    {
      XSDKeys result = XSDKeys.EMPTY;
      {
        var index = 0;
        var end = primaryKeys.size();
        while (index < end)
        {
          var key = primaryKeys.get(index);
          {
            XSDKey xsdKey = tryMap(key);
            if (xsdKey == null)
              return null;
            else
              result = result.add(xsdKey);
          }
          index = index + 1;
        }
      }

      return result;
    }

    /// <summary>
    /// Needs both fields and selector; XSDKey.create takes the selector first.
    /// </summary>
    private static XSDKey tryMap(genrap.fileformat.types.xml.XSDKey key)
    {
      XPathFields fields = tryMap(key.getFields());
      XPathSelector selector = tryMap(key.getSelector());
      return fields != null && selector != null
        ? XSDKey.create(selector, fields)
        : null;
    }

    private static XPathFields tryMap(genrap.fileformat.types.xml.XPathFields fields)
    {
      XPathFields result = XPathFields.EMPTY;
      {
        var index = 0;
        var end = fields.size();
        while (index < end)
        {
          var field = fields.get(index);
          {
            XPathField xPathField = tryMap(field);
            if (xPathField == null)
              return null;
            else
              result = result.add(xPathField);
          }
          index = index + 1;
        }
      }

      return result;
    }

    /// <summary>
    /// The last accessor is mapped before the steps, and getIsAllPrefixed is passed through
    /// unchanged.
    /// </summary>
    private static XPathField tryMap(genrap.fileformat.types.xml.XPathField field)
    {
      XPathFieldAccessor last = tryMap(field.getLast());
      XPathSteps steps = tryMap(field.getSteps());
      return last != null && steps != null
        ? XPathField.create(field.getIsAllPrefixed(), steps, last)
        : null;
    }

    /// <summary>
    /// An element accessor wraps a full XPathStep, so it can be the this-step as well as a name
    /// test, while an attribute accessor wraps only a name test.
    /// </summary>
    private static XPathFieldAccessor tryMap(genrap.fileformat.types.xml.XPathFieldAccessor last)
    {
      if (last.isElement())
      {
        XPathStep element = tryMap(last.asElement());
        return (element != null)
          ? XPathFieldAccessor.createElement(element)
          : null;
      }
      if (last.isAttr())
      {
        XPathNameTest attr = tryMap(last.asAttr());
        return (attr != null)
          ? XPathFieldAccessor.createAttr(attr)
          : null;
      }
      return last.isUnknownVariant()
        ? (XPathFieldAccessor) null
        : throw Err.errM(last);
    }

    /// <summary>
    /// The this-step has no payload and never fails. Only a name-test step can fail, through its
    /// inner test.
    /// </summary>
    private static XPathStep tryMap(genrap.fileformat.types.xml.XPathStep step)
    {
      if (step.isThisStep())
        return XPathStep.createThisStep();
      if (step.isNameTest())
      {
        XPathNameTest nameTest = tryMap(step.asNameTest());
        return (nameTest != null)
          ? XPathStep.createNameTest(nameTest)
          : null;
      }
      return step.isUnknownVariant()
        ? (XPathStep) null
        : throw Err.errM(step);
    }

    /// <summary>
    /// QName names go through map, which has no failure case, so a QName test never yields null;
    /// only the unknown variant does.
    /// </summary>
    private static XPathNameTest tryMap(genrap.fileformat.types.xml.XPathNameTest test)
    {
      return test.isAll()
        ? XPathNameTest.createAll()
        : test.isQName()
          ? XPathNameTest.createQName(map(test.asQName()))
          : test.isNcName()
            ? XPathNameTest.createNcName(test.asNcName())
            : test.isUnknownVariant()
              ? (XPathNameTest) null
              : throw Err.errM(test);
    }

    private static XPathQName map(genrap.fileformat.types.xml.XPathQName name)
    {
      return XPathQName.create(name.tryGetNamespace(), name.getName());
    }

    /// <summary>
    /// Used for both field steps and selector path steps. An empty step list maps to
    /// XPathSteps.EMPTY.
    /// </summary>
    private static XPathSteps tryMap(genrap.fileformat.types.xml.XPathSteps steps)
    {
      XPathSteps result = XPathSteps.EMPTY;
      {
        var index = 0;
        var end = steps.size();
        while (index < end)
        {
          var step = steps.get(index);
          {
            XPathStep xPathStep = tryMap(step);
            if (xPathStep == null)
              return null;
            else
              result = result.add(xPathStep);
          }
          index = index + 1;
        }
      }

      return result;
    }

    /// <summary>
    /// A selector is a list of paths, each mapped in order. One failed path makes the whole
    /// selector null and therefore the owning key null.
    /// </summary>
    private static XPathSelector tryMap(genrap.fileformat.types.xml.XPathSelector selector)
    {
      XPathSelector result = XPathSelector.EMPTY;
      {
        var index = 0;
        var end = selector.size();
        while (index < end)
        {
          var path = selector.get(index);
          {
            XPathPath xPathPath = tryMap(path);
            if (xPathPath == null)
              return null;
            else
              result = result.add(xPathPath);
          }
          index = index + 1;
        }
      }

      return result;
    }

    private static XPathPath tryMap(genrap.fileformat.types.xml.XPathPath path)
    {
      XPathSteps steps = tryMap(path.getSteps());
      return steps != null
        ? XPathPath.create(path.getIsAllPrefixed(), steps)
        : null;
    }

    /// <summary>
    /// Follows the same pattern as the element map: one put per attribute, with null returned on
    /// the first attribute whose XML type is unknown.
    /// </summary>
    private static XSDAttributes tryMap(genrap.fileformat.types.xml.XSDAttributes attributes)
    {
      XSDAttributes result = XSDAttributes.EMPTY;
      foreach (genrap.fileformat.types.xml.XSDAttribute attribute in attributes.getAll())
      {
        Err.errN(attribute);
        {
          XSDAttribute xsdAttribute = tryMap(attribute);
          if (xsdAttribute == null)
            return null;
          else
            result = result.put(xsdAttribute);
        }
      }

      return result;
    }

    private static XSDAttribute tryMap(genrap.fileformat.types.xml.XSDAttribute attribute)
    {
      XMLType xmlType = tryMap(attribute.getXmlType());
      return xmlType != null
        ? XSDAttribute.create(attribute.getName(), xmlType)
        : null;
    }

    /// <summary>
    /// Seven primitive kinds map one to one, checked in the order string, date, time, dateTime,
    /// decimal, boolean, integer.
    /// </summary>
    private static XMLType tryMap(genrap.fileformat.types.xml.XMLType xmlType)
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
                    : xmlType.isUnknownVariant()
                      ? (XMLType) null
                      : throw Err.errM(xmlType);
    }

    /// <summary>
    /// Sequence content is an ordered XSDElems list, while choice and all use a group that carries
    /// its own quantity and a keyed element map. Each branch returns null if its content fails.
    /// </summary>
    private static XSDTypeVariant tryMap(genrap.fileformat.types.xml.XSDTypeVariant type)
    {
      if (type.isSimple())
      {
        XMLType simple = tryMap(type.asSimple());
        return (simple != null)
          ? XSDTypeVariant.createSimple(simple)
          : null;
      }
      if (type.isSequence())
      {
        XSDElems sequence = tryMap(type.asSequence());
        return (sequence != null)
          ? XSDTypeVariant.createSequence(sequence)
          : null;
      }
      if (type.isChoice())
      {
        XSDComplexGroup choice = tryMap(type.asChoice());
        return (choice != null)
          ? XSDTypeVariant.createChoice(choice)
          : null;
      }
      if (type.isAll())
      {
        XSDComplexGroup all = tryMap(type.asAll());
        return (all != null)
          ? XSDTypeVariant.createAll(all)
          : null;
      }
      return type.isUnknownVariant()
        ? (XSDTypeVariant) null
        : throw Err.errM(type);
    }

    /// <summary>
    /// Quantity and element map are both evaluated before the check, so a group with an unknown
    /// quantity maps to null even if all its elements map.
    /// </summary>
    private static XSDComplexGroup tryMap(genrap.fileformat.types.xml.XSDComplexGroup group)
    {
      ElemQty qty = tryMap(group.getQty());
      XSDElemMap elems = tryMap(group.getElems());
      return qty != null && elems != null
        ? XSDComplexGroup.create(qty, elems)
        : null;
    }

    /// <summary>
    /// Recurses back into the element mapper, so nested sequences are mapped depth first, and a
    /// failure in any nested element turns the result into null.
    /// </summary>
    private static XSDElems tryMap(genrap.fileformat.types.xml.XSDElems elems)
    {
      XSDElems result = XSDElems.EMPTY;
      {
        var index = 0;
        var end = elems.size();
        while (index < end)
        {
          var elem = elems.get(index);
          {
            XSDElem xsdElem = tryMap(elem);
            if (xsdElem == null)
              return null;
            else
              result = result.add(xsdElem);
          }
          index = index + 1;
        }
      }

      return result;
    }

    public MapperXmlFromFF()
    {
    }
  }
}
