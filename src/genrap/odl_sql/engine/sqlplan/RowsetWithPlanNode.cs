/*
 * Pairs a SqlRowsetDict with a PlanNode as one immutable value. Both parts must be non-null in
 * create and in each setter. The setters return a new pair instead of changing this one.
 * RowsetWithPlanNodeResult carries this type in its result case, and equality there reaches eq
 * here through Equals.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using System;
namespace genrap.odl_sql.engine.sqlplan{
public class RowsetWithPlanNode : ImmObject {
    private const int TYPE_HASH = 1746485305;
    private int hash;
    private readonly SqlRowsetDict rowset;
    private readonly PlanNode planNode;



    #region Constructors and creator methods

    /// <summary>
    /// Private, so the null checks in create and the setters guard every instance.
    /// </summary>
    private RowsetWithPlanNode(SqlRowsetDict rowset, PlanNode planNode)

{

        
        hash = 0; this.rowset = rowset;
        this.planNode = planNode;
        
    

}


    public static  RowsetWithPlanNode create(SqlRowsetDict rowset, PlanNode planNode) {
        SchemaException.ensure(rowset != null);
        SchemaException.ensure(planNode != null);
        return new RowsetWithPlanNode( rowset, planNode );
    }

    #endregion

    public virtual SqlRowsetDict getRowset() {
        return rowset;
    }

    public virtual PlanNode getPlanNode() {
        return planNode;
    }

        public virtual RowsetWithPlanNode setRowset(SqlRowsetDict rowset) {
            SchemaException.ensure( rowset != null );
            return new RowsetWithPlanNode(rowset, planNode);
        }

        public virtual RowsetWithPlanNode setPlanNode(PlanNode planNode) {
            SchemaException.ensure( planNode != null );
            return new RowsetWithPlanNode(rowset, planNode);
        }

    #region Comparison and hashing methods

    public  override bool Equals(Object obj) {
        return obj is RowsetWithPlanNode && eq((RowsetWithPlanNode) obj);
    }

    public virtual bool eq(RowsetWithPlanNode obj) {
        if (obj == null ) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        // Both parts must match, each through its own eq. The rowset is compared first, and a
        // mismatch there skips the plan node.
        return eqRowset(this, obj) 
            && eqPlanNode(this, obj) 
        ;

    }

        private static  bool eqRowset(RowsetWithPlanNode o1, RowsetWithPlanNode o2) {
            SqlRowsetDict t1 = o1.getRowset();
            SqlRowsetDict t2 = o2.getRowset();

            return t1 == null ? t2 == null : (t2 != null && t1.eq(t2)) ;
        }

        private static  bool eqPlanNode(RowsetWithPlanNode o1, RowsetWithPlanNode o2) {
            PlanNode t1 = o1.getPlanNode();
            PlanNode t2 = o2.getPlanNode();

            return t1 == null ? t2 == null : (t2 != null && t1.eq(t2)) ;
        }

    #endregion

    /// <summary>
    /// Output reads {rowset=..., planNode=...}, using the ToString of each part.
    /// </summary>
    public  override String ToString() {
        System.Text.StringBuilder buf = new System.Text.StringBuilder();
        buf.Append("{");
        buf.Append("rowset=");
        buf.Append(getRowset());
        buf.Append(", ");
        buf.Append("planNode=");
        buf.Append(getPlanNode());
        buf.Append("}");
        return buf.ToString();
    }

    public  override int GetHashCode() {
        // Calculated once. Each part's hash gets its own constant offset before the XOR, and a
        // zero total is stored as TYPE_HASH so the zero sentinel stays meaningful.
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= rowset.GetHashCode() + 2045429144;
            h ^= planNode.GetHashCode() + 369042971;
            hash = h == 0 ? TYPE_HASH : h;
        }
        return hash;
    }

    #region Clone 

    public  virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    #endregion

}
}
