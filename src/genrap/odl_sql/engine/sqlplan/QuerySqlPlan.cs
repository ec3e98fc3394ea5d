/*
 * Wraps the root PlanNode of a query plan in an immutable holder. The constructor is private, and
 * create and setRoot both reject a null root, so every instance has a root. setRoot returns a new
 * plan rather than changing this one. Equality defers to PlanNode.eq, and the hash derives from
 * the root's hash.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using System;
namespace genrap.odl_sql.engine.sqlplan{
public class QuerySqlPlan : ImmObject {
    private const int TYPE_HASH = -366147505;
    private int hash;
    private readonly PlanNode root;



    #region Constructors and creator methods

    private QuerySqlPlan(PlanNode root)

{

        
        hash = 0; this.root = root;
        
    

}


    public static  QuerySqlPlan create(PlanNode root) {
        SchemaException.ensure(root != null);
        return new QuerySqlPlan( root );
    }

    #endregion

    public virtual PlanNode getRoot() {
        return root;
    }

        public virtual QuerySqlPlan setRoot(PlanNode root) {
            SchemaException.ensure( root != null );
            return new QuerySqlPlan(root);
        }

    #region Comparison and hashing methods

    public  override bool Equals(Object obj) {
        return obj is QuerySqlPlan && eq((QuerySqlPlan) obj);
    }

    public virtual bool eq(QuerySqlPlan obj) {
        if (obj == null ) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        return eqRoot(this, obj) 
        ;

    }

        private static  bool eqRoot(QuerySqlPlan o1, QuerySqlPlan o2) {
            PlanNode t1 = o1.getRoot();
            PlanNode t2 = o2.getRoot();

            return t1 == null ? t2 == null : (t2 != null && t1.eq(t2)) ;
        }

    #endregion

    public  override String ToString() {
        System.Text.StringBuilder buf = new System.Text.StringBuilder();
        buf.Append("{");
        buf.Append("root=");
        buf.Append(getRoot());
        buf.Append("}");
        return buf.ToString();
    }

    public  override int GetHashCode() {
        // Computed on the first call and cached. A zero result is stored as TYPE_HASH so that zero
        // keeps meaning "not computed".
        if (hash == 0) {
            int h = TYPE_HASH;
            // root is read without a null check, which relies on the non-null root enforced at
            // creation.
            h ^= root.GetHashCode() + -605692366;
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
