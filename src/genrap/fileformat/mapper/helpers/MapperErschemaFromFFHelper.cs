/*
 * Translates an entity-relationship schema, its privileges and its relationship expressions from
 * the file-format model into the matching genrap.odl.intf types, with one static overload per
 * source type. map(ODDLCompact) is the entry point, and it fans out to entities, relations and
 * functions. Collections are rebuilt by starting from the target's EMPTY value and reassigning the
 * value returned by each put or add. Overloads named tryMap return null when a source union holds
 * an unrecognised variant, and their callers then drop the enclosing entry, so one unknown value
 * removes a whole function, relation or privilege group instead of failing the conversion. Some
 * other overloads replace an unrecognised variant with a fixed default, and a value that matches
 * none of the checked variants throws the error built by ocean.common.Err.errM.
 */
namespace genrap.fileformat.mapper.helpers
{
    public class MapperErschemaFromFFHelper
    {
        /// <summary>
        /// Relations and functions with unknown variants are already gone from the converted parts,
        /// while entities have no null-returning step and are all carried over.
        /// </summary>
        public static genrap.odl.intf.types.erschema.ODDLCompact map(genrap.fileformat.types.erschema.ODDLCompact o)
        {
            return genrap.odl.intf.types.erschema.ODDLCompact.create(map(o.getEntities()), map(o.getRels()), map(o.getFunctions()));
        }

        /// <summary>
        /// Keeps only functions that convert completely and skips null source entries. For example,
        /// with f1 (all known) and f2 (one parameter of unknown mode), the result holds only f1.
        /// </summary>
        public static genrap.odl.intf.types.erschema.FunctionMapping map(genrap.fileformat.types.erschema.FunctionMapping e)
        {
            // r is reassigned from every put's return value, so the loop works whether put returns
            // a new mapping or the same one.
            genrap.odl.intf.types.erschema.FunctionMapping r = genrap.odl.intf.types.erschema.FunctionMapping.EMPTY;
            foreach (genrap.fileformat.types.erschema.FunctionMapping.Entry createTmp__ in e.getAll())
            {
                if (createTmp__ != null)
                {
                    genrap.odl.intf.types.erschema.SQLFunction z = tryMap(createTmp__.value);
                    if (!(z == null))
                    {
                        r = r.put(createTmp__.key, z);
                    }

                }

            }

            return r;
        }

        /// <summary>
        /// Copies every non-null entity entry under its original key; no entry is dropped here,
        /// because map(EntityCompact) has no null result path.
        /// </summary>
        private static genrap.odl.intf.types.erschema.EntitiesCompact map(genrap.fileformat.types.erschema.EntitiesCompact e)
        {
            genrap.odl.intf.types.erschema.EntitiesCompact r = genrap.odl.intf.types.erschema.EntitiesCompact.EMPTY;
            foreach (genrap.fileformat.types.erschema.EntitiesCompact.Entry createTmp__ in e.getAll())
            {
                if (createTmp__ != null)
                {
                    r = r.put(createTmp__.key, map(createTmp__.value));
                }

            }

            return r;
        }

        /// <summary>
        /// Whatever tryGetTable returns, null included, is passed on unchanged; only the key
        /// columns and the attributes are converted.
        /// </summary>
        private static genrap.odl.intf.types.erschema.EntityCompact map(genrap.fileformat.types.erschema.EntityCompact e)
        {
            return genrap.odl.intf.types.erschema.EntityCompact.create(e.tryGetTable(), map(e.getPkey()), map(e.getAttrs()), e.getIsReturnEntity());
        }

        /// <summary>
        /// Returns null when the parameter's mode is an unknown variant; the parameter type is
        /// converted only after the mode is known.
        /// </summary>
        private static genrap.odl.intf.types.erschema.FunctionParam tryMap(genrap.fileformat.types.erschema.FunctionParam fp)
        {
            genrap.odl.intf.types.erschema.Mode m = tryMap(fp.getMode());
            genrap.odl.intf.types.erschema.FunctionParam y;
            if (!(m == null))
            {
                y = genrap.odl.intf.types.erschema.FunctionParam.create(fp.getName(), MapperOdlFromFF.map(fp.getType()), m);
            }
            else
            {
                y = null;
            }

            return y;
        }

        /// <summary>
        /// In, Out and Inout map one to one, and an unknown variant gives null, so the parameter
        /// and in turn its function are dropped. A value that matches none of the four checks
        /// throws.
        /// </summary>
        private static genrap.odl.intf.types.erschema.Mode tryMap(genrap.fileformat.types.erschema.Mode m)
        {
            genrap.odl.intf.types.erschema.Mode u;
            if (m.isIn())
            {
                u = genrap.odl.intf.types.erschema.Mode.createIn();
            }
            else if (m.isOut())
            {
                u = genrap.odl.intf.types.erschema.Mode.createOut();
            }
            else if (m.isInout())
            {
                u = genrap.odl.intf.types.erschema.Mode.createInout();
            }
            else if (m.isUnknownVariant())
            {
                u = null;
            }
            else
            {
                throw ocean.common.Err.errM(m);
            }

            return u;
        }

        /// <summary>
        /// Converts key columns by index, so their order is kept, and no column is skipped.
        /// </summary>
        private static genrap.odl.intf.types.erschema.PKColumnsCompact map(genrap.fileformat.types.erschema.PKColumnsCompact r)
        {
            genrap.odl.intf.types.erschema.PKColumnsCompact b = genrap.odl.intf.types.erschema.PKColumnsCompact.EMPTY;
            int ctr__;
            for (ctr__ = 0; ctr__ < r.size(); ctr__++)
            {
                b = b.add(map(r.get(ctr__)));
            }

            return b;
        }

        /// <summary>
        /// All or nothing: returns null as soon as one parameter fails and discards the ones
        /// already built. With params (a In, b unknown, c Out), a is added, b yields null, the
        /// method returns null and c is never examined. An empty list gives EMPTY, not null.
        /// </summary>
        public static genrap.odl.intf.types.erschema.FunctionParams tryMap(genrap.fileformat.types.erschema.FunctionParams r)
        {
            genrap.odl.intf.types.erschema.FunctionParams b = genrap.odl.intf.types.erschema.FunctionParams.EMPTY;
            int ctr__;
            genrap.odl.intf.types.erschema.FunctionParam createTmp__;
            for (ctr__ = 0; ctr__ < r.size(); ctr__++)
            {
                createTmp__ = tryMap(r.get(ctr__));
                if (createTmp__ == null)
                {
                    genrap.odl.intf.types.erschema.FunctionParams z;
                    z = null;
                    return z;
                }
                else
                {
                    b = b.add(createTmp__);
                }

            }

            return b;
        }

        private static genrap.odl.intf.types.erschema.PKColumnCompact map(genrap.fileformat.types.erschema.PKColumnCompact p)
        {
            return genrap.odl.intf.types.erschema.PKColumnCompact.create(p.getSqlCol(), p.getSqlType(), MapperOdlFromFF.map(p.getType()));
        }

        /// <summary>
        /// Both the definition and the kind are converted before the null check, so a kind that
        /// matches no variant throws even when the definition has already failed. Null from either
        /// one makes the whole SQL function null.
        /// </summary>
        private static genrap.odl.intf.types.erschema.SQLFunction tryMap(genrap.fileformat.types.erschema.SQLFunction f)
        {
            genrap.odl.intf.types.erschema.Function c = tryMap(f.getDef());
            genrap.odl.intf.types.erschema.FunctKind k = tryMap(f.getKind());
            genrap.odl.intf.types.erschema.SQLFunction u;
            if (!(c == null || k == null))
            {
                u = genrap.odl.intf.types.erschema.SQLFunction.create(f.getName(), c, k);
            }
            else
            {
                u = null;
            }

            return u;
        }

        /// <summary>
        /// Func, Proc and Query map one to one; an unknown variant returns null, which drops the
        /// enclosing SQL function.
        /// </summary>
        private static genrap.odl.intf.types.erschema.FunctKind tryMap(genrap.fileformat.types.erschema.FunctKind f)
        {
            genrap.odl.intf.types.erschema.FunctKind u;
            if (f.isFunc())
            {
                u = genrap.odl.intf.types.erschema.FunctKind.createFunc();
            }
            else if (f.isProc())
            {
                u = genrap.odl.intf.types.erschema.FunctKind.createProc();
            }
            else if (f.isQuery())
            {
                u = genrap.odl.intf.types.erschema.FunctKind.createQuery();
            }
            else if (f.isUnknownVariant())
            {
                u = null;
            }
            else
            {
                throw ocean.common.Err.errM(f);
            }

            return u;
        }

        /// <summary>
        /// The return type is converted only after all parameters succeed. Because map(ReturnType)
        /// has no null branch, the parameters alone decide whether this returns null.
        /// </summary>
        public static genrap.odl.intf.types.erschema.Function tryMap(genrap.fileformat.types.erschema.Function f)
        {
            genrap.odl.intf.types.erschema.FunctionParams ps = tryMap(f.getParams());
            genrap.odl.intf.types.erschema.Function u;
            if (!(ps == null))
            {
                u = genrap.odl.intf.types.erschema.Function.create(ps, map(f.getReturnType()));
            }
            else
            {
                u = null;
            }

            return u;
        }

        /// <summary>
        /// Here an unknown variant is not dropped but folded into the ordinary Unknown return type,
        /// so later code cannot tell the two apart. Table carries no payload, and only Simple
        /// converts a nested type.
        /// </summary>
        private static genrap.odl.intf.types.erschema.ReturnType map(genrap.fileformat.types.erschema.ReturnType r)
        {
            genrap.odl.intf.types.erschema.ReturnType u;
            if (r.isSimple())
            {
                u = genrap.odl.intf.types.erschema.ReturnType.createSimple(MapperOdlFromFF.map(r.asSimple()));
            }
            else if (r.isTable())
            {
                u = genrap.odl.intf.types.erschema.ReturnType.createTable();
            }
            else if (r.isUnknown())
            {
                u = genrap.odl.intf.types.erschema.ReturnType.createUnknown();
            }
            else if (r.isUnknownVariant())
            {
                u = genrap.odl.intf.types.erschema.ReturnType.createUnknown();
            }
            else
            {
                throw ocean.common.Err.errM(r);
            }

            return u;
        }

        /// <summary>
        /// Copies every non-null attribute entry under its key, keeping all of them.
        /// </summary>
        private static genrap.odl.intf.types.erschema.AttrsCompact map(genrap.fileformat.types.erschema.AttrsCompact a)
        {
            genrap.odl.intf.types.erschema.AttrsCompact b = genrap.odl.intf.types.erschema.AttrsCompact.EMPTY;
            foreach (genrap.fileformat.types.erschema.AttrsCompact.Entry createTmp__ in a.getAll())
            {
                if (createTmp__ != null)
                {
                    b = b.put(createTmp__.key, map(createTmp__.value));
                }

            }

            return b;
        }

        /// <summary>
        /// The tryGetSqlCol and tryGetOrdinalPos values, null included, go through unchanged; only
        /// the attribute type is converted.
        /// </summary>
        private static genrap.odl.intf.types.erschema.AttrCompact map(genrap.fileformat.types.erschema.AttrCompact a)
        {
            return genrap.odl.intf.types.erschema.AttrCompact.create(a.tryGetSqlCol(), a.getSqlType(), MapperOdlFromFF.map(a.getType()), a.getOptional(), a.tryGetOrdinalPos());
        }

        /// <summary>
        /// Keeps only relations whose quantities are both known. Null entries and relations for
        /// which tryMap returns null are left out without any error.
        /// </summary>
        private static genrap.odl.intf.types.erschema.RelsCompact map(genrap.fileformat.types.erschema.RelsCompact r)
        {
            genrap.odl.intf.types.erschema.RelsCompact e = genrap.odl.intf.types.erschema.RelsCompact.EMPTY;
            foreach (genrap.fileformat.types.erschema.RelsCompact.Entry createTmp__ in r.getAll())
            {
                if (createTmp__ != null)
                {
                    genrap.odl.intf.types.erschema.RelCompact z = tryMap(createTmp__.value);
                    if (!(z == null))
                    {
                        e = e.put(createTmp__.key, z);
                    }

                }

            }

            return e;
        }

        /// <summary>
        /// Both end quantities must be known, and an unknown on either side returns null. Join
        /// conditions are optional and stay null when the source has none.
        /// </summary>
        private static genrap.odl.intf.types.erschema.RelCompact tryMap(genrap.fileformat.types.erschema.RelCompact r)
        {
            genrap.odl.intf.types.expr.RelQty q1 = tryMap(r.getQty1());
            genrap.odl.intf.types.expr.RelQty q2 = tryMap(r.getQty2());
            genrap.odl.intf.types.erschema.RelCompact u;
            if (!(q1 == null || q2 == null))
            {
                u = genrap.odl.intf.types.erschema.RelCompact.create(r.getEnt1(), r.getEnt2(), q1, q2, tryMap(r.tryGetConds()));
            }
            else
            {
                u = null;
            }

            return u;
        }

        /// <summary>
        /// Follows the same rule as the compact relation: an unknown quantity on either end makes
        /// the whole relationship null. The entity references are converted through
        /// MapperErschemaFromFF.map only when both quantities are known.
        /// </summary>
        public static genrap.odl.intf.types.expr.Relationship tryMap(genrap.fileformat.types.expr.Relationship r)
        {
            genrap.odl.intf.types.expr.RelQty q1 = tryMap(r.getQtyFrom());
            genrap.odl.intf.types.expr.RelQty q2 = tryMap(r.getQtyTo());
            genrap.odl.intf.types.expr.Relationship u;
            if (!(q1 == null || q2 == null))
            {
                u = genrap.odl.intf.types.expr.Relationship.create(MapperErschemaFromFF.map(r.getEntFrom()), MapperErschemaFromFF.map(r.getEntTo()), q1, q2);
            }
            else
            {
                u = null;
            }

            return u;
        }

        /// <summary>
        /// One, OneOrNone and Many map directly; an unknown variant returns null, so the relation
        /// holding it is discarded.
        /// </summary>
        private static genrap.odl.intf.types.expr.RelQty tryMap(genrap.fileformat.types.expr.RelQty r)
        {
            genrap.odl.intf.types.expr.RelQty u;
            if (r.isOne())
            {
                u = genrap.odl.intf.types.expr.RelQty.createOne();
            }
            else if (r.isOneOrNone())
            {
                u = genrap.odl.intf.types.expr.RelQty.createOneOrNone();
            }
            else if (r.isMany())
            {
                u = genrap.odl.intf.types.expr.RelQty.createMany();
            }
            else if (r.isUnknownVariant())
            {
                u = null;
            }
            else
            {
                throw ocean.common.Err.errM(r);
            }

            return u;
        }

        /// <summary>
        /// Each column name of the equality is wrapped in an AttrRef as it stands.
        /// </summary>
        private static genrap.odl.intf.types.expr.EqCond map(genrap.fileformat.types.expr.EqCond e)
        {
            return genrap.odl.intf.types.expr.EqCond.create(genrap.odl.intf.types.expr.AttrRef.create(e.getCol1()), genrap.odl.intf.types.expr.AttrRef.create(e.getCol2()));
        }

        /// <summary>
        /// Passes null through for the optional condition list. A non-null list becomes a non-null
        /// result, which is EMPTY when it holds no conditions.
        /// </summary>
        private static genrap.odl.intf.types.expr.EqConds tryMap(genrap.fileformat.types.expr.EqConds pOrNull)
        {
            genrap.odl.intf.types.expr.EqConds x;
            if (pOrNull == null)
            {
                x = null;
            }
            else
            {
                x = map(pOrNull);
            }

            return x;
        }

        /// <summary>
        /// Converts conditions by index, so their order is kept.
        /// </summary>
        public static genrap.odl.intf.types.expr.EqConds map(genrap.fileformat.types.expr.EqConds r)
        {
            genrap.odl.intf.types.expr.EqConds b = genrap.odl.intf.types.expr.EqConds.EMPTY;
            int ctr__;
            for (ctr__ = 0; ctr__ < r.size(); ctr__++)
            {
                b = b.add(map(r.get(ctr__)));
            }

            return b;
        }

        /// <summary>
        /// Passes null through, so absent privileges stay null instead of becoming an object.
        /// </summary>
        public static genrap.odl.intf.types.erschema.SchemaPrivileges tryMap(genrap.fileformat.types.erschema.SchemaPrivileges pOrNull)
        {
            genrap.odl.intf.types.erschema.SchemaPrivileges x;
            if (pOrNull == null)
            {
                x = null;
            }
            else
            {
                x = map(pOrNull);
            }

            return x;
        }

        public static genrap.odl.intf.types.erschema.SchemaPrivileges map(genrap.fileformat.types.erschema.SchemaPrivileges p)
        {
            return genrap.odl.intf.types.erschema.SchemaPrivileges.create(map(p.getCurrGroup()), map(p.getPrivilegeGroups()));
        }

        /// <summary>
        /// An unknown variant falls back to None, so this overload never returns null and the
        /// enclosing privileges are always built.
        /// </summary>
        public static genrap.odl.intf.types.erschema.GroupOption map(genrap.fileformat.types.erschema.GroupOption g)
        {
            genrap.odl.intf.types.erschema.GroupOption u;
            if (g.isNone())
            {
                u = genrap.odl.intf.types.erschema.GroupOption.createNone();
            }
            else if (g.isGroup())
            {
                u = genrap.odl.intf.types.erschema.GroupOption.createGroup(map(g.asGroup()));
            }
            else if (g.isUnknownVariant())
            {
                u = genrap.odl.intf.types.erschema.GroupOption.createNone();
            }
            else
            {
                throw ocean.common.Err.errM(g);
            }

            return u;
        }

        public static genrap.odl.intf.types.erschema.GroupRef map(genrap.fileformat.types.erschema.GroupRef g)
        {
            return genrap.odl.intf.types.erschema.GroupRef.create(g.getGroupName());
        }

        /// <summary>
        /// Each group is first passed to ocean.common.Err.errN, unlike the key-value loops above,
        /// which test for null themselves. Groups whose kind is unknown are left out, and put
        /// receives only the converted group with no separate key.
        /// </summary>
        public static genrap.odl.intf.types.erschema.PrivilegeGroups map(genrap.fileformat.types.erschema.PrivilegeGroups gs)
        {
            genrap.odl.intf.types.erschema.PrivilegeGroups b = genrap.odl.intf.types.erschema.PrivilegeGroups.EMPTY;
            foreach (genrap.fileformat.types.erschema.PrivilegeGroup createTmp__2 in gs.getAll())
            {
                ocean.common.Err.errN(createTmp__2);
                genrap.odl.intf.types.erschema.PrivilegeGroup z2 = tryMap(createTmp__2);
                if (!(z2 == null))
                {
                    b = b.put(z2);
                }

            }

            return b;
        }

        /// <summary>
        /// Only the privilege kind can make this fail; the negative and forbidden parts are
        /// converted after the kind is known.
        /// </summary>
        public static genrap.odl.intf.types.erschema.PrivilegeGroup tryMap(genrap.fileformat.types.erschema.PrivilegeGroup g)
        {
            genrap.odl.intf.types.erschema.PrivilegeKind k = tryMap(g.getPrivilegeKind());
            genrap.odl.intf.types.erschema.PrivilegeGroup u;
            if (!(k == null))
            {
                u = genrap.odl.intf.types.erschema.PrivilegeGroup.create(g.getGroupName(), k, map(g.getNegativeP()), map(g.getForbidden()));
            }
            else
            {
                u = null;
            }

            return u;
        }

        /// <summary>
        /// Negative carries nothing, while Positive carries a payload converted by the matching map
        /// overload. An unknown variant gives null, which drops the whole group in
        /// map(PrivilegeGroups).
        /// </summary>
        public static genrap.odl.intf.types.erschema.PrivilegeKind tryMap(genrap.fileformat.types.erschema.PrivilegeKind k)
        {
            genrap.odl.intf.types.erschema.PrivilegeKind u;
            if (k.isNegative())
            {
                u = genrap.odl.intf.types.erschema.PrivilegeKind.createNegative();
            }
            else if (k.isPositive())
            {
                u = genrap.odl.intf.types.erschema.PrivilegeKind.createPositive(map(k.asPositive()));
            }
            else if (k.isUnknownVariant())
            {
                u = null;
            }
            else
            {
                throw ocean.common.Err.errM(k);
            }

            return u;
        }

        /// <summary>
        /// Combines entity and function privileges; neither overload used here has a null-returning
        /// branch.
        /// </summary>
        public static genrap.odl.intf.types.erschema.Privileges map(genrap.fileformat.types.erschema.Privileges p)
        {
            return genrap.odl.intf.types.erschema.Privileges.create(map(p.getEntities()), map(p.getFunctions()));
        }

        /// <summary>
        /// Each entity privilege is passed to Err.errN before conversion, and none is dropped.
        /// </summary>
        public static genrap.odl.intf.types.erschema.Entities map(genrap.fileformat.types.erschema.Entities es)
        {
            genrap.odl.intf.types.erschema.Entities b = genrap.odl.intf.types.erschema.Entities.EMPTY;
            foreach (genrap.fileformat.types.erschema.EntityPrivilege createTmp__5 in es.getAll())
            {
                ocean.common.Err.errN(createTmp__5);
                b = b.put(map(createTmp__5));
            }

            return b;
        }

        public static genrap.odl.intf.types.erschema.EntityPrivilege map(genrap.fileformat.types.erschema.EntityPrivilege e)
        {
            return genrap.odl.intf.types.erschema.EntityPrivilege.create(e.getEntityName(), map(e.getAttrs()));
        }

        /// <summary>
        /// An unknown variant is treated the same as All instead of being dropped, so this overload
        /// never returns null.
        /// </summary>
        public static genrap.odl.intf.types.erschema.AttrPrivileges map(genrap.fileformat.types.erschema.AttrPrivileges a)
        {
            genrap.odl.intf.types.erschema.AttrPrivileges u;
            if (a.isAll())
            {
                u = genrap.odl.intf.types.erschema.AttrPrivileges.createAll();
            }
            else if (a.isSome())
            {
                u = genrap.odl.intf.types.erschema.AttrPrivileges.createSome(map(a.asSome()));
            }
            else if (a.isUnknownVariant())
            {
                u = genrap.odl.intf.types.erschema.AttrPrivileges.createAll();
            }
            else
            {
                throw ocean.common.Err.errM(a);
            }

            return u;
        }

        /// <summary>
        /// Elements are converted in index order through MapperErschemaFromFF.map.
        /// </summary>
        public static genrap.odl.intf.types.erschema.AttrRefs map(genrap.fileformat.types.erschema.AttrRefs a)
        {
            genrap.odl.intf.types.erschema.AttrRefs b = genrap.odl.intf.types.erschema.AttrRefs.EMPTY;
            int ctr__4;
            for (ctr__4 = 0; ctr__4 < a.size(); ctr__4++)
            {
                b = b.add(MapperErschemaFromFF.map(a.get(ctr__4)));
            }

            return b;
        }

        /// <summary>
        /// Function references are converted in index order through MapperErschemaFromFF.map.
        /// </summary>
        public static genrap.odl.intf.types.erschema.FunctionRefs map(genrap.fileformat.types.erschema.FunctionRefs f)
        {
            genrap.odl.intf.types.erschema.FunctionRefs b = genrap.odl.intf.types.erschema.FunctionRefs.EMPTY;
            int ctr__5;
            for (ctr__5 = 0; ctr__5 < f.size(); ctr__5++)
            {
                b = b.add(MapperErschemaFromFF.map(f.get(ctr__5)));
            }

            return b;
        }

        /// <summary>
        /// The SQL and where values are passed on as read, without conversion.
        /// </summary>
        public static genrap.odl.intf.types.erschema.DangerousFuncs map(genrap.fileformat.types.erschema.DangerousFuncs d)
        {
            return genrap.odl.intf.types.erschema.DangerousFuncs.create(d.getSql(), d.getWhere());
        }

        public MapperErschemaFromFFHelper()
        {
        }
    }
}
