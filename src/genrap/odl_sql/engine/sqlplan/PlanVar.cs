/*
 * Binds a string key to a SQL column index as an immutable pair. create and setKey reject a null
 * key, and every setter returns a new instance instead of changing this one. Equality compares the
 * key with String.Equals and the column by value. The hash is computed from both fields once and
 * cached.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using System;
namespace genrap.odl_sql.engine.sqlplan{
public class PlanVar : ImmObject {
    private const int TYPE_HASH = 1170743070;
    private int hash;
    private readonly String key;
    private readonly int sqlCol;



    #region Constructors and creator methods

    /// <summary>
    /// Reached only through create and the setters, which have already checked the key.
    /// </summary>
    private PlanVar(String key, int sqlCol)
{

        
        hash = 0;
        this.key = key;
        this.sqlCol = sqlCol;
    
}


    public static  PlanVar create(String key, int sqlCol) {
        SchemaException.ensure(key != null);
        SchemaException.ensure( true);
        return new PlanVar( key, sqlCol );
    }

    #endregion

    public virtual String getKey() {
        return key;
    }

    public virtual int getSqlCol() {
        return sqlCol;
    }

        public virtual PlanVar setKey(String key) {
            SchemaException.ensure( key != null );
            return new PlanVar(key, sqlCol);
        }

        public virtual PlanVar setSqlCol(int sqlCol) {
            SchemaException.ensure( true );
            return new PlanVar(key, sqlCol);
        }

    #region Comparison and hashing methods

    public  override bool Equals(Object obj) {
        return obj is PlanVar && eq((PlanVar) obj);
    }

    public virtual bool eq(PlanVar obj) {
        if (obj == null ) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        return eqKey(this, obj) 
            && eqSqlCol(this, obj) 
        ;

    }

    private static  bool eqKey(PlanVar o1, PlanVar o2) {
        String t1 = o1.getKey();
        String t2 = o2.getKey();

        // String.Equals(string) compares ordinally, so keys that differ only in letter case are
        // not equal.
        return t1 == null ? t2 == null : (t2 != null && t1.Equals(t2)) ;
    }

    private static  bool eqSqlCol(PlanVar o1, PlanVar o2) {
        int t1 = o1.getSqlCol();
        int t2 = o2.getSqlCol();

        return t1 == t2;
    }

    #endregion

    /// <summary>
    /// Example output: {key=total, sqlCol=2}.
    /// </summary>
    public  override String ToString() {
        System.Text.StringBuilder buf = new System.Text.StringBuilder();
        buf.Append("{");
        buf.Append("key=");
        buf.Append(getKey());
        buf.Append(", ");
        buf.Append("sqlCol=");
        buf.Append(getSqlCol());
        buf.Append("}");
        return buf.ToString();
    }

    public  override int GetHashCode() {
        // Zero marks a hash that is not computed yet, and a zero result is stored as TYPE_HASH.
        // The key and column terms are each shifted by a fixed constant before being XORed in.
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
            h ^= sqlCol + 2075531810;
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
