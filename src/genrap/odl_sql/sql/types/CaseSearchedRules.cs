/*
 * Wraps an ObjectArray of CaseSearchedRule values as an immutable ordered rule list. Every change
 * (add, put, insert, remove, move) gets a changed array from ObjectArray and wraps it in a new
 * instance, so the receiver never changes. Null rules are refused by add, put and insert. Equality
 * and hashing both defer to the array, which keeps them consistent.
 */
namespace genrap.odl_sql.sql.types;

using genrap.odl_sql.sql;

/// <summary>Immutable-collection-like object.</summary>
public class CaseSearchedRules : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared empty list; sharing works because no method alters a list in place.
    /// </summary>
    public static readonly CaseSearchedRules EMPTY = new CaseSearchedRules();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private CaseSearchedRules(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
    {
        this.arr = arr;
    }

    public CaseSearchedRules() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Defers wholly to the wrapped arrays' Equals, the same source GetHashCode uses.
    /// </summary>
    public virtual bool eq(CaseSearchedRules obj)
    {
        return this.arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
        return obj is CaseSearchedRules && this.eq((CaseSearchedRules)obj);
    }

    public virtual int size()
    {
        return this.arr.size();
    }

    public virtual CaseSearchedRules add(CaseSearchedRule elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new CaseSearchedRules(this.arr.add(elem));
    }

    public virtual CaseSearchedRules put(int i, CaseSearchedRule elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new CaseSearchedRules(this.arr.put(i, elem));
    }

    public virtual CaseSearchedRules insert(int pos, CaseSearchedRule elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new CaseSearchedRules(this.arr.insert(pos, elem));
    }

    public virtual CaseSearchedRules remove(int index)
    {
        return new CaseSearchedRules(this.arr.remove(index));
    }

    public virtual CaseSearchedRules move(int oldpos, int newpos)
    {
        return new CaseSearchedRules(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Adds obj's rules one by one through add, so each step builds a new list; an empty obj
    /// returns the receiver itself. Example: 1 rule concatenated with 2 rules performs 2 adds and
    /// yields 3 rules in that order.
    /// </summary>
    public virtual CaseSearchedRules concat(CaseSearchedRules obj)
    {
        CaseSearchedRules result = this;
        int v1 = 0;

        while (v1 < obj.size())
        {
            result = result.add(obj.get(v1));
            v1 = v1 + 1;
        }
        return result;
    }

    public virtual CaseSearchedRule get(int ix)
    {
        // Casts back from the array; only CaseSearchedRule values enter through the public
        // methods.
        return (CaseSearchedRule)this.arr.get(ix);
    }

    public virtual int find(CaseSearchedRule elem)
    {
        return this.arr.find(elem);
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("[");
        int v1 = 0;
        while (v1 < this.size())
        {
            buf.append(this.get(v1));
            // The separator is written only before a following item, so a single rule prints as
            // [r] and an empty list as [].
            if (v1 < this.size() - 1)
            {
                buf.append(", ");
            }
            v1 = v1 + 1;
        }
        buf.append("]");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        return this.arr.GetHashCode();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
