/*
 * Converts a parsed XML Schema document into an XMLSchema structure of element definitions, types,
 * quantities, attributes and keys, returning null when a construct is not handled. The static
 * entry point checks the root element, creates a private analyzer instance and walks the top-level
 * declarations. Each declaration recurses through the element, type and complex-type helpers, and
 * these call back into the element parser for nested children, passing the enclosing element's
 * name down. During the walk every ref attribute is recorded with its enclosing element in the
 * instance's usage map. Once the walk ends, setElemUsage uses that map to flag top-level
 * definitions referenced from more than one parent as multiused.
 */
using System;

using System.Xml;
using ocean.common;
using genrap.odl_xml.types;
using genrap.odl.intf.types.erschema;

namespace genrap.ui.host.dotnet.xml
{
    /// <summary>
    /// Konwersja drzewa XML (XmlDocument) zawierającego opis schematu do struktury
    /// odpowiadającej obiektom schematów wykorzystywanym przez odzapisywacz XML.<br>
    /// Jeżeli zadanego schematu nie da się przekształcić, to wszystkie metody statyczne zwracają NULL.
    /// </summary>
    class XSDAnalyzer
    {

        // http://www.w3.org/2001/XMLSchema
        private static readonly String SCHEMA_NS = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// Jeżeli zadany schemat nie posiada odpowiednich typów to metoda zwraca NULL.
        /// </summary>
        public static XMLSchema tryDOMToXSDSchema(XmlDocument xsd)
        {
            XmlElement rootElem = xsd.DocumentElement;

            // LocalName ignores the prefix and namespace, so a root written as xs:schema,
            // xsd:schema or plain schema all pass.
            if (!rootElem.LocalName.Equals("schema"))
            {
                Err.info("Schema should hava <schema> main element");
                return null;
            }
            XmlNodeList childNodes = rootElem.ChildNodes;
            // ChildNodes also counts comment and text nodes, so this only rejects a root with no
            // child nodes at all; tryComputeSchema skips the non-element ones.
            if (childNodes.Count == 0)
            {
				Err.info("Schema has to contain at least one <element>");
                return null;
            }

            String targetNamespace = tryGetAttributeValue(xsd, "targetNamespace");
            if (targetNamespace == null)
            {
                return null;
            }

            // A fresh instance per call keeps elemUsage empty at the start, so references seen in
            // one conversion never affect another.
            XSDAnalyzer analyzer = new XSDAnalyzer();

            XMLSchema result = analyzer.tryComputeSchema(childNodes, targetNamespace);
            if (result == null)
            {
                return null;
            }

            // This must run after tryComputeSchema because it reads the references collected
            // during the walk; it can itself return null when a multiply used name has no
            // top-level entry.
            return analyzer.setElemUsage(result);
        }

        /// <summary>
        /// Tablica asocjacyjna która przechowuje powtórzenia elementów.
        /// </summary>
        private ElemUsageMap elemUsage;

        private XSDAnalyzer()
        {
            // The map is handled as a value: setReference replaces this field with whatever put
            // returns instead of changing it in place.
            elemUsage = ElemUsageMap.EMPTY;
        }

        /// <summary>
        /// Przeglądanie systematyczne deklaracji schematu i ich konwersja do struktury
        /// XMLSchema.<br>
        /// Jeżeli nie udało się przekształcić zadanego schematu, tzn. DOM nie odpowiada schematowi
        /// zwracana jest wartość NULL.
        /// </summary>
        private XMLSchema tryComputeSchema(XmlNodeList childNodes, String targetNamespace)
        {
            XSDElemMap elemMap = XSDElemMap.EMPTY;
            XSDElem elem;
            String rootName = "";
            for (int i = 0; i < childNodes.Count; ++i)  // <xsd:element&type>*
            {
                // Text and comment nodes between declarations are skipped; only element nodes are
                // inspected.
                if (childNodes[i].NodeType == XmlNodeType.Element)
                {
                    if (childNodes[i].LocalName.Equals("element"))
                    {
                        // Top-level declarations have no enclosing element, so an empty parent
                        // name is passed down; a ref here is recorded in elemUsage under the
                        // parent "".
                        elem = tryProcessXSDElem(childNodes[i], "");
                        if (elem == null)
                        {
                            return null;
                        }

                        XSDDef def = elem.getDef();
                        if (def.isDefined())
                        {
                            XSDDefElem defElem = def.asDefined();
                            // The entry is keyed by the element name so that setElemUsage can find
                            // it later with resultMap.tryGet(name).
                            elemMap = elemMap.put(elem.setKey(defElem.getName()));
                            rootName = defElem.getName(); // the last declared element is the root
                        }
                        else if (def.isRef())
                        {
                            // A top-level reference is only reported; the loop continues and the
                            // reference is not added to the map.
                            Err.info("Cannot use reference in the highest level");
                        }
                        else
                        {
                            // Any definition variant other than defined or ref is treated as an
                            // internal error and thrown, not turned into a null result.
                            throw Err.errM(def);
                        }
                    }
                    else
                    {
                        // Any other top-level construct, such as a named complexType or
                        // simpleType, makes the whole conversion fail.
                        Err.info("<" + childNodes[i].LocalName + "> not supported");
                        return null;
                    }
                }
            }
            // Example: top-level elements a then b give a map holding a and b with root "b"; with
            // no element declarations the root stays "".
            return XMLSchema.create(elemMap, rootName, targetNamespace);
        }

        /// <summary>
        /// Konwersja deklaracji elementu zdefiniowanego przez system strukturami definiującymi
        /// elementy (obiekty: XSDElem).
        /// </summary>
        private XSDElem tryProcessXSDElem(XmlNode node, String parentName)
        {
            // Callers pass only element nodes, but the check keeps a stray node from reaching the
            // attribute reads below.
            if (node.NodeType != XmlNodeType.Element)
            {
                Err.info("Element XmlNode should go here");
                return null;
            }
            // <element name="" type=""
            XmlNamedNodeMap attrs = node.Attributes;
            if (attrs == null)
            {
                Err.info("There should be at least one attribute");
                return null;
            }
            // Quantity is read before the ref check, so an unparsable minOccurs or maxOccurs fails
            // a reference as well as a definition.
            ElemQty qty = getQty(attrs);
            if (qty == null)
            {
                return null;
            }
            // A ref attribute takes precedence: name, type and any inline content of the same node
            // are not read.
            XmlNode refAttr = attrs.GetNamedItem("ref");
            if (refAttr != null)
            {
                // Recording happens during the walk, so every reference has been seen by the time
                // setElemUsage runs.
                setReference(getLocalName(refAttr.Value), parentName);
                // The reference name is stored as written, prefix included; the usage entry uses
                // the local name so that it matches the bare name looked up in setElemUsage.
                return XSDElem.create(refAttr.Value, XSDDef.createRef(refAttr.Value), qty);
            }

            XmlNode nameAttr = attrs.GetNamedItem("name");
            if (nameAttr == null)
            {
                Err.info("Schema should hava <schema> main element");
                return null;
            }
            String elemName = nameAttr.Value;

            // A type attribute wins over inline content; without one, the children are read as an
            // inline complexType, and elemName becomes the parent name for references nested
            // inside it.
            XmlNode typeAttr = attrs.GetNamedItem("type");
            XmlNodeList XmlNodeList = node.ChildNodes;
            XSDType type = tryComputeType(typeAttr, XmlNodeList, elemName);
            if (type == null)
            {
                return null;
            }

            // This is the namespace of the declaring xs:element node itself (normally the XML
            // Schema namespace), not the schema's targetNamespace.
            String ns = node.NamespaceURI;
            if (ns == null)
            {
                Err.info("No namespace specified");
                return null;
            }

            return XSDElem.create(elemName, XSDDef.createDefined(XSDDefElem.create(elemName, ns, type, false)), qty);
        }

        /// <summary>
        /// Absent attributes come back as null and are simply ignored by createElemQty; the same
        /// reader is used for the all and choice compositors.
        /// </summary>
        private ElemQty getQty(XmlNamedNodeMap attrs)
        {
            XmlNode minAttr = attrs.GetNamedItem("minOccurs");
            XmlNode maxAttr = attrs.GetNamedItem("maxOccurs");
            XmlNode nillableAttr = attrs.GetNamedItem("nillable");
            return createElemQty(minAttr, maxAttr, nillableAttr);
        }

        /// <summary>
        /// Precedence is maxOccurs, then minOccurs, then nillable. Examples: maxOccurs="unbounded"
        /// or "3" gives many even with minOccurs="0"; maxOccurs="1" with minOccurs="0" gives
        /// one-or-none; nillable="true" alone gives one-or-none; no attributes give one. A
        /// non-numeric count yields null and fails the element.
        /// </summary>
        private static ElemQty createElemQty(XmlNode min, XmlNode max, XmlNode nillable)
        {
            if (max != null)
            {
                String strMaxQty = max.Value;
                if (strMaxQty.Equals("unbounded"))   // maxOccurs = "unbounded"
                {
                    return ElemQty.createMany();
                }
                java.lang.Integer intMaxQty = tryDecodeString(strMaxQty);
                if (intMaxQty == null)
                {
                    return null;
                }
                // A maxOccurs of 0 or 1 is not "many", so it falls through to the minOccurs and
                // nillable checks.
                if (intMaxQty.intValue() > 1)
                {
                    return ElemQty.createMany();
                }
            }
            if (min != null)
            {
                java.lang.Integer intMinQty = tryDecodeString(min.Value);
                if (intMinQty == null)
                {
                    return null;
                }
                if (intMinQty.intValue() == 0)
                {
                    return ElemQty.createOneOrNone();
                }
            }
            if (nillable != null)
            {
                String strNillable = nillable.Value;
                if (strNillable.Equals("1") || strNillable.Equals("true"))
                {
                    return ElemQty.createOneOrNone();
                }
            }
            return ElemQty.createOne();
        }

        /// <summary>
        /// Integer.decode also accepts a sign and hexadecimal ("0x", "#") or octal (leading "0")
        /// forms; a NumberFormatException becomes null so callers can fail softly.
        /// </summary>
        private static java.lang.Integer tryDecodeString(String val)
        {
            try
            {
                return java.lang.Integer.decode(val);
            }
            catch (java.lang.NumberFormatException)
            {
                return null;
            }
        }

        /**
         * Odczytuje typ zastosowany w schemacie.<br>
         * W wypadku znalezienia się atrybutu </code>type</code> nie uwzględnia się zawartości.<br>
         * W przypadku nieznalezienia atrybutu </code>type</code> w elemencie odczytuje się typ ze struktury elementów
         * </code>compexType</code>, poczynając od znacznika sygnalizującego kompozycję typów:
         * </code>sequence</code>, </code>all</code> lub </code>choice</code>.
         */
        private XSDType tryComputeType(XmlNode type, XmlNodeList XmlNodeList, String parentName)
        {
            // Example: type="xs:string" yields a simple string type with no attributes and no
            // keys; any inline children of the element are ignored.
            if (type != null)
            {
                XMLType xmlType = tryCreateXMLType(type.Value);
                if (xmlType == null)
                {
                    return null;
                }
                return XSDType.create(
                    XSDTypeVariant.createSimple(xmlType),
                    XSDAttributes.EMPTY,
                    XSDKeys.EMPTY);
            }
            return tryComputeComplexType(XmlNodeList, parentName);
        }

        /// <summary>
        /// Only the local part of the type name is compared, so any prefix or none is accepted;
        /// "int" and "integer" both map to the integer type, and anything else, such as "long", is
        /// reported and gives null.
        /// </summary>
        private static XMLType tryCreateXMLType(String type)
        {
            if (type == null)
            {
                return null;
            }

            type = getLocalName(type);
            if (type.Equals("string"))
            {
                return XMLType.createString();
            }
            if (type.Equals("decimal"))
            {
                return XMLType.createDecimal();
            }
            if (type.Equals("dateTime"))
            {
                return XMLType.createDateTime();
            }
            if (type.Equals("date"))
            {
                return XMLType.createDate();
            }
            if (type.Equals("time"))
            {
                return XMLType.createTime();
            }
            if (type.Equals("boolean"))
            {
                return XMLType.createBoolean();
            }
            if (type.Equals("integer") || type.Equals("int"))
            {
                return XMLType.createInteger();
            }
            Err.info("Type " + type + " not supported");
            return null;
        }

        /// <summary>
        /// Only the first colon splits the name: "xs:string" gives "string", "a:b:c" gives "b:c",
        /// and "string" is returned unchanged.
        /// </summary>
        private static String getLocalName(String name)
        {
            if (name.IndexOf(':') == -1)
            {
                return name;
            }
            return name.Substring(name.IndexOf(':') + 1);
        }

        /// <summary>
        /// The first element child must be complexType; key declarations are read from the same
        /// sibling list, so a key placed next to the complexType belongs to this element.
        /// </summary>
        private XSDType tryComputeComplexType(XmlNodeList nodeList, String parentName)
        {
            if (nodeList == null)
            {
                return null;
            }
            if (nodeList.Count == 0)
            {
                return null;
            }

            XmlNode item = tryGetFirstELEMENTNode(nodeList);
            
            if (item == null)
            {
                return null;
            }

            XSDKeys primaryKey = XSDKeyComputer.tryGetPrimaryKey(nodeList);
            // A null key list comes only from a malformed key; an element without keys gets an
            // empty list and continues.
            if (primaryKey == null)
            {
                return null;
            }
            

            if (item.LocalName.Equals("complexType"))
            {
                return tryComputeComplexTypeContent(item.ChildNodes, parentName, primaryKey);
            }
            return null;
        }

        /// <summary>
        /// Leading text and comment nodes are skipped. When there is no element child, i equals
        /// Count and the XmlNodeList indexer returns null for that out-of-range index, so callers
        /// receive null.
        /// </summary>
        private static XmlNode tryGetFirstELEMENTNode(XmlNodeList nodeList)
        {
            int i = 0;
            while(i < nodeList.Count && nodeList[i].NodeType != XmlNodeType.Element)
            {
				++i;
            }
            if (i > nodeList.Count)
            {
				return null;
            }
            XmlNode item = nodeList[i];
            

            return item;
        }

        /// <summary>
        /// Dispatches on the first element child of the complexType, while attributes are collected
        /// from the complexType's own children, which are siblings of the compositor.
        /// </summary>
        private XSDType tryComputeComplexTypeContent(XmlNodeList nodeList, String parentName, XSDKeys primaryKey)
        {
            if (nodeList == null)
            {
                return null;
            }
            if (nodeList.Count == 0)
            {
                return null;
            }

            XmlNode item = tryGetFirstELEMENTNode(nodeList);
            if (item == null)
            {
                return null;
            }

            if (item.LocalName.Equals("sequence"))
            {
                // A sequence keeps the children in document order as a list and takes no quantity
                // of its own.
                XSDElems xsdElems = tryComputeXSDElems(item, parentName);
                if (xsdElems == null)
                {
                    return null;
                }
                XSDAttributes xsdAttrs = tryComputeAttrs(nodeList);
                return XSDType.create(XSDTypeVariant.createSequence(xsdElems), xsdAttrs, primaryKey);
            }
            if (item.LocalName.Equals("all"))
            {
                XSDElems xsdElems = tryComputeXSDElems(item, parentName);
                if (xsdElems == null)
                {
                    return null;
                }
                // Unlike sequence, the all compositor's own minOccurs, maxOccurs and nillable give
                // the group quantity, and its children are keyed by name.
                ElemQty qty = getQty(item.Attributes);
                XSDAttributes xsdAttrs = tryComputeAttrs(nodeList);
                XSDElemMap elemsMap = getElemsMap(xsdElems);
                // Example: an all child with maxOccurs="unbounded" is reported as an invalid child
                // of this element, and the type fails.
                if (!checkAllElems(elemsMap))
                {
                    Err.info("Invalid children of element " + parentName);
                    return null;
                }
                return XSDType.create(XSDTypeVariant.mkAll(qty, elemsMap), xsdAttrs, primaryKey);
            }
            if (item.LocalName.Equals("choice"))
            {
                // A choice is built like all but without the per-child quantity check, so repeated
                // children are allowed.
                XSDElems xsdElems = tryComputeXSDElems(item, parentName);
                if (xsdElems == null)
                {
                    return null;
                }
                ElemQty qty = getQty(item.Attributes);
                XSDAttributes xsdAttrs = tryComputeAttrs(nodeList);
                return XSDType.create(XSDTypeVariant.mkChoice(qty, getElemsMap(xsdElems)), xsdAttrs, primaryKey);
            }
            if (item.LocalName.Equals("simpleContent"))
            {
                return tryComputeSimpleContent(item.ChildNodes, primaryKey);
            }

            // A complexType with no compositor, for example one holding only attribute
            // declarations, becomes an empty sequence carrying those attributes.
            XSDAttributes attrs = tryComputeAttrs(nodeList);
            return XSDType.create(XSDTypeVariant.createSequence(XSDElems.EMPTY), attrs, primaryKey);
        }

        /// <summary>
        /// Stops at the first child whose quantity is many; an empty map passes.
        /// </summary>
        private bool checkAllElems(XSDElemMap elemsMap)
        {
            XSDElem[] all = elemsMap.getAll();
            for (int i = 0; i < all.Length; ++i)
            {
                XSDElem elem = all[i];
                Err.errN(elem);
                if (!checkAllQty(elem.getQuantity()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One and one-or-none are allowed, many is rejected, and any other quantity variant is
        /// thrown as an internal error.
        /// </summary>
        private bool checkAllQty(ElemQty qty)
        {
            if (qty.isOne() || qty.isOneOrNone())
            {
                return true;
            }
            else if (qty.isMany())
            {
                return false;
            }
            throw Err.errM(qty);
        }

        /// <summary>
        /// Defined children are keyed by their name and references by the ref text as written; for
        /// example, ref="tns:item" is keyed "tns:item".
        /// </summary>
        private XSDElemMap getElemsMap(XSDElems elems)
        {
            XSDElemMap result = XSDElemMap.EMPTY;
            int count = elems.size();
            for (int i = 0; i < count; ++i)
            {
                XSDElem elem = elems.get(i);
                result = result.put(elem.setKey(getName(elem)));
            }
            return result;
        }

        private String getName(XSDElem elem)
        {
            XSDDef def = elem.getDef();
            if (def.isDefined())
            {
                return def.asDefined().getName();
            }
            if (def.isRef())
            {
                return def.asRef();
            }
            throw Err.errM(def);
        }

        private XSDElem setQty(XSDElem elem, ElemQty qty)
        {
            return elem.setQuantity(qty);
        }

        /// <summary>
        /// Nieobsługiwane są dziedziczenia atrybutów.
        /// </summary>
        private static XSDType tryComputeSimpleContent(XmlNodeList nodeList, XSDKeys primaryKey)
        {
            if (nodeList == null)
            {
                return null;
            }
            if (nodeList.Count == 0)
            {
                return null;
            }
            
            XmlNode item = nodeList[0];
            if (item.LocalName.Equals("extension"))
            {
                XmlNode baseAttr = item.Attributes.GetNamedItem("base");
                if (baseAttr == null)
                {
                    return null;
                }
                XMLType baseType = tryCreateXMLType(baseAttr.Value);
                // Attributes come from the extension's children, and a malformed one fails the
                // type.
                XSDAttributes attrs = tryComputeAttrs(item.ChildNodes);
                if (attrs == null)
                {
                    return null;
                }
                return XSDType.create(XSDTypeVariant.createSimple(baseType), attrs, primaryKey);
            }
            return null;
        }

        /// <summary>
        /// Every element child is treated as an element declaration, so a nested compositor or any,
        /// which has no name attribute, makes the whole list null.
        /// </summary>
        private XSDElems tryComputeXSDElems(XmlNode node, String parentName)
        {
            XmlNodeList nodelist = node.ChildNodes;
            XSDElems result = XSDElems.EMPTY;
            for (int i = 0; i < nodelist.Count; ++i)
            {
                if (nodelist[i].NodeType == XmlNodeType.Element)
                {
                    XSDElem elem = tryProcessXSDElem(nodelist[i], parentName);
                    if (elem == null)
                    {
                        return null;
                    }
                    result = result.add(elem);
                }
            }
            return result;
        }

        /// <summary>
        /// Only attribute elements are collected; compositors and keys among the same children are
        /// skipped, and the first malformed attribute makes the whole result null.
        /// </summary>
        private static XSDAttributes tryComputeAttrs(XmlNodeList nodeList)
        {
            XSDAttributes result = XSDAttributes.EMPTY;
            for (int i = 0; i < nodeList.Count; ++i)
            {
                if (nodeList[i].NodeType == XmlNodeType.Element && nodeList[i].LocalName.Equals("attribute"))
                {
                    XSDAttribute attr = tryComputeAttr(nodeList[i].Attributes);
                    if (attr == null)
                    {
                        return null;
                    }
                    result = result.put(attr);
                }
            }
            return result;
        }

        /// <summary>
        /// Both name and type attributes are required; an inline simpleType inside the attribute is
        /// not read.
        /// </summary>
        private static XSDAttribute tryComputeAttr(XmlNamedNodeMap attrs)
        {
            if (attrs == null)
            {
                Err.info("<attribute> should contain attributes");
                return null;
            }
            XmlNode nameAttr = attrs.GetNamedItem("name");
            if (nameAttr == null)
            {
                Err.info("<attribute> should contain \"name\" attribute");
                return null;
            }
            String name = nameAttr.Value;
            XmlNode typeAttr = attrs.GetNamedItem("type");
            if (typeAttr == null)
            {
                Err.info("<attribute> should contain \"type\" attribute");
                return null;
            }
            XMLType type = tryCreateXMLType(typeAttr.Value);

            return XSDAttribute.create(name, type);
        }

        /// <summary>
        /// A missing attribute collection and a missing attribute both give an empty string, so
        /// callers cannot tell absence from an empty value.
        /// </summary>
        public static String tryGetAttributeValue(XmlNode node, String name)
        {
            XmlNamedNodeMap attrs = node.Attributes;
            if (attrs == null)
            {
                return "";
            }
            XmlNode item = attrs.GetNamedItem(name);
            if (item == null)
            {
                return "";
            }
            return item.Value;
        }

        /// <summary>
        /// Keeps, for each referenced local name, the last parent seen and whether a second
        /// distinct parent appeared. Example: refs to item from order and then order again leave
        /// {order, false}; a later ref from invoice gives {invoice, true}. After that, no entry is
        /// updated again.
        /// </summary>
        private void setReference(String elemName, String parentName)
        {
            ElemUsage usage = this.elemUsage.tryGet(elemName);
            if (usage == null)
            {
                this.elemUsage = this.elemUsage.put(elemName, ElemUsage.create( parentName, false));
            }
            else
            {
                if (!usage.getLast().Equals(parentName) && !usage.getMultiused())
                {
                    this.elemUsage = this.elemUsage.put(elemName, ElemUsage.create(parentName, true));
                }
            }
        }

        /// <summary>
        /// Iterates over a snapshot of the original entries while rebuilding resultMap, so
        /// replacing an entry does not disturb the loop.
        /// </summary>
        private XMLSchema setElemUsage(XMLSchema schema)
        {
            XSDElem[] elems = schema.getElems().getAll();

            XSDElemMap resultMap = schema.getElems();

            for (int i = 0; i < elems.Length; ++i)
            {
                XSDDef def = elems[i].getDef();
                String name;
                if (def.isDefined())
                {
                    name = def.asDefined().getName();
                }
                else if (def.isRef())
                {
                    // tryComputeSchema never adds top-level references to the map, so meeting one
                    // here is treated as an internal error.
                    throw Err.err();
                }
                else
                {
                    throw Err.errM(def);
                }
                // Names match because elemUsage is keyed by local names and top-level definitions
                // are keyed by their bare name attribute.
                if (this.elemUsage.hasKey(name) && this.elemUsage.tryGet(name).getMultiused())
                {
                    XSDElem savedElem = resultMap.tryGet(name);
                    if (savedElem == null)
                    {
                        Err.info("Reference " + name + " not found");
                        return null;
                    }
                    XSDDefElem defElem;
                    XSDDef savedDef = savedElem.getDef();
                    if (savedDef.isDefined())
                    {
                        defElem = savedDef.asDefined();
                    }
                    else if (savedDef.isRef())
                    {
                        throw Err.err();
                    }
                    else
                    {
                        throw Err.errM(savedDef);
                    }
                    // The entry is replaced by a copy whose definition is flagged multiused, while
                    // its name and quantity are kept.
                    resultMap = resultMap.put(
                        XSDElem.create( name,
                            XSDDef.createDefined(defElem.setMultiused(true)),
                            savedElem.getQuantity()));
                }
            }

            // The root name and target namespace are carried over unchanged; only the element map
            // differs.
            return XMLSchema.create(resultMap, schema.getRoot(), schema.getTargetNamespace());
        }
    }
}
