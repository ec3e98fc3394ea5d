/*
 * Derives an entity-relationship schema and its XML mapping from an XML schema, starting at the
 * root element. tryODDLSchemaFromXMLSchema resolves the root, gets primary keys from PKComputer,
 * then walks the element tree. tryAddElemToERSchema turns a complex element into an entity: it
 * inlines simple children as fields and sends other children through tryAddElemWithParent, which
 * records a parent-to-child relationship and recurses back. One instance is created per call, and
 * its three fields gather renamed attributes, wrapper-element names and entity key mappings during
 * the walk. These are then packed into the XML mapping. A null return at any level means the
 * schema could not be built.
 */
using java.lang;

namespace genrap.odl_xml.metadata
{
    public class ERSchemaComputer
    {
        public static genrap.odl.intf.types.erschema.ODDLSchema tryODDLSchemaFromXMLSchema(genrap.odl.intf.types.erschema.XMLSchema xmlSchema)
        {
            genrap.odl.intf.types.erschema.EntityDefs entityMap = genrap.odl.intf.types.erschema.EntityDefs.EMPTY;
            genrap.odl.intf.types.erschema.RelationshipDefs relationshipMap = genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY;
            genrap.odl.intf.types.erschema.FunctionDefs functionDefs = genrap.odl.intf.types.erschema.FunctionDefs.EMPTY;
            genrap.odl.intf.types.erschema.ERSchema erSchema = genrap.odl.intf.types.erschema.ERSchema.create(entityMap, relationshipMap, functionDefs);

            // A missing root element or a missing key map yields null rather than a partial
            // schema.
            genrap.odl.intf.types.erschema.XSDElem element = xmlSchema.getElems().tryGet(xmlSchema.getRoot());
            if (element == null)
            {
                return null;
            }
            // A fresh instance per call keeps the names and mappings collected for one schema
            // apart from any other call.
            ERSchemaComputer computer = new ERSchemaComputer();
            genrap.odl.intf.types.erschema.XMLPrimKeyMap pkMap = genrap.odl_xml.metadata.PKComputer.tryComputePK(element, xmlSchema.getElems());
            if (pkMap == null)
            {
                return null;
            }
            // root=true makes the root only a container. Its children are processed, but the root
            // itself gets no entity and no relationships to it.
            erSchema = computer.tryAddElemNoParent(erSchema, element, xmlSchema.getElems(), pkMap, true);
            
            return genrap.odl.intf.types.erschema.ODDLSchema.create(erSchema, genrap.odl.intf.types.erschema.Mapping.createXml(genrap.odl.intf.types.erschema.XMLMapping.create(computer.mapping, computer.changedNames, computer.entitiesMapping, xmlSchema)));
        }

        /// <summary>
        /// Names of wrapper elements that were turned into relationships instead of entities.
        /// </summary>
        private genrap.odl.intf.types.erschema.EntitiesAsRels mapping = genrap.odl.intf.types.erschema.EntitiesAsRels.EMPTY;
        /// <summary>
        /// For each entity name, maps original XML attribute names that were renamed to avoid
        /// clashes to their new names. It is filled by addAttributesToEntity and read by
        /// getAttrName.
        /// </summary>
        private genrap.odl.intf.types.erschema.ChangedEntities changedNames = genrap.odl.intf.types.erschema.ChangedEntities.EMPTY;
        /// <summary>
        /// Key column mappings of entities that have a real primary key, added by addXMLMapping.
        /// </summary>
        private genrap.odl.intf.types.erschema.EntitiesXMLMapping entitiesMapping = genrap.odl.intf.types.erschema.EntitiesXMLMapping.EMPTY;
        private ERSchemaComputer()
        {

        }

        private genrap.odl.intf.types.erschema.ERSchema tryAddElemNoParent(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.erschema.XSDElem elem, genrap.odl.intf.types.erschema.XSDElemMap elemMap, genrap.odl.intf.types.erschema.XMLPrimKeyMap pkMap, bool root)
        {
            ERSchemaComputer my = this;

            // An element that cannot be resolved to its definition stops the walk with null.
            genrap.odl.intf.types.erschema.XSDDefElem type = genrap.odl_xml.helpers.XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
            if (type == null) return null;

            return my.tryAddElemToERSchema(er, type, elem.getQuantity(), elemMap, pkMap, root);
        }

        private genrap.odl.intf.types.erschema.ERSchema tryAddElemWithParent(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.erschema.XSDElem elem, genrap.odl.intf.types.erschema.XSDDefElem parent, genrap.odl.intf.types.erschema.XSDElemMap elemMap, genrap.odl.intf.types.erschema.XMLPrimKeyMap pkMap, bool rootIsParent)
        {
            ERSchemaComputer my = this;

            genrap.odl.intf.types.erschema.XSDDefElem type = genrap.odl_xml.helpers.XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
            if (type == null) return null;

            // A relation element is a wrapper whose content is other elements. elem moves to its
            // first contained element; below, the wrapper's name becomes the relationship name and
            // the contained element becomes the target entity.
            bool asRelation = genrap.odl_xml.helpers.XMLSchemaHelper.shouldElementAsRelation(elem, elemMap);
            if (asRelation)
            {
                genrap.odl.intf.types.erschema.XSDTypeVariant xtype = type.getType().getType();
                if(xtype.isSimple())throw ocean.common.Err.err();
                if (xtype.isSequence() || xtype.isChoice() || xtype.isAll())
                {
                    type = genrap.odl_xml.helpers.XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
                    elem = my.getElems(xtype).get(0);
                }
                else
                {
                    throw ocean.common.Err.errM(xtype);
                }
            }

            // Children of the root get no relationship because the root itself is not an entity.
            if (!rootIsParent)
            {
                string entityName;
                if (asRelation)
                {
                    // In the wrapper case, the relationship is named after the wrapper and that
                    // name is recorded in mapping. type is replaced by the definition of the
                    // wrapper's first contained element, which becomes the related entity.
                    entityName = type.getName();
                    mapping = mapping.add(entityName);
                    genrap.odl.intf.types.erschema.XSDTypeVariant xtype = type.getType().getType();
                    if (xtype.isSimple())
                        throw ocean.common.Err.err();
                    if (xtype.isSequence() || xtype.isChoice() || xtype.isAll())
                    {
                        elem = my.getElems(xtype).get(0);
                        type = genrap.odl_xml.helpers.XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
                    }
                    else throw ocean.common.Err.errM(xtype);
                }
                else entityName = genrap.odl_xml.helpers.XMLSchemaHelper.getRelName(parent.getName(), type.getName());

                // This sets the parent side cardinality: a definition flagged as multiused gets
                // one-or-none, otherwise exactly one. The child side comes from the element's
                // occurrence quantity via toRelQty.
                genrap.odl.intf.types.expr.RelQty qty = type.getMultiused() ? genrap.odl.intf.types.expr.RelQty.createOneOrNone() : genrap.odl.intf.types.expr.RelQty.createOne();

                genrap.odl.intf.types.erschema.RelationshipDefs relMap = er.getRels();
                // The relationship goes from the parent entity to the child entity. A new ERSchema
                // is built with the extended relationship map and the same entities and functions.
                relMap = relMap.put(entityName, genrap.odl.intf.types.expr.Relationship.create(genrap.odl.intf.types.expr.EntityRef.create(parent.getName()), genrap.odl.intf.types.expr.EntityRef.create(type.getName()), qty, genrap.odl_xml.helpers.XMLSchemaHelper.toRelQty(elem.getQuantity())));
                er = genrap.odl.intf.types.erschema.ERSchema.create(er.getEntities(), relMap, er.getFunctions());
            }


            // The child keeps root mode only when the root is its parent and it is a wrapper. So a
            // wrapper directly under the root is also treated as a container, and its elements
            // become entities without relationships to it.
            return my.tryAddElemToERSchema(er, type, elem.getQuantity(), elemMap, pkMap, rootIsParent && asRelation);
        }
        
        private genrap.odl.intf.types.erschema.ERSchema tryAddElemToERSchema(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.erschema.XSDDefElem defElem, genrap.odl.intf.types.erschema.ElemQty qty, genrap.odl.intf.types.erschema.XSDElemMap elemMap, genrap.odl.intf.types.erschema.XMLPrimKeyMap pkMap, bool root)
        {
            ERSchemaComputer my = this;

            genrap.odl.intf.types.erschema.RecAttrType attrs = genrap.odl.intf.types.erschema.RecAttrType.EMPTY;

            string name = defElem.getName();
            
            // Every entity needs an entry in the key map, and a missing entry fails the walk with
            // null.
            genrap.odl.intf.types.erschema.XMLPrimKeyEntry pkey = pkMap.tryGet(name);
            if(pkey==null)return null;
            genrap.odl.intf.types.erschema.XMLPrimKeys key = pkey.getKey();
            // Without a real key, a generated string ID attribute named by getID is added as
            // required, so the entity still has an identifier.
            if (!my.hasPrimKey(key))
            {

                attrs = attrs.put(genrap.odl_xml.helpers.XMLSchemaHelper.getID(name, entitiesMapping), genrap.odl.intf.types.erschema.FieldAttrType.create(genrap.odl.intf.types.datatypes.DataType.createString(), false));
            }

            genrap.odl.intf.types.erschema.XSDTypeVariant type = defElem.getType().getType();
            if (type.isSimple())
            {

                // Simple content becomes a single value attribute, which is optional when the
                // element may be absent.
                attrs = addSimpleType(attrs, type.asSimple(), qty);
            }
            else if (type.isSequence() || type.isChoice() || type.isAll())
            {
                genrap.odl.intf.types.erschema.XSDElems elems = my.getElems(type);
                for (int i = 0; i < elems.size(); i++)
                {
                    // Simple children are inlined as fields of this entity. Other children become
                    // their own entities linked by a relationship, and er grows as the loop goes.
                    if (genrap.odl_xml.helpers.XMLSchemaHelper.shouldInline(elems.get(i), elemMap))
                    {
                        attrs = addField(attrs, elems.get(i), elemMap);
                    }
                    else
                    {
                        er = my.tryAddElemWithParent(er, elems.get(i), defElem, elemMap, pkMap, root);
                        if (er == null) return null;
                    }
                }
            }
            else
            {
                throw ocean.common.Err.errM(type);
            }
            // The root returns here, before its own XML attributes, key mapping or entity are
            // added.
            if (root)
            {
                return er;
            }

            // XML attributes are added after the children, so a clash with a field name renames
            // the attribute. This must also come before addXMLMapping, because a key given as an
            // attribute is looked up by its possibly renamed name.
            attrs = my.addAttributesToEntity(attrs, defElem);

            // If the key attribute is not among the entity's attributes, the walk fails with null.
            if (!my.addXMLMapping(name, attrs, key))
            {
                return null;
            }

            genrap.odl.intf.types.erschema.Entity entity = genrap.odl.intf.types.erschema.Entity.create(attrs, false);

            // The entity is stored under the element's definition name, the same name used for the
            // key map and the XML mapping.
            return genrap.odl.intf.types.erschema.ERSchema.create(er.getEntities().put(name, entity), er.getRels(), er.getFunctions());
        }

        /// <summary>
        /// Only key or none are expected; any other key kind throws.
        /// </summary>
        private bool hasPrimKey(genrap.odl.intf.types.erschema.XMLPrimKeys keys)
        {
	        if (keys.isKey())
            {

                return true;
            }
            else if (keys.isNone())
            {

                return false;
            }
            else
            {
                throw ocean.common.Err.errM(keys);
            }
        }

        /// <summary>
        /// For a real key, this checks that the key attribute exists in attrs and records its
        /// column with the attribute's type and an empty SQL type. Entities without a key need no
        /// mapping and return true.
        /// </summary>
        private bool addXMLMapping(string name, genrap.odl.intf.types.erschema.RecAttrType attrs, genrap.odl.intf.types.erschema.XMLPrimKeys keys)
        {
            ERSchemaComputer my = this;
            if (keys.isKey())
            {
                genrap.odl.intf.types.erschema.XMLPrimKey primKey = keys.asKey();
                string pkName = my.getName(name, primKey);

                genrap.odl.intf.types.erschema.FieldAttrType attr = attrs.tryGet(pkName);
                if (attr == null) return false;
                genrap.odl.intf.types.erschema.PKColumn pkColumn = genrap.odl.intf.types.erschema.PKColumn.create(genrap.odl.intf.types.expr.AttrRef.create(pkName), attr.getType(), "");

                genrap.odl.intf.types.erschema.EntityXMLMapping mapping = genrap.odl.intf.types.erschema.EntityXMLMapping.create(name, pkColumn, null);
                entitiesMapping = entitiesMapping.put(mapping);
                return true;
            }
            else if (keys.isNone())
            {

                return true;
            }
            else
            {
                throw ocean.common.Err.errM(keys);
            }

        }

        /// <summary>
        /// Keys given as an attribute go through the rename table, while keys given as an element
        /// are used as they are.
        /// </summary>
        private string getName(string entName, genrap.odl.intf.types.erschema.XMLPrimKey primKey)
        {
            ERSchemaComputer my = this;

            string key;
            if (primKey.isAttr())
            {
                key = my.getAttrName(primKey.asAttr(), entName);
            }
            else if (primKey.isElem())
            {
                key = primKey.asElem();
            }
            else
            {
                throw ocean.common.Err.errM(primKey);
            }
            return key;
        }

        /// <summary>
        /// Falls back to the original name when the entity or the attribute has no rename entry.
        /// Example: an attribute "id" of entity "order" that was renamed resolves to its new name,
        /// and any other attribute comes back unchanged.
        /// </summary>
        private string getAttrName(string attrName, string entName)
        {
            genrap.odl.intf.types.erschema.ChangedAttributes attrs = changedNames.tryGet(entName);
            if (attrs == null)
            {

                return attrName;
            }
            string attr = attrs.tryGet(attrName);
            if (attr != null)
            {

                return attr;
            }


            return attrName;
        }

    
        /// <summary>
        /// Sequence content is its element list directly, while choice and all content are taken
        /// from their element maps via the other overload. Simple content has no child elements and
        /// throws.
        /// </summary>
        private genrap.odl.intf.types.erschema.XSDElems getElems(genrap.odl.intf.types.erschema.XSDTypeVariant xsdType)
        {
            ERSchemaComputer my = this;

            if (xsdType.isSimple())
            {

                throw ocean.common.Err.err();
            }
            genrap.odl.intf.types.erschema.XSDElems elems;
            if (xsdType.isSequence())
            {

                elems = xsdType.asSequence();
            }
            else if (xsdType.isChoice())
            {

                elems = my.getElems(xsdType.asChoice().getElems());
            }
            else if (xsdType.isAll())
            {

                elems = my.getElems(xsdType.asAll().getElems());
            }
            else
            {
                throw ocean.common.Err.errM(xsdType);
            }
            return elems;
        }

        private genrap.odl.intf.types.erschema.XSDElems getElems(genrap.odl.intf.types.erschema.XSDElemMap elems)
        {
            genrap.odl.intf.types.erschema.XSDElems elemList = genrap.odl.intf.types.erschema.XSDElems.EMPTY;
            // Elements are collected in the order getAll returns them.
            foreach (genrap.odl.intf.types.erschema.XSDElem y in elems.getAll())
            {
                ocean.common.Err.errN(y);
                elemList = elemList.add(y);
            }
            return elemList;
        }

        private genrap.odl.intf.types.erschema.RecAttrType addAttributesToEntity(genrap.odl.intf.types.erschema.RecAttrType attrs, genrap.odl.intf.types.erschema.XSDDefElem defElem)
        {
            // add attributes to the entity built based on the element
            genrap.odl.intf.types.erschema.XSDAttribute[] entAttrs = defElem.getType().getAttributes().getAll();
            for (int i = 0; i < entAttrs.Length; i++)
            {
                string name = genrap.odl_xml.helpers.XMLSchemaHelper.getAttrName(entAttrs[i].getName());
                // On a clash, counters 1, 2 and upward are tried with getAlternativeAttrName until
                // a free name is found. Example: if the base name and the counter-1 name are both
                // taken, the counter-2 name is used. The pair of XML attribute name and chosen
                // name is stored in changedNames under the element's name.
                if (attrs.hasKey(name))
                {
                    int counter = 1;
                    name = genrap.odl_xml.helpers.XMLSchemaHelper.getAlternativeAttrName(entAttrs[i].getName(), counter);
                    while (attrs.hasKey(name))
                    {
                        counter++;
                        name = genrap.odl_xml.helpers.XMLSchemaHelper.getAlternativeAttrName(entAttrs[i].getName(), counter);
                    }
                    genrap.odl.intf.types.erschema.ChangedAttributes cha = changedNames.tryGet(defElem.getName());
                    if (cha == null)
                    {
                        cha = genrap.odl.intf.types.erschema.ChangedAttributes.EMPTY;
                    }
                    cha = cha.put(entAttrs[i].getName(), name);
                    changedNames = changedNames.put(defElem.getName(), cha);
                }

                // XML attributes are added as required attributes, with their XML type converted
                // to a data type.
                attrs = attrs.put(name, genrap.odl.intf.types.erschema.FieldAttrType.create(genrap.odl_xml.helpers.XMLSchemaHelper.toDataType(entAttrs[i].getXmlType()), false));
            }

            return attrs;
        }

        private static genrap.odl.intf.types.erschema.RecAttrType addSimpleType(genrap.odl.intf.types.erschema.RecAttrType attrs, genrap.odl.intf.types.erschema.XMLType valueType, genrap.odl.intf.types.erschema.ElemQty qty)
        {
            // The value attribute name comes from getValueName, so every simple-content entity
            // uses the same name for its text.
            attrs = attrs.put(genrap.odl_xml.helpers.XMLSchemaHelper.getValueName(), genrap.odl.intf.types.erschema.FieldAttrType.create(genrap.odl_xml.helpers.XMLSchemaHelper.toDataType(valueType), isOptional(qty)));
            return attrs;
        }

        private static genrap.odl.intf.types.erschema.RecAttrType addField(genrap.odl.intf.types.erschema.RecAttrType attrs, genrap.odl.intf.types.erschema.XSDElem elem, genrap.odl.intf.types.erschema.XSDElemMap elemMap)
        {
            genrap.odl.intf.types.erschema.XSDDefElem field = genrap.odl_xml.helpers.XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
            if (field == null) return null;
            genrap.odl.intf.types.erschema.XSDTypeVariant type = field.getType().getType();
            genrap.odl.intf.types.erschema.XMLType realType;
            // Only simple-typed elements can be inlined as a field; a complex one throws.
            if (type.isSimple())
            {
                realType = type.asSimple();
            }
            else if (type.isSequence() || type.isChoice() || type.isAll())
            {
                throw ocean.common.Err.err();
            }
            else
            {
                throw ocean.common.Err.errM(type);
            }
            attrs = attrs.put(genrap.odl_xml.helpers.XMLSchemaHelper.getFieldName(field.getName()), genrap.odl.intf.types.erschema.FieldAttrType.create(genrap.odl_xml.helpers.XMLSchemaHelper.toDataType(realType), isOptional(elem.getQuantity())));
            return attrs;
        }

        private static bool isOptional(genrap.odl.intf.types.erschema.ElemQty qty)
        {
            // One and many mean required, one-or-none means optional, and anything else throws. So
            // a repeated simple field becomes a single required attribute.
            if(qty.isOne() || qty.isMany())return false;
            if (qty.isOneOrNone())return true;
            throw ocean.common.Err.errM(qty);
        }

        private static string getElemName(genrap.odl.intf.types.erschema.XSDElem elem, genrap.odl.intf.types.erschema.XSDElemMap elemMap)
        {
            genrap.odl.intf.types.erschema.XSDDefElem @ref = genrap.odl_xml.helpers.XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
            ocean.common.Err.ensure(@ref != null);
            return @ref.getName();
        }
    }
}
