/*
 * Reports the outcome of building a rowset with its plan node as one of three cases: error (0),
 * cancel (1) or result (2). Only the result case carries a RowsetWithPlanNode. Error and cancel
 * are shared singletons with no value, while each result is a fresh instance. Callers test the
 * case with isError, isCancel or isResult before calling asResult, which fails for the other two
 * cases. Equality and hashing use the tag together with the carried value.
 */
using ocean;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using System;
namespace genrap.odl_sql.engine.sqlplan{
public class RowsetWithPlanNodeResult : ImmObject {
    private const int TYPE_HASH = 421471670;
    private int hash;
    private readonly int variant;
    private readonly Object value;

    #region Constants



    /// <summary>
    /// Shared instances, so createError and createCancel never allocate, and eq on two instances of
    /// the same kind returns at its reference check.
    /// </summary>
    private static readonly RowsetWithPlanNodeResult CONST_ERROR = new RowsetWithPlanNodeResult(0);
    private static readonly RowsetWithPlanNodeResult CONST_CANCEL = new RowsetWithPlanNodeResult(1);

    #endregion

    #region Constructors and creator methods

    private RowsetWithPlanNodeResult(int variant)
{

     
        hash = 0; this.variant = variant;
        value = null;
    
}
private RowsetWithPlanNodeResult(int variant, Object value)
{

        
        // A result must carry a value, so createResult with null fails here.
        hash = 0; SchemaException.ensure(value != null); this.variant = variant;
        this.value = value;
    
}


    public static  RowsetWithPlanNodeResult createError() {
        return CONST_ERROR;
    }

    public static  RowsetWithPlanNodeResult createCancel() {
        return CONST_CANCEL;
    }

    public static  RowsetWithPlanNodeResult createResult(RowsetWithPlanNode value) {
        return new RowsetWithPlanNodeResult( 2 , value );
    }

    /// <summary>
    /// Builds the pair and wraps it in one step. RowsetWithPlanNode.create refuses a null rowset or
    /// plan node.
    /// </summary>
    public static  RowsetWithPlanNodeResult mkResult(SqlRowsetDict rowset, PlanNode planNode) {
        return createResult( RowsetWithPlanNode.create(rowset, planNode) );
    }

    #endregion

    #region Variant selectors

    public virtual bool isError() {
        return variant ==  0 ;
    }

    public virtual bool isCancel() {
        return variant ==  1 ;
    }

    public virtual bool isResult() {
        return variant ==  2 ;
    }
    public virtual RowsetWithPlanNode asResult() {
        SchemaException.ensure( isResult() );
        return (RowsetWithPlanNode) value ;
    }

    #endregion

    #region Unpacking & Matching

    /// <summary>
    /// Confirms that the tag is one of the three known cases and reports anything else through
    /// Err.errM.
    /// </summary>
    public virtual void match() {
        if (isError()) {
        } else if (isCancel()) {
        } else if (isResult()) {
        } else {
            throw Err.errM(this);
        }
    }

    public virtual void matchUnpack() {
        if (isError()) {
        } else if (isCancel()) {
        } else if (isResult()) {
            asResult();
        } else {
            throw Err.errM(this);
        }
    }


    #endregion

    #region Print method

    public  override String ToString() {
        if (isError()) {
            return "error";
        } else if (isCancel()) {
            return "cancel";
        } else if (isResult()) {
            return new System.Text.StringBuilder().Append("result(").Append(asResult()).Append(")").ToString();
        }
        throw SchemaException.err();
    }

    #endregion

    #region Comparison and hashing methods

    public virtual bool eq(RowsetWithPlanNodeResult obj) {
        if (obj == null ) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        // For results, value.Equals dispatches to RowsetWithPlanNode.Equals, so two results match
        // when their rowsets and plan nodes are eq.
        return variant == obj.variant
            && (value == null ? obj.value == null : ( obj.value != null && value.Equals(obj.value) ) )
        ;
    }

    public  override bool Equals(Object obj) {
        return obj is RowsetWithPlanNodeResult && eq((RowsetWithPlanNodeResult) obj);
    }

    public  override int GetHashCode() {
        if (hash == 0) {
            // The base term is 1601 for error, 1*(1-79)+1601 = 1523 for cancel and 2*(2-79)+1601 =
            // 1447 for result. Cases without a value XOR in TYPE_HASH, while a result XORs in its
            // value's hash. A zero total is kept as TYPE_HASH.
            int h = variant*(variant-79)+1601;
            if (value != null) h ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            else h ^= TYPE_HASH;
            hash = h == 0 ? TYPE_HASH : h;
        }
        return hash;
    }

    #endregion

    #region Clone 

    /// <summary>
    /// The copy is shallow, so it shares the carried value and the cached hash.
    /// </summary>
    public  virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    #endregion

}
}
