/*
 * Describes one sort key of a plan as a SQL column index, a direction flag and a SortKind. The
 * object is immutable: create and the set methods all build fresh instances through the private
 * constructor, and only kind is checked, against null. Equality compares all three fields, and the
 * hash mixes them once and caches the result.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types.query;
using System;
namespace genrap.odl_sql.engine.sqlplan{
public class PlanSortVar : ImmObject {
    private const int TYPE_HASH = 1370394912;
    private int hash;
    /// <summary>
    /// Column position. No range is enforced on it here.
    /// </summary>
    private readonly int sqlCol;
    /// <summary>
    /// true sorts ascending and false sorts descending.
    /// </summary>
    private readonly bool ascending;
    private readonly SortKind kind;



    #region Constructors and creator methods

    private PlanSortVar(int sqlCol, bool ascending, SortKind kind)
{

        
        hash = 0;
        this.sqlCol = sqlCol;
        this.ascending = ascending;
        this.kind = kind;
    
}


    /// <summary>
    /// The two ensure(true) lines check nothing, so only a null kind is rejected.
    /// </summary>
    public static  PlanSortVar create(int sqlCol, bool ascending, SortKind kind) {
        SchemaException.ensure( true);
        SchemaException.ensure( true);
        SchemaException.ensure(kind != null);
        return new PlanSortVar( sqlCol, ascending, kind );
    }

    #endregion

    public virtual int getSqlCol() {
        return sqlCol;
    }

    public virtual bool getAscending() {
        return ascending;
    }

    public virtual SortKind getKind() {
        return kind;
    }

        /// <summary>
        /// Returns a copy with only the column changed; the receiver keeps its old value.
        /// </summary>
        public virtual PlanSortVar setSqlCol(int sqlCol) {
            SchemaException.ensure( true );
            return new PlanSortVar(sqlCol, ascending, kind);
        }

        public virtual PlanSortVar setAscending(bool ascending) {
            SchemaException.ensure( true );
            return new PlanSortVar(sqlCol, ascending, kind);
        }

        public virtual PlanSortVar setKind(SortKind kind) {
            SchemaException.ensure( kind != null );
            return new PlanSortVar(sqlCol, ascending, kind);
        }

    #region Comparison and hashing methods

    public  override bool Equals(Object obj) {
        return obj is PlanSortVar && eq((PlanSortVar) obj);
    }

    public virtual bool eq(PlanSortVar obj) {
        if (obj == null ) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        return eqSqlCol(this, obj) 
            && eqAscending(this, obj) 
            && eqKind(this, obj) 
        ;

    }

    private static  bool eqSqlCol(PlanSortVar o1, PlanSortVar o2) {
        int t1 = o1.getSqlCol();
        int t2 = o2.getSqlCol();

        return t1 == t2;
    }

    private static  bool eqAscending(PlanSortVar o1, PlanSortVar o2) {
        bool t1 = o1.getAscending();
        bool t2 = o2.getAscending();

        return t1 == t2;
    }

    private static  bool eqKind(PlanSortVar o1, PlanSortVar o2) {
        SortKind t1 = o1.getKind();
        SortKind t2 = o2.getKind();

        // Kinds are compared through SortKind.eq rather than Equals.
        return t1 == null ? t2 == null : (t2 != null && t1.eq(t2)) ;
    }

    #endregion

    public  override String ToString() {
        System.Text.StringBuilder buf = new System.Text.StringBuilder();
        buf.Append("{");
        buf.Append("sqlCol=");
        buf.Append(getSqlCol());
        buf.Append(", ");
        buf.Append("ascending=");
        // Writes the flag as a literal, giving output such as {sqlCol=3, ascending=false,
        // kind=...}.
        buf.Append(getAscending() ? "true" : "false");
        buf.Append(", ");
        buf.Append("kind=");
        buf.Append(getKind());
        buf.Append("}");
        return buf.ToString();
    }

    public  override int GetHashCode() {
        // Zero marks a hash that is not computed yet, and a zero result is replaced by TYPE_HASH.
        // The ascending term is 758789000 and the descending term is -758789001, its bitwise
        // complement, so flipping only the flag flips every bit of the hash.
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= sqlCol + 2075531810;
            h ^= ascending ? 758789000 : -758789001;
            // kind must be non-null here, which create and setKind both guarantee.
            h ^= kind.GetHashCode() + -605906716;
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
