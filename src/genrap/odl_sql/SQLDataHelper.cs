/*
 * Builds query trees that step through the records of an entity in primary-key order, and reads
 * the key of a found record back from the query result. createQueryFirst and createQueryLast keep
 * records for which no record of the entity satisfies a lexicographic less-than or greater-than
 * comparison on the key. createQueryNext and createQueryPrev instead filter on key values of a
 * current record and sort ascending or descending. Every query names its iterator ITER_KEY and
 * declares one query variable per key column, named after that column. getResult relies on that
 * shape: it takes the first row under ITER_KEY and turns its key fields into parameters that
 * createQueryNext or createQueryPrev can take.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.parameters;
using genrap.odl.intf.types.query;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.odl_sql 
{
    public class SQLDataHelper 
    {
        /// <summary>
        /// Filter returned by createAttrFiltersExpr when there are fewer parameters than requested
        /// filters, so the query is then not restricted by key.
        /// </summary>
        private static readonly ValueExpr TRUE_EXPR = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
        /// <summary>
        /// Name of the single iterator in every query built here and of the field getResult looks
        /// up in the result tree; both sides must agree.
        /// </summary>
        private const string ITER_KEY = "iter";

        /// <summary>
        /// Returns an empty array when the iterator field is missing, a scalar, an identifier, an
        /// empty array, null or an error; any other kind of field throws. Only the first row is
        /// used, which for the sorted next and previous queries is the first record in the sort
        /// order.
        /// </summary>
        public static OddlParameterArray getResult(LimitedTreeData ltd, PKColumns pkCols)
        {
            TreeData td = ltd.getData();
            FieldData iterFD = td.tryGet(ITER_KEY);
            if (iterFD == null)
                return OddlParameterArray.EMPTY;
            
            if (iterFD.isScalar() || iterFD.isIdent())
                return OddlParameterArray.EMPTY;            
            
            if (iterFD.isArr())
            {
                ArrData ad = iterFD.asArr();                
                if (ad.size() < 1)
                    return OddlParameterArray.EMPTY;
                
                TreeData val = ad.get(0);
                return getVal(val, pkCols);                
            }
            
            if (iterFD.isNull() || iterFD.isError())
                return OddlParameterArray.EMPTY;            
            
            throw Err.errM(iterFD);
            
        }
        
        /// <summary>
        /// Builds one parameter per key column from the row, named by the column key and typed with
        /// its type. A missing field discards everything gathered so far and returns an empty
        /// array. A field that is not a scalar is only skipped, so the result can hold fewer
        /// parameters than there are key columns.
        /// </summary>
        private static OddlParameterArray getVal(TreeData val, PKColumns pkCols)
        {
            OddlParameterArray result = OddlParameterArray.EMPTY;     
            for(int i=0; i<pkCols.size(); i++)
            {
                PKColumn pkCol = pkCols.get(i);
                FieldData fd = val.tryGet(pkCol.getAttrRef().getKey());
                if (fd == null)
                    return OddlParameterArray.EMPTY;
                   
                String v = tryGetVal(fd);
                if (v != null)
                {                    
                    OddlParameter prm = OddlParameter.create(pkCol.getAttrRef().getKey(), v, pkCol.getErType());
                    result = result.add( prm );                    
                }                
            }

            return result;
        }
        
        /// <summary>
        /// Scalars give their text; arrays, identifiers, nulls and errors give null, so getVal
        /// leaves the column out; any other kind throws.
        /// </summary>
        private static String tryGetVal(FieldData v)
        {
            if (v.isScalar())
                return v.asScalar();            
            if (v.isArr() || v.isIdent())
                return null;            
            if (v.isNull() || v.isError())
                return null;
            throw Err.errM(v); 
        }
        
        /// <summary>
        /// First and last differ only in the comparison passed to the edge filter: less-than here,
        /// greater-than in createQueryLast.
        /// </summary>
        public static RSQuery createQueryFirst(EntityRef entity, PKColumns pkCols)
        {
            ValueExpr existFilterEdgeExpr = createExistFilterEdgeExpr(entity, pkCols, CmpExprKind.createLt());            
            return createEdgeQuery(entity, pkCols, existFilterEdgeExpr);
        }
        
        public static RSQuery createQueryLast(EntityRef entity, PKColumns pkCols)
        {
            ValueExpr existFilterEdgeExpr = createExistFilterEdgeExpr(entity, pkCols, CmpExprKind.createGt());            
            return createEdgeQuery(entity, pkCols, existFilterEdgeExpr);
        }
        
        /// <summary>
        /// Filters on the first nFilters key parameters of the current record and sorts ascending.
        /// createQueryPrev does the same with the reversed comparison and a descending sort.
        /// </summary>
        public static RSQuery createQueryNext(EntityRef entity, PKColumns pkCols, OddlParameterArray @params, int nFilters)
        {
            ValueExpr attrFiltersExpr = createAttrFiltersExpr(@params, pkCols, true, nFilters);            
            return createQuery(entity, pkCols, true, attrFiltersExpr);
        }

        public static RSQuery createQueryPrev(EntityRef entity, PKColumns pkCols, OddlParameterArray @params, int nFilters)
        {
            ValueExpr attrFiltersExpr = createAttrFiltersExpr(@params, pkCols, false, nFilters);            
            return createQuery(entity, pkCols, false, attrFiltersExpr);
        }
        
        /// <summary>
        /// Nests a second iteration over the same entity inside the filter of the outer one,
        /// wrapped in a negated exists. The outer iteration thus keeps a record only when no record
        /// matches existFilterExpr. No sort order is set, and the iterator and query variables
        /// match createQuery's shape so getResult can read either.
        /// </summary>
        private static RSQuery createEdgeQuery(EntityRef entity, PKColumns pkCols, ValueExpr existFilterExpr)
        {
            ForExpr feExpr = ForExpr.createForEntity(ForEntity.create(DomainExpr.createAll(entity), existFilterExpr));   
            ValueExpr notExistExpr = ValueExpr.createUnary(UnaryValueExpr.create(ValueExpr.createExistsWithRef(ForExprVal.createForExpr(feExpr)), UnaryExprKind.createNot()));   
            ForEntity fe = ForEntity.create(DomainExpr.createAll(entity), notExistExpr);
            ForExpr fExpr = ForExpr.createForEntity(fe);
            QueryVars qvs = createQueryVars(pkCols);
            RSQueryNode rsqn_iter = RSQueryNode.create(qvs, QueryIters.EMPTY);            
            SortOrder sortOrder = SortOrder.EMPTY;        
            QueryIter iter = QueryIter.create(ITER_KEY, OrderedForExpr.create(fExpr, sortOrder), rsqn_iter);         
            RSQueryNode rsqn = RSQueryNode.create(QueryVars.EMPTY, QueryIters.EMPTY.add(iter));         
            
            return RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, rsqn); 
        }
        
        /// <summary>
        /// Builds a lexicographic comparison over the key columns between each attribute in local
        /// environment (0, 0) and the same attribute in local environment (1, 0). With key columns
        /// k0, k1, k2 and less-than it yields k0 &lt; k0' OR (k0 = k0' AND k1 &lt; k1') OR (k0 =
        /// k0' AND k1 = k1' AND k2 &lt; k2'). The first column is read with get(0), so at least one
        /// key column is expected.
        /// </summary>
        private static ValueExpr createExistFilterEdgeExpr(EntityRef entity, PKColumns pkCols, CmpExprKind cmpExprKind)
        {
            ValueExpr expr;
            PKColumn pkCol = pkCols.get(0);
            ValueExpr a = ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), pkCol.getAttrRef(), LinkPath.EMPTY);
            ValueExpr b = ValueExpr.mkAttribute(EnvRef.mkLocal(1, 0), pkCol.getAttrRef(), LinkPath.EMPTY);
            expr = ValueExpr.mkBinaryExpr(a, b, BinaryExprKind.createCmp(cmpExprKind));   
            
            if (pkCols.size() > 1)
            {
                // ltEq holds the equality comparison used for every column before the last one of
                // each alternative.
                CmpExprKind ltEq = CmpExprKind.createEq();                
                for (int j = 1; j < pkCols.size(); j++) 
                {
                    // Each alternative j starts with equality on the first column, then adds
                    // equality on columns 1..j-1 and the passed comparison on column j.
                    ValueExpr expr2 = ValueExpr.mkBinaryExpr(a, b, BinaryExprKind.createCmp(ltEq));                
                    for (int k = 1; k < j + 1; k++) 
                    {
                        pkCol = pkCols.get(k);
                        ValueExpr c = ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), pkCol.getAttrRef(), LinkPath.EMPTY);
                        ValueExpr d = ValueExpr.mkAttribute(EnvRef.mkLocal(1, 0), pkCol.getAttrRef(), LinkPath.EMPTY);
                        ValueExpr subExpr = ValueExpr.mkBinaryExpr(c, d, BinaryExprKind.createCmp(k == j ? cmpExprKind : ltEq));                                
                        expr2 = ValueExpr.mkBinaryExpr(expr2, subExpr, BinaryExprKind.createAnd());                                            
                    }

                    // Parentheses keep each AND group together when it is joined to the OR chain.
                    expr2 = ValueExpr.createParentheses(expr2);             
                    expr = ValueExpr.mkBinaryExpr(expr, expr2, BinaryExprKind.createOr());                                
                }
            }
            return expr;
        }
        
        /// <summary>
        /// Same query shape as createEdgeQuery, with filterExpr applied directly to the single
        /// iteration and a sort on all key columns.
        /// </summary>
        private static RSQuery createQuery(EntityRef entity, PKColumns pkCols, bool isAsc, ValueExpr filterExpr)
        {
            ForEntity fe = ForEntity.create(DomainExpr.createAll(entity), filterExpr);   
            ForExpr fExpr = ForExpr.createForEntity(fe);
            QueryVars qvs = createQueryVars(pkCols);
            RSQueryNode rsqn_iter = RSQueryNode.create(qvs, QueryIters.EMPTY);            
            SortOrder sortOrder = createSortOrder(pkCols, isAsc);        
            QueryIter iter = QueryIter.create(ITER_KEY, OrderedForExpr.create(fExpr, sortOrder), rsqn_iter);         
            RSQueryNode rsqn = RSQueryNode.create(QueryVars.EMPTY, QueryIters.EMPTY.add(iter));         
            
            return RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, rsqn);            
        }
        
        /// <summary>
        /// Orders by every key column in declaration order, all in the same direction, matching the
        /// column order used by the edge filter.
        /// </summary>
        private static SortOrder createSortOrder(PKColumns pkCols, bool isAsc) 
        {
            SortOrder sortOrder = SortOrder.EMPTY;
            for(int i=0; i<pkCols.size(); i++)
            {
                PKColumn pkCol = pkCols.get(i);
                ValueExpr t2 = ValueExpr.mkAttribute(EnvRef.createLocal(LocalEnvRef.create(0, 0)), AttrRef.create(pkCol.getAttrRef().getKey()), LinkPath.EMPTY);
                OrderExpr oe = OrderExpr.create(t2, isAsc);            
                sortOrder = sortOrder.add(oe);
            }
            return sortOrder;
        }

        /// <summary>
        /// One variable per key column, named by the column key and reading that attribute of the
        /// iterated record, so each result row carries the fields getVal looks up.
        /// </summary>
        private static QueryVars createQueryVars(PKColumns pkCols)
        {
            QueryVars qvs = QueryVars.EMPTY;
            for(int i=0; i<pkCols.size(); i++)
            {
                PKColumn pkCol = pkCols.get(i);
                ValueExpr t2 = ValueExpr.mkAttribute(EnvRef.createLocal(LocalEnvRef.create(0, 0)), AttrRef.create(pkCol.getAttrRef().getKey()), LinkPath.EMPTY);
                QueryVar qv = QueryVar.create(pkCol.getAttrRef().getKey(), QueryVarExpr.createValueExpr(t2));            
                qvs = qvs.add(qv);
            }
            return qvs;
        }
        
        /// <summary>
        /// Falls back to the string type when no key column has the given name.
        /// </summary>
        private static DataType getDataType(PKColumns pkCols, String name)
        {
            for(int i=0; i<pkCols.size(); i++)
            {
                PKColumn pkCol = pkCols.get(i);
                if (StringImpl.equals(name, pkCol.getAttrRef().getKey()))
                    return pkCol.getErType();
            }
            return DataType.createString();
        }
        
        /// <summary>
        /// Uses the first nExpr parameters in order: equality for all but the last, which takes
        /// greater-than when ascending and less-than when descending. A parameter's position, not
        /// its name, decides its comparison; the name only selects the data type. Example:
        /// parameters a=1, b=5, nExpr 2, ascending gives a = 1 AND b &gt; 5; nExpr 1 gives a &gt;
        /// 1.
        /// </summary>
        private static ValueExpr createAttrFiltersExpr(OddlParameterArray parms, PKColumns pkCols, bool isAsc, int nExpr)
        {    
            CmpExprKind firstCmp = (!isAsc) ? CmpExprKind.createLt() : CmpExprKind.createGt();
            CmpExprKind eqCmp = CmpExprKind.createEq();

            // Too few parameters, such as an empty array from getResult, yield TRUE_EXPR, so the
            // query is not filtered.
            if (parms.size() < nExpr)
                return TRUE_EXPR;
          
            OddlParameter prm = parms.get(0);
            DataType dataType = getDataType(pkCols, prm.getName());                
            // With a single filter the first parameter is also the last, so it takes the strict
            // comparison.
            CmpExprKind cmp = (nExpr == 1) ? firstCmp : eqCmp;
            ValueExpr attrFiltersExpr = createAttrFilterExpr(prm.getName(), prm.getValue(), cmp, dataType);
            for (int i = 1; i < nExpr; i++) 
            {
                ValueExpr newAttrFilterExpr;
                prm = parms.get(i);
                dataType = getDataType(pkCols, prm.getName());      
                cmp = (i == nExpr - 1) ? firstCmp : eqCmp;
                newAttrFilterExpr = createAttrFilterExpr(prm.getName(), prm.getValue(), cmp, dataType);                
                attrFiltersExpr = ValueExpr.createBinaryExpr(BinaryValueExpr.create(attrFiltersExpr, newAttrFilterExpr, BinaryExprKind.createAnd()));                           
            }
            return attrFiltersExpr;
        }
        
        /// <summary>
        /// The current value is embedded as a constant of the column's data type and compared
        /// against the attribute in local environment (0, 0).
        /// </summary>
        private static ValueExpr createAttrFilterExpr(String attrName, String currVal, CmpExprKind cek, DataType dt) 
        {
            ValueExpr t = ValueExpr.mkAttribute(EnvRef.createLocal(LocalEnvRef.create(0, 0)), AttrRef.create(attrName), LinkPath.EMPTY);
            ValueExpr cmpTo = ValueExpr.createConstVal(TypedValue.create(currVal, dt));
            BinaryExprKind cmp = BinaryExprKind.createCmp(cek);
            return ValueExpr.createBinaryExpr(BinaryValueExpr.create(t, cmpTo, cmp));
        }
    }
}
