/*
 * Checks an ER schema against its SQL mapping and gathers every mismatch into an ODDLSchemaErrors
 * value, throwing only when it meets a variant it does not handle. The static check builds an
 * instance that holds the entity, relationship and function definitions beside their mappings,
 * then runs the entity checks first. The entity filter check extends the entity error set, and the
 * function and relationship checks then read that set so that references to broken entities are
 * rejected too. Each step reassigns the result of put or add and returns the updated error
 * collection to the next step.
 */
using System;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.misc;

using ocean.common;

namespace genrap.odl.impl.utils 
{
    /// <summary>
    /// Each definition field below is matched against the mapping field of the same kind, key by
    /// key, in two directions.
    /// </summary>
    public class ODDLSqlChecker
    {
        /// <summary>
        /// Definition side of the schema; a key found here but not in the matching mapping gets a
        /// mapping-lack error.
        /// </summary>
        private readonly EntityDefs ents;
        private readonly RelationshipDefs rels;
        private readonly FunctionDefs functs;

        /// <summary>
        /// Mapping side; a key found here but not among the definitions gets a definition-lack
        /// error.
        /// </summary>
        private readonly EntitiesSQLMapping entsMapp;
        private readonly RelsSQLMapping relsMapp;
        private readonly FunctionMapping functsMapp;

        /// <summary>
        /// The constructor is private, so callers go through this method, and every call works on a
        /// fresh instance.
        /// </summary>
        public static ODDLSchemaErrors check(ERSchema sch, SQLMapping mapp) 
        {
            ODDLSqlChecker w = new ODDLSqlChecker(sch, mapp);
            return w.check();
        }

        private ODDLSqlChecker(ERSchema sch, SQLMapping mapp)
        {
            this.ents = sch.getEntities();
            this.rels = sch.getRels();
            this.functs = sch.getFunctions();
            this.entsMapp = mapp.getEntities();
            this.relsMapp = mapp.getRels();
            this.functsMapp = mapp.getFunctions();
        }

        /// <summary>
        /// Order matters: the filter check needs the first entity errors, because a filtered entity
        /// whose base already has errors is flagged too, and the function and relationship checks
        /// need the finished entity error set.
        /// </summary>
        ODDLSchemaErrors check()
        {
            ODDLSqlChecker w = this;

            EntErrors entErrors = w.checkEntsMappsConsistency();
            entErrors = w.checkFilterEntsConsistency(entErrors);

            FuncErrors functErrors = w.checkFunctsMappsConsistency(entErrors);
            
            RelErrors retval = w.checkRelsMappsConsistency(entErrors);

            return ODDLSchemaErrors.create(entErrors, functErrors, retval);
        }

        /// <summary>
        /// The first pass records mapped but undefined entities, and the second records defined but
        /// unmapped ones, so the keys from the two passes never overlap. For an entity that is both
        /// defined and mapped, the primary key columns are checked only when its attributes match.
        /// Such an entity therefore gets at most one error here.
        /// </summary>
        EntErrors checkEntsMappsConsistency()
        {
            ODDLSqlChecker w = this;

            EntErrors errs = EntErrors.EMPTY;
            foreach(EntitiesSQLMapping.Entry entry in entsMapp.getAll())
            {
                Err.errN(entry);
                String key = entry.key;
                if(!ents.hasKey(key)) 
                {
                    errs = errs.put(EntErrorEntry.create(key, EntError.createDefLack())); // add entry with definition lack error
                }
            }

            foreach(EntityDefs.Entry entry in ents.getAll())
            {
                Err.errN(entry);
                String key = entry.key;
                EntitySQLMapping esm = entsMapp.tryGet(key);
                if(esm == null) 
                {
                    errs = errs.put(EntErrorEntry.create(key, EntError.createMappLack())); // add entry with mapping lack error
                }
                else 
                {
                    AttrErrors attrErrors = w.checkAttrMatches(entry.value.getAttr(), esm.getAttrs());
                    if(attrErrors.size() > 0) 
                    {
                        errs = errs.put(EntErrorEntry.create(key, EntError.createAttrErrors(attrErrors)));
                    }
                    else 
                    {
                        PkColErrors pkColUniqueError = w.checkColsUniqueness(esm.getPkCols());
                        if(pkColUniqueError.size() > 0) 
                        {
                            errs = errs.put(EntErrorEntry.create(key, EntError.createPkColErrors(pkColUniqueError)));
                        }
                    }
                }
            }

            return errs;
        }

        /// <summary>
        /// Compares each column only with the columns before it, so each duplicate pair is reported
        /// once from its later member. For the columns a, b, a only the pair (2,0) matches, and a
        /// is added once. For a, a, a the pairs (1,0), (2,0) and (2,1) add a three times. An empty
        /// or one-column list gives no errors.
        /// </summary>
        PkColErrors checkColsUniqueness(PKColumns pkCols) 
        {
            PkColErrors errs = PkColErrors.EMPTY;
            int i, j;
            for( i = 0; i < pkCols.size(); i++) 
            {
                for( j = 0; j < i; j++) 
                {
                    if(pkCols.get(i).getAttrRef().eq(pkCols.get(j).getAttrRef())) 
                    {
                        errs = errs.add(pkCols.get(i).getAttrRef().getKey());
                    }
                }
            }
            return errs;
        }


        /// <summary>
        /// Compares only the attribute keys in both directions and never their types. A mapped key
        /// with no defined attribute is a definition lack, and a defined attribute with no mapped
        /// column is a mapping lack.
        /// </summary>
        AttrErrors checkAttrMatches(RecAttrType attrs, AttrsSQLMapping sqlAttrs)
        {
            AttrErrors errs = AttrErrors.EMPTY;

            foreach(AttrsSQLMapping.Entry asq in sqlAttrs.getAll()) 
            {
                Err.errN(asq);
                String key = asq.key;
                if(!attrs.hasKey(key)) 
                {
                    errs = errs.put(AttrErrorEntry.create(key, AttrError.createDefLack()));
                }
            }

            foreach(RecAttrType.Entry attr in attrs.getAll()) 
            {
                Err.errN(attr);
                String key = attr.key;
                if(!sqlAttrs.hasKey(key)) 
                {
                    errs = errs.put(AttrErrorEntry.create(key, AttrError.createMappLack()));
                }                    
            }

            return errs;
        }


        /// <summary>
        /// Walks every mapping entry, including ones already flagged as undefined, but only the
        /// entries whose SQL table is a filter over a base entity are checked. The filtered entity
        /// gets an error when its base is not defined or already has an entity error. Errors added
        /// here are not seen by later iterations of this same loop.
        /// </summary>
        EntErrors checkFilterEntsConsistency(EntErrors entErrors) 
        {
            ODDLSqlChecker w = this;
            foreach (EntitiesSQLMapping.Entry entEntry in entsMapp.getAll())
            {
                Err.errN(entEntry);
                String entName = entEntry.key;
                EntitySQLMapping esm = entEntry.value;
                EntWithFilter ewf = w.tryGetEntWithFilter(esm);
                if(ewf == null) 
                {
                    continue; // entity mapping with no filter base
                }
                BaseEntFilter bf = ewf.getBaseEntFilter();
                String bfName = bf.getBaseName();
                // This tests the error set as it stands during the loop, so it already includes
                // errors added by earlier iterations.
                if(!ents.hasKey(bfName) || entErrors.hasKey(bfName)) 
                {   // base lacks definition or its entity has errors
                    entErrors = entErrors.put(EntErrorEntry.create(entName, EntError.createEntFilterBaseLack(bfName)));
                }
            }

            return entErrors;
        }

        /// <summary>
        /// Plain table names, SQL queries and union entities have no filter base and yield null.
        /// Any other kind of table definition throws.
        /// </summary>
        EntWithFilter tryGetEntWithFilter(EntitySQLMapping esm) 
        {
 		    SQLTableDef ent = esm.getSqlTable();
            if(ent.isSqlTableName() || ent.isSqlQuery() || ent.isUnionEnt())
            {
                return null;
            }
            if(ent.isEntWithFilter())
            {
                return ent.asEntWithFilter();
            }
            throw Err.errM(ent);
        }

        /// <summary>
        /// Uses the same two-pass pattern as the entity check. For a function that is both defined
        /// and mapped, the detailed check returns None when there is no problem and Error
        /// otherwise. Any other result throws.
        /// </summary>
        FuncErrors checkFunctsMappsConsistency(EntErrors entErrors)
        {
            ODDLSqlChecker w = this;

            FuncErrors errs = FuncErrors.EMPTY;
            foreach(FunctionMapping.Entry entry in functsMapp.getAll())
            {
                Err.errN(entry);
                String key = entry.key;
                if(!functs.hasKey(key)) 
                {
                    errs = errs.put(FuncErrorEntry.create(key, FuncError.createDefLack())); // add entry with definition lack error
                }
            }

            foreach(FunctionDefs.Entry entry in functs.getAll())
            {
                Err.errN(entry);
                String key = entry.key;
                SQLFunction sf = functsMapp.tryGet(key);
                if(sf == null) 
                {
                    errs = errs.put(FuncErrorEntry.create(key, FuncError.createMappLack())); // add entry with mapping lack error
                }
                else 
                {
                    FuncErrorOpt funRes = w.checkFunctConsistency(key, entry.value, sf, entErrors);
                    if(funRes.isNone()) 
                    {
                        continue;
                    }
                    if(funRes.isError()) 
                    {
                        errs = errs.put(FuncErrorEntry.create(key,funRes.asError()));
                    }
                    else 
                    {
                        throw Err.errM(funRes);
                    }                
                }
            }

            return errs;
        }

        /// <summary>
        /// The checks run in a fixed order and the first failure is returned. First the definition
        /// must equal the copy held by the mapping, then every parameter type must be valid, then
        /// the return type.
        /// </summary>
        FuncErrorOpt checkFunctConsistency(String key, Function f, SQLFunction sf, EntErrors entErrors)
        {
            ODDLSqlChecker w = this;

            if(!f.eq(sf.getDef()))
            {
                return FuncErrorOpt.createError(FuncError.createInconsistentDefMapp()); // inconsistent definition and mapping
            }

            FuncErrorParams  fep = w.checkErrorParams(f.getParams());
            if(fep.size() > 0)
            {
                return FuncErrorOpt.createError(FuncError.createWrongParams(fep)); // errors in params
            }

            // In the table case the return type check looks up an entity under the function's own
            // key.
            if(!w.checkRetType(f.getReturnType(), key, entErrors)) 
            {
                return FuncErrorOpt.createError(FuncError.createWrongReturnType());
            }

            return FuncErrorOpt.createNone();
        }


        /// <summary>
        /// Accepts the integer, boolean, decimal, string and datetime kinds and rejects the error
        /// type. Any other kind throws.
        /// </summary>
        bool checkType(DataType type)
        {
            if(type.isInteger() 
                || type.isBoolean()
                || type.isDecimal()
                || type.isString()
                || type.isDatetime())
            {
                return true;
            }
            if(type.isError())
            {
                return false;
            }
            throw Err.errM(type);
        }

        /// <summary>
        /// Collects, in parameter order, the names of the parameters whose type check fails. An
        /// empty parameter list yields the empty set.
        /// </summary>
        FuncErrorParams checkErrorParams(FunctionParams fps) 
        {
            ODDLSqlChecker w = this;
            FuncErrorParams fep = FuncErrorParams.EMPTY;

            int i;
            FunctionParam fp;

            for(i = 0; i < fps.size(); i++)
            {
                fp = fps.get(i);
               if(!w.checkType(fp.getType())) 
               {
                   fep = fep.add(fp.getName());
               }
            }

            return fep;
        }

        /// <summary>
        /// The nested conditional is true only when an entity with this key exists, is marked as a
        /// return entity and has no entity error. A missing entity gives false.
        /// </summary>
        bool retEntityExist(String key, EntErrors entErrors) 
        {
            Entity  e = ents.tryGet(key);
            return e == null 
                ? false
                : e.getIsReturnEntity() && !entErrors.hasKey(key) 
                ? true 
                : false;
        }

        /// <summary>
        /// Uses the same classification as checkType, applied to the simple return type.
        /// </summary>
        bool checkRetType(DataType dt) 
        {
            if(dt.isInteger() 
                || dt.isBoolean()
                || dt.isDecimal()
                || dt.isString()
                || dt.isDatetime())
            {
                return true;
            }
            if(dt.isError())
            {
                return false;
            }
            throw Err.errM(dt);
        }

        /// <summary>
        /// A simple return type is checked by kind, and a table return needs a valid return entity.
        /// An unknown return type is accepted without further checks.
        /// </summary>
        bool checkRetType(ReturnType rt, String key, EntErrors entErrors) 
        {
            ODDLSqlChecker w = this;
            if(rt.isSimple())
            {
                return w.checkRetType(rt.asSimple());
            }
            if(rt.isTable())
            {
                return w.retEntityExist(key, entErrors);
            }
            if(rt.isUnknown())
            {
                return true;
            }
            throw Err.errM(rt);
        }

        /// <summary>
        /// Returns null both when the entity has an error and when it is not defined, so the
        /// relationship check reports both cases as a missing entity.
        /// </summary>
        Entity tryGetEntity(String key, EntErrors entErrors)
        {
            return entErrors.hasKey(key) 
                ? null
                : ents.tryGet(key); 
        }

        /// <summary>
        /// Uses the same two-pass pattern as the entity and function checks, with the detailed
        /// per-relationship result handled the same way as for functions.
        /// </summary>
        RelErrors checkRelsMappsConsistency(EntErrors entErrors)
        {
            ODDLSqlChecker w = this;

            RelErrors errs = RelErrors.EMPTY;
            foreach(RelsSQLMapping.Entry entry in relsMapp.getAll())
            {
                Err.errN(entry);
                String key = entry.key;
                if(!rels.hasKey(key)) 
                {
                    errs = errs.put(RelErrorEntry.create(key, RelError.createDefLack())); // add entry with definition lack error
                }
            }
    
            foreach(RelationshipDefs.Entry entry in rels.getAll())
            {
                Err.errN(entry);
                String key = entry.key;
                RelSQLMapping rsm = relsMapp.tryGet(key);
                if(rsm == null) 
                {
                    errs = errs.put(RelErrorEntry.create(key, RelError.createMappLack())); // add entry with mapping lack error
                }
                else 
                {
                    RelErrorOpt relRes = w.checkRelConsistency(entry.value, rsm, entErrors);
                    if(relRes.isNone()) 
                    {
                        continue;
                    }
                    if(relRes.isError()) 
                    {
                        errs = errs.put(RelErrorEntry.create(key,relRes.asError()));
                    }
                    else 
                    {
                        throw Err.errM(relRes);
                    }                
                }
            }

            return errs;
        }

        /// <summary>
        /// For each condition, col1 must be an attribute of the from entity and col2 an attribute
        /// of the to entity. The two sides are checked separately, so one condition can add two
        /// errors. For example, with the condition (x, y), when the from entity lacks x but the to
        /// entity has y, the only error is (keyFrom, x).
        /// </summary>
        RelErrorEqConds checkErrosEqConds(EqConds eqConds, String keyFrom, String keyTo, RecAttrType attrsFrom, RecAttrType attrsTo)
        {
            RelErrorEqConds errs = RelErrorEqConds.EMPTY;

            int i;
            EqCond ec;
            for(i = 0; i < eqConds.size(); i++) 
            {
                ec = eqConds.get(i);
                if(!attrsFrom.hasKey(ec.getCol1().getKey())) 
                {
                    errs = errs.add(RelErrorEqCond.create(keyFrom, ec.getCol1().getKey()));
                }
                if(!attrsTo.hasKey(ec.getCol2().getKey())) 
                {
                    errs = errs.add(RelErrorEqCond.create(keyTo, ec.getCol2().getKey()));
                }
            }

            return errs;
        }

        /// <summary>
        /// Checks in order the from entity, the to entity, that at least one equality condition
        /// exists, the attributes the conditions name, and finally the quantities, returning the
        /// first failure. The attribute check uses the entities got from tryGetEntity, which have
        /// no entity error at this point.
        /// </summary>
        RelErrorOpt checkRelConsistency(Relationship r, RelSQLMapping rsm, EntErrors entErrors)
        {
            ODDLSqlChecker w = this;

            String keyFrom = r.getEntFrom().getEntityName();
            String keyTo = r.getEntTo().getEntityName();

            Entity entFrom = w.tryGetEntity(keyFrom, entErrors);
            if(entFrom == null) 
            {
                return RelErrorOpt.createError(RelError.createMissingEnt(keyFrom));
            }            

            Entity entTo = w.tryGetEntity(keyTo, entErrors);
            if(entTo == null) 
            {
                return RelErrorOpt.createError(RelError.createMissingEnt(keyTo));
            }

            if(rsm.getConds().size() == 0) 
            {
                return RelErrorOpt.createError(RelError.createMissingEqConds());
            }

            RelErrorEqConds ecRes = w.checkErrosEqConds(rsm.getConds(), keyFrom, keyTo, entFrom.getAttr(), entTo.getAttr());
            if(ecRes.size() > 0) 
            {
                return RelErrorOpt.createError(RelError.createWrongEqConds(ecRes));
            }

            // A relationship is rejected only when both sides are many. One-to-many and one-to-one
            // pass.
            return w.isMany(r.getQtyFrom()) && w.isMany(r.getQtyTo())
                ? RelErrorOpt.createError(RelError.createManyToMany())
                : RelErrorOpt.createNone();
        }

        /// <summary>
        /// One and OneOrNone count as not many and Many counts as many. Any other quantity throws.
        /// </summary>
        bool isMany(RelQty qtyFrom) 
        {
            if(qtyFrom.isOne() || qtyFrom.isOneOrNone())
            {
                return false;
            }
            if(qtyFrom.isMany())
            {
                return true;
            }
            throw Err.errM(qtyFrom);
        }
    }

}
