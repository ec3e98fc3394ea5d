// Maps the in-memory schema types back to the saved-file types, the mirror of MapperErschemaFromFFHelper and MapperErschemaFromFF.
using FF = genrap.fileformat.types.erschema;
using FFExpr = genrap.fileformat.types.expr;
using Odl = genrap.odl.intf.types.erschema;
using OdlExpr = genrap.odl.intf.types.expr;
namespace genrap.fileformat.mapper.helpers
{
    /// <summary>
    /// Maps the in-memory schema types into the saved-file types. The model has no unknown
    /// variants, so every value maps; a value in none of the known states throws.
    /// </summary>
    public class MapperErschemaToFFHelper
    {
        public static FF.ODDLCompact map(Odl.ODDLCompact o)
        {
            // Entities and relationships go through this class's compact overloads, while
            // functions go through MapperErschemaToF; the C# overload is chosen by the argument's
            // type.
            return FF.ODDLCompact.create(map(o.getEntities()), map(o.getRels()), MapperErschemaToFF.map(o.getFunctions()));
        }

        public static FF.ODDLSchema map(Odl.ODDLSchema o)
        {
            // The ER part and the storage mapping are converted separately and then combined.
            return FF.ODDLSchema.create(map(o.getEr()), map(o.getMapping()));
        }

        private static FF.ERSchema map(Odl.ERSchema e)
        {
            return FF.ERSchema.create(MapperErschemaToFF.map(e.getEntities()), MapperErschemaToFF.map(e.getRels()), MapperErschemaToFF.map(e.getFunctions()));
        }

        private static FF.Mapping map(Odl.Mapping m)
        {
            // A mapping is exactly one of SQL or XML; any other state reaches Err.errM, which is
            // given the offending value.
            if (m.isSql())
            {
                return FF.Mapping.createSql(MapperErschemaToFF.map(m.asSql()));
            }
            else if (m.isXml())
            {
                return FF.Mapping.createXml(MapperErschemaToFF.map(m.asXml()));
            }
            else
            {
                throw ocean.common.Err.errM(m);
            }
        }

        private static FF.EntitiesCompact map(Odl.EntitiesCompact e)
        {
            // FF collections are immutable: put and add return a new collection, so the result
            // must be reassigned each time, starting from EMPTY.
            FF.EntitiesCompact r = FF.EntitiesCompact.EMPTY;
            foreach (Odl.EntitiesCompact.Entry entry in e.getAll())
            {
                // Null entries are skipped, so they are absent from the saved map rather than
                // stored as null.
                if (entry != null)
                {
                    r = r.put(entry.key, map(entry.value));
                }
            }
            return r;
        }

        private static FF.EntityCompact map(Odl.EntityCompact e)
        {
            // The table comes from a try getter and is passed through as returned, so an entity
            // without a table stays without one.
            return FF.EntityCompact.create(e.tryGetTable(), map(e.getPkey()), map(e.getAttrs()), e.getIsReturnEntity());
        }

        private static FF.PKColumnsCompact map(Odl.PKColumnsCompact p)
        {
            FF.PKColumnsCompact r = FF.PKColumnsCompact.EMPTY;
            // Key columns are copied by index, so their order in the saved file matches the
            // in-memory order.
            for (int i = 0; i < p.size(); i++)
            {
                r = r.add(map(p.get(i)));
            }
            return r;
        }

        private static FF.PKColumnCompact map(Odl.PKColumnCompact p)
        {
            return FF.PKColumnCompact.create(p.getSqlCol(), p.getSqlType(), MapperOdlToFF.map(p.getType()));
        }

        private static FF.AttrsCompact map(Odl.AttrsCompact a)
        {
            FF.AttrsCompact r = FF.AttrsCompact.EMPTY;
            foreach (Odl.AttrsCompact.Entry entry in a.getAll())
            {
                if (entry != null)
                {
                    r = r.put(entry.key, map(entry.value));
                }
            }
            return r;
        }

        private static FF.AttrCompact map(Odl.AttrCompact a)
        {
            // The SQL column and the ordinal position are optional and are copied as returned by
            // their try getters.
            return FF.AttrCompact.create(a.tryGetSqlCol(), a.getSqlType(), MapperOdlToFF.map(a.getType()), a.getOptional(), a.tryGetOrdinalPos());
        }

        private static FF.RelsCompact map(Odl.RelsCompact r)
        {
            FF.RelsCompact e = FF.RelsCompact.EMPTY;
            foreach (Odl.RelsCompact.Entry entry in r.getAll())
            {
                if (entry != null)
                {
                    e = e.put(entry.key, map(entry.value));
                }
            }
            return e;
        }

        private static FF.RelCompact map(Odl.RelCompact r)
        {
            // Join conditions are optional; tryMap keeps a missing set as null instead of turning
            // it into an empty list.
            return FF.RelCompact.create(r.getEnt1(), r.getEnt2(), map(r.getQty1()), map(r.getQty2()), tryMap(r.tryGetConds()));
        }

        public static FFExpr.Relationship map(OdlExpr.Relationship r)
        {
            // Entity references are converted by MapperErschemaToFF, while quantities use the
            // private RelQty overload below.
            return FFExpr.Relationship.create(MapperErschemaToFF.map(r.getEntFrom()), MapperErschemaToFF.map(r.getEntTo()), map(r.getQtyFrom()), map(r.getQtyTo()));
        }

        private static FFExpr.RelQty map(OdlExpr.RelQty r)
        {
            // Each quantity is exactly one of one, one-or-none or many; any other state throws.
            if (r.isOne())
            {
                return FFExpr.RelQty.createOne();
            }
            else if (r.isOneOrNone())
            {
                return FFExpr.RelQty.createOneOrNone();
            }
            else if (r.isMany())
            {
                return FFExpr.RelQty.createMany();
            }
            else
            {
                throw ocean.common.Err.errM(r);
            }
        }

        private static FFExpr.EqConds tryMap(OdlExpr.EqConds pOrNull)
        {
            // Null stays null, so a relationship with no conditions stays distinct from one with
            // an empty condition list.
            return pOrNull == null ? null : map(pOrNull);
        }

        public static FFExpr.EqConds map(OdlExpr.EqConds c)
        {
            FFExpr.EqConds r = FFExpr.EqConds.EMPTY;
            for (int i = 0; i < c.size(); i++)
            {
                OdlExpr.EqCond e = c.get(i);
                // Only the key of each column reference is written; each condition becomes a pair
                // of column keys, in list order.
                r = r.add(FFExpr.EqCond.create(e.getCol1().getKey(), e.getCol2().getKey()));
            }
            return r;
        }

        public static FF.SQLFunction map(Odl.SQLFunction f)
        {
            return FF.SQLFunction.create(f.getName(), map(f.getDef()), map(f.getKind()));
        }

        private static FF.FunctKind map(Odl.FunctKind f)
        {
            if (f.isFunc())
            {
                return FF.FunctKind.createFunc();
            }
            else if (f.isProc())
            {
                return FF.FunctKind.createProc();
            }
            else if (f.isQuery())
            {
                return FF.FunctKind.createQuery();
            }
            else
            {
                throw ocean.common.Err.errM(f);
            }
        }

        public static FF.Function map(Odl.Function f)
        {
            return FF.Function.create(map(f.getParams()), map(f.getReturnType()));
        }

        public static FF.FunctionParams map(Odl.FunctionParams p)
        {
            FF.FunctionParams r = FF.FunctionParams.EMPTY;
            for (int i = 0; i < p.size(); i++)
            {
                Odl.FunctionParam fp = p.get(i);
                // Parameters keep their order; each carries its name, a type converted by
                // MapperOdlToFF and its direction mapped below.
                r = r.add(FF.FunctionParam.create(fp.getName(), MapperOdlToFF.map(fp.getType()), map(fp.getMode())));
            }
            return r;
        }

        private static FF.Mode map(Odl.Mode m)
        {
            if (m.isIn())
            {
                return FF.Mode.createIn();
            }
            else if (m.isOut())
            {
                return FF.Mode.createOut();
            }
            else if (m.isInout())
            {
                return FF.Mode.createInout();
            }
            else
            {
                throw ocean.common.Err.errM(m);
            }
        }

        private static FF.ReturnType map(Odl.ReturnType r)
        {
            if (r.isSimple())
            {
                return FF.ReturnType.createSimple(MapperOdlToFF.map(r.asSimple()));
            }
            else if (r.isTable())
            {
                // The table and unknown return kinds carry no payload; only the simple kind has a
                // type to convert.
                return FF.ReturnType.createTable();
            }
            else if (r.isUnknown())
            {
                return FF.ReturnType.createUnknown();
            }
            else
            {
                throw ocean.common.Err.errM(r);
            }
        }

        public static FF.Entity map(Odl.Entity e)
        {
            // Attributes are converted through the RecAttrType overload, which copies each field's
            // type and optional flag.
            return FF.Entity.create(map(e.getAttr()), e.getIsReturnEntity());
        }

        private static FF.RecAttrType map(Odl.RecAttrType e)
        {
            FF.RecAttrType r = FF.RecAttrType.EMPTY;
            foreach (Odl.RecAttrType.Entry entry in e.getAll())
            {
                if (entry != null)
                {
                    r = r.put(entry.key, map(entry.value));
                }
            }
            return r;
        }

        private static FF.FieldAttrType map(Odl.FieldAttrType f)
        {
            return FF.FieldAttrType.create(MapperOdlToFF.map(f.getType()), f.getOptional());
        }

        public static FF.SPResultColArray map(Odl.SPResultColArray a)
        {
            FF.SPResultColArray r = FF.SPResultColArray.EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                Odl.SPResultCol c = a.get(i);
                // The name, SQL type and key-column flag are copied unchanged; only the type goes
                // through a conversion overload.
                r = r.add(FF.SPResultCol.create(c.getName(), map(c.getType()), c.getSqlType(), c.getIsKeyCol()));
            }
            return r;
        }

        /// <summary>
        /// The attribute reference of a key column is written as its SQL column name, the reverse
        /// of MapperErschemaFromFF.
        /// </summary>
        public static FF.PKColumns map(Odl.PKColumns p)
        {
            FF.PKColumns r = FF.PKColumns.EMPTY;
            for (int i = 0; i < p.size(); i++)
            {
                r = r.add(map(p.get(i)));
            }
            return r;
        }

        private static FF.PKColumn map(Odl.PKColumn p)
        {
            // The attribute reference is reduced to its key string, alongside the converted ER
            // type and the SQL type.
            return FF.PKColumn.create(p.getAttrRef().getKey(), MapperOdlToFF.map(p.getErType()), p.getSqlType());
        }

        public static FF.EntitiesAsRels map(Odl.EntitiesAsRels e)
        {
            FF.EntitiesAsRels r = FF.EntitiesAsRels.EMPTY;
            for (int i = 0; i < e.size(); i++)
            {
                // Items are added without conversion, so both sides hold the same element type.
                r = r.add(e.get(i));
            }
            return r;
        }

        public static FF.ChangedEntities map(Odl.ChangedEntities e)
        {
            FF.ChangedEntities r = FF.ChangedEntities.EMPTY;
            foreach (Odl.ChangedEntities.Entry entry in e.getAll())
            {
                if (entry != null)
                {
                    r = r.put(entry.key, map(entry.value));
                }
            }
            return r;
        }

        private static FF.ChangedAttributes map(Odl.ChangedAttributes e)
        {
            FF.ChangedAttributes r = FF.ChangedAttributes.EMPTY;
            foreach (Odl.ChangedAttributes.Entry entry in e.getAll())
            {
                if (entry != null)
                {
                    // Attribute changes are copied unconverted; only the outer per-entity map
                    // needs a nested conversion.
                    r = r.put(entry.key, entry.value);
                }
            }
            return r;
        }

        public static FF.EntitiesXMLMapping map(Odl.EntitiesXMLMapping e)
        {
            FF.EntitiesXMLMapping r = FF.EntitiesXMLMapping.EMPTY;
            foreach (Odl.EntityXMLMapping entry in e.getAll())
            {
                if (entry != null)
                {
                    // Each entity's mapping keeps its name, converts its key columns and passes
                    // its optional filter through MapperFilterEntToFFHelper.tryMap.
                    r = r.put(FF.EntityXMLMapping.create(entry.getEntityName(), map(entry.getPkCols()), MapperFilterEntToFFHelper.tryMap(entry.tryGetFilter())));
                }
            }
            return r;
        }

        public static FF.SchemaPrivileges map(Odl.SchemaPrivileges p)
        {
            return FF.SchemaPrivileges.create(map(p.getCurrGroup()), map(p.getPrivilegeGroups()));
        }

        private static FF.GroupOption map(Odl.GroupOption g)
        {
            if (g.isNone())
            {
                return FF.GroupOption.createNone();
            }
            else if (g.isGroup())
            {
                // The group reference is rebuilt from the group name alone.
                return FF.GroupOption.createGroup(FF.GroupRef.create(g.asGroup().getGroupName()));
            }
            else
            {
                throw ocean.common.Err.errM(g);
            }
        }

        private static FF.PrivilegeGroups map(Odl.PrivilegeGroups gs)
        {
            FF.PrivilegeGroups r = FF.PrivilegeGroups.EMPTY;
            foreach (Odl.PrivilegeGroup g in gs.getAll())
            {
                // Unlike the map loops above, null items are not skipped here; each one is passed
                // to Err.errN before its fields are read.
                ocean.common.Err.errN(g);
                r = r.put(FF.PrivilegeGroup.create(g.getGroupName(), map(g.getPrivilegeKind()), map(g.getNegativeP()), map(g.getForbidden())));
            }
            return r;
        }

        private static FF.PrivilegeKind map(Odl.PrivilegeKind k)
        {
            if (k.isNegative())
            {
                return FF.PrivilegeKind.createNegative();
            }
            else if (k.isPositive())
            {
                // Only the positive kind carries privileges to convert; the negative kind has no
                // payload.
                return FF.PrivilegeKind.createPositive(map(k.asPositive()));
            }
            else
            {
                throw ocean.common.Err.errM(k);
            }
        }

        private static FF.Privileges map(Odl.Privileges p)
        {
            return FF.Privileges.create(map(p.getEntities()), map(p.getFunctions()));
        }

        private static FF.Entities map(Odl.Entities es)
        {
            FF.Entities r = FF.Entities.EMPTY;
            foreach (Odl.EntityPrivilege e in es.getAll())
            {
                // As with privilege groups, each entity privilege is passed to Err.errN before its
                // name and attributes are read.
                ocean.common.Err.errN(e);
                r = r.put(FF.EntityPrivilege.create(e.getEntityName(), map(e.getAttrs())));
            }
            return r;
        }

        private static FF.AttrPrivileges map(Odl.AttrPrivileges a)
        {
            // Either every attribute is covered, or an explicit list of references is, which is
            // converted entry by entry in order.
            if (a.isAll())
            {
                return FF.AttrPrivileges.createAll();
            }
            else if (a.isSome())
            {
                return FF.AttrPrivileges.createSome(map(a.asSome()));
            }
            else
            {
                throw ocean.common.Err.errM(a);
            }
        }

        private static FF.AttrRefs map(Odl.AttrRefs a)
        {
            FF.AttrRefs r = FF.AttrRefs.EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                r = r.add(MapperErschemaToFF.map(a.get(i)));
            }
            return r;
        }

        private static FF.FunctionRefs map(Odl.FunctionRefs f)
        {
            FF.FunctionRefs r = FF.FunctionRefs.EMPTY;
            for (int i = 0; i < f.size(); i++)
            {
                r = r.add(MapperErschemaToFF.map(f.get(i)));
            }
            return r;
        }

        private static FF.DangerousFuncs map(Odl.DangerousFuncs d)
        {
            // The SQL and where values are copied unchanged.
            return FF.DangerousFuncs.create(d.getSql(), d.getWhere());
        }

        public MapperErschemaToFFHelper()
        {
        }
    }
}
