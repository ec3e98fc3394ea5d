/*
 * Produces the records for an entity reference or a link path during XML query evaluation.
 * computeAll looks up the entity's XML mapping. An unmapped entity is read directly by the tree
 * walker. A mapped entity with a filter is read under its base entity's name, and a record is kept
 * only when the filter expression evaluates to true with that record pushed on top of the
 * environment stack. computeLink walks a link path from a tree position. Both static entry points
 * build a short-lived helper holding the schema, mapping, value computer and walker, and a null
 * walker result becomes a no-data-for-iteration error.
 */
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl_common;
using genrap.odl_xml.types;
using ocean.common;

namespace genrap.odl_xml.engine{
    public class FilterEntHelper
    {
        /// <summary>
        /// One shared error value, returned whenever the walker yields null.
        /// </summary>
        private static readonly genrap.odl.intf.types.datatypes.DataErrorInfo ERROR = genrap.odl.intf.types.datatypes.DataErrorInfo.createXml(genrap.odl.intf.types.datatypes.XmlErrorInfo.createNoDataForIter());
        private readonly genrap.odl_xml.engine.XmlValueExprComputer valueComputer;
        private readonly genrap.odl_xml.engine.TreeDataWalker treeWalker;
        private readonly genrap.odl.intf.types.erschema.ERSchema er;
        private readonly genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping;

        public static genrap.odl_xml.types.XmlRecordsOrError computeAll(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl_xml.types.XmlEnvStack stack, genrap.odl_xml.engine.XmlValueExprComputer valueComputer, genrap.odl_xml.engine.TreeDataWalker treeWalker)
        {
            FilterEntHelper helper = new FilterEntHelper(er, xmlMapping, valueComputer, treeWalker);
            return helper.computeAll(ent, stack);
        }

        private genrap.odl_xml.types.XmlRecordsOrError computeAll(genrap.odl.intf.types.expr.EntityRef ent, genrap.odl_xml.types.XmlEnvStack stack)
        {
            genrap.odl.intf.types.erschema.EntityXMLMapping entityMapOrNull = this.xmlMapping.tryGet(ent.getEntityName());
            if (entityMapOrNull == null)
            {
                // For an unmapped entity, a null walker result is returned as an error, not as an
                // empty list.
                return this.convert(this.treeWalker.tryGetAll(ent.getEntityName(), stack));
            }
            genrap.odl.intf.types.erschema.BaseEntFilter filterOrNull = entityMapOrNull.tryGetFilter();
            bool hasFilter = filterOrNull != null;
            if (hasFilter)
            {
                // With a filter, the records come from the base entity, and the filter expression
                // picks among them.
                ent = genrap.odl.intf.types.expr.EntityRef.create(filterOrNull.getBaseName());
            }
            genrap.odl_xml.types.XmlRecordsOrError rr = this.convert(this.treeWalker.tryGetAll(ent.getEntityName(), stack));
            if (rr.isOk())
            {
                if (hasFilter)
                {
                    // A filter error replaces the whole result.
                    rr = this.filter(rr.asOk(), stack, filterOrNull.getExpr());
                }
            }
            else if (rr.isError())
            {
                // For a mapped entity, a missing result from the walker becomes an empty success,
                // unlike the unmapped branch.
                return genrap.odl_xml.types.XmlRecordsOrError.createOk(genrap.odl_xml.types.XmlRecords.EMPTY);
            }
            else
            {
                throw Err.errM(rr);
            }

            return rr;
        }

        public static genrap.odl_xml.types.XmlRecordsOrError computeLink(genrap.odl_xml.engine.XmlValueExprComputer valueComputer, genrap.odl_xml.engine.TreeDataWalker treeWalker, genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, genrap.odl_xml.types.TreePosition pos, genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl_xml.types.XmlEnvStack stack)
        {
            FilterEntHelper helper = new FilterEntHelper(er, xmlMapping, valueComputer, treeWalker);
            return helper.computeLink(pos, linkPath, stack);
        }
        
        private genrap.odl_xml.types.XmlRecordsOrError computeLink(genrap.odl_xml.types.TreePosition pos, genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl_xml.types.XmlEnvStack stack)
        {
            return this.convert(this.treeWalker.tryWalkPathManyValues(this.er, pos, linkPath, this.valueComputer, stack));
        }

        private FilterEntHelper(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping, genrap.odl_xml.engine.XmlValueExprComputer valueComputer, genrap.odl_xml.engine.TreeDataWalker treeWalker)
        {
            this.er = er;
            this.valueComputer = valueComputer;
            this.xmlMapping = xmlMapping;
            this.treeWalker = treeWalker;
        }

        private genrap.odl_xml.types.XmlRecordsOrError filter(genrap.odl_xml.types.XmlRecords records, genrap.odl_xml.types.XmlEnvStack stack, genrap.odl.intf.types.expr.ValueExpr filter)
        {
            // Accepted records are gathered by reassigning the value that add returns, starting
            // from the empty list.
            genrap.odl_xml.types.XmlRecords r = genrap.odl_xml.types.XmlRecords.EMPTY;

            for (int i = 0; i < records.size(); i++)
            {
                // Each record gets its own new top frame, so the filter expression is evaluated
                // against that one record.
                genrap.odl_xml.types.XmlEnvStack newStack = pushElem(stack, records.get(i));
                genrap.odl_common.types.StringNullOrError filterOrErr = this.valueComputer.computeValueExpr(filter, newStack);
                if (filterOrErr.isString())
                {
                    // The string is turned into a flag by DataTypesHelper.toBoolean. Only an
                    // accepted record is added, in input order.
                    bool accept = DataTypesHelper.toBoolean(filterOrErr.asString());
                    if (accept)
                    {
                        r = r.add(records.get(i));
                    }
                }
                else
                {
                    if (filterOrErr.isErr())
                    {
                        // The first error stops the loop, and records accepted so far are
                        // discarded.
                        return genrap.odl_xml.types.XmlRecordsOrError.createError(filterOrErr.asErr());

                    }
                    // A null filter value only drops the record; any other kind of result throws.
                    if (!filterOrErr.isNull())
                    {
                        throw Err.errM(filterOrErr);
                    }
                }
            }
            return genrap.odl_xml.types.XmlRecordsOrError.createOk(r);
        }

        private static genrap.odl_xml.types.XmlEnvStack pushElem(genrap.odl_xml.types.XmlEnvStack stack, genrap.odl_xml.types.XmlEnvElem item)
        {
            // The frame holds a one-element list with the record and a null group, and it is
            // inserted at index 0, the top of the stack.
            return stack.insert(0, genrap.odl_xml.types.XmlEnvStackElem.create(genrap.odl_xml.types.XmlEnvElems.EMPTY.add(item), (genrap.odl_xml.types.XmlEnvGroup) null));
        }

        private genrap.odl_xml.types.XmlRecordsOrError convert(genrap.odl_xml.types.XmlRecords recordsOrNull)
        {
            // Null means the walker found no data; a non-null list, even an empty one, is a
            // success.
            return recordsOrNull == null ? genrap.odl_xml.types.XmlRecordsOrError.createError(FilterEntHelper.ERROR) : genrap.odl_xml.types.XmlRecordsOrError.createOk(recordsOrNull);
        }
    }
}
