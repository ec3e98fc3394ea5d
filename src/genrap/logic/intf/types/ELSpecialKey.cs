/*
 * Holds an immutable special key press made of three modifier flags plus a SpecialKey.
 * ELKeyboardEvent carries this type as the payload of its special variant. create checks the key
 * for null, and the set methods return altered copies, so an instance does not change after
 * construction. eq compares the four fields in order, Equals adds a type test, and GetHashCode
 * combines the same fields into a value cached after first use.
 */
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class ELSpecialKey : ImmObject
	{
	    private const int TYPE_HASH = -2112061715;
	    /// <summary>
	    /// Hash cache, where 0 means empty. This is why GetHashCode never stores a computed 0.
	    /// </summary>
	    private int hash;

	    private readonly bool alt;
	    private readonly bool ctrl;
	    private readonly bool shift;
	    private readonly SpecialKey key;

	    private ELSpecialKey(bool alt, bool ctrl, bool shift, SpecialKey key)
	    {
	        this.hash = 0;
	        this.alt = alt;
	        this.ctrl = ctrl;
	        this.shift = shift;
	        this.key = key;
	    }
	    public static ELSpecialKey create(bool alt, bool ctrl, bool shift, SpecialKey key)
	    {
	        SchemaException.ensure(true);
	        SchemaException.ensure(true);
	        SchemaException.ensure(true);
	        // Only the key can be invalid. GetHashCode calls key.GetHashCode directly and relies
	        // on this check.
	        SchemaException.ensure(key != null);
	        return new ELSpecialKey(alt, ctrl, shift, key);
	    }

	    public virtual bool getAlt()
	    {
	        return this.alt;
	    }
	    public virtual bool getCtrl()
	    {
	        return this.ctrl;
	    }
	    public virtual bool getShift()
	    {
	        return this.shift;
	    }
	    public virtual SpecialKey getKey()
	    {
	        return this.key;
	    }

	    /// <summary>
	    /// Each setter builds a new instance with one field replaced, and the receiver is left
	    /// untouched.
	    /// </summary>
	    public virtual ELSpecialKey setAlt(bool alt)
	    {
	        SchemaException.ensure(true);
	        return new ELSpecialKey(alt, ctrl, shift, key);
	    }
	    public virtual ELSpecialKey setCtrl(bool ctrl)
	    {
	        SchemaException.ensure(true);
	        return new ELSpecialKey(alt, ctrl, shift, key);
	    }
	    public virtual ELSpecialKey setShift(bool shift)
	    {
	        SchemaException.ensure(true);
	        return new ELSpecialKey(alt, ctrl, shift, key);
	    }
	    public virtual ELSpecialKey setKey(SpecialKey key)
	    {
	        // Repeats the null check from create, so every copy keeps a non-null key.
	        SchemaException.ensure(key != null);
	        return new ELSpecialKey(alt, ctrl, shift, key);
	    }

	    public override bool Equals(object obj)
	    {
	        return (obj is ELSpecialKey) && eq((ELSpecialKey) obj);
	    }

	    public virtual bool eq(ELSpecialKey obj)
	    {
	        if (obj == null)
	            return false;
	        if (this == obj)
	            return true;
	        // Short-circuit && means the key's eq only runs after all three flags match.
	        return eqAlt(this, obj) && eqCtrl(this, obj) && 
	            eqShift(this, obj) && eqKey(this, obj);
	    }

	    private static bool eqAlt(ELSpecialKey o1, ELSpecialKey o2)
	    {
	        bool l = o1.getAlt();
	        bool r = o2.getAlt();
	        return l == r;
	    }

	    private static bool eqCtrl(ELSpecialKey o1, ELSpecialKey o2)
	    {
	        bool l = o1.getCtrl();
	        bool r = o2.getCtrl();
	        return l == r;
	    }

	    private static bool eqShift(ELSpecialKey o1, ELSpecialKey o2)
	    {
	        bool l = o1.getShift();
	        bool r = o2.getShift();
	        return l == r;
	    }

	    /// <summary>
	    /// Delegates to SpecialKey.eq. The null branches keep the comparison defined even though
	    /// create and setKey reject null.
	    /// </summary>
	    private static bool eqKey(ELSpecialKey o1, ELSpecialKey o2)
	    {
	        SpecialKey l = o1.getKey();
	        SpecialKey r = o2.getKey();
	        if (l == null)
	            return r == null;
	        return r != null && l.eq(r);
	    }

	    /// <summary>
	    /// The output looks like {alt=false, ctrl=true, shift=false, key=...}, with the key in its
	    /// own ToString form.
	    /// </summary>
	    public override string ToString()
	    {
	        StringBuffer buf = new StringBuffer();
	        buf.append("{");
	        buf.append("alt=");
	        buf.append(getAlt());
	        buf.append(", ");
	        buf.append("ctrl=");
	        buf.append(getCtrl());
	        buf.append(", ");
	        buf.append("shift=");
	        buf.append(getShift());
	        buf.append(", ");
	        buf.append("key=");
	        buf.append(getKey());
	        buf.append("}");
	        return buf.ToString();
	    }

	    public override int GetHashCode()
	    {
	        if (this.hash == 0) {
	            int h = TYPE_HASH;
	            // The flags use the same complement pairs as ELMouseEvent. Two objects that differ
	            // in one flag therefore get bitwise-inverse values of h before the zero
	            // substitution.
	            h ^= this.alt ? 1227371097 : -1227371098;
	            h ^= this.ctrl ? -606134341 : 606134340;
	            h ^= this.shift ? -1595885262 : 1595885261;
	            // The key hash is offset by a fixed constant before the XOR.
	            h ^= this.key.GetHashCode() + 1227380495;
	            // Replaces a computed 0 with TYPE_HASH so the cache counts as filled.
	            this.hash = h != 0 ? h : TYPE_HASH;
	        }
	        return this.hash;
	    }

	    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	    public new virtual object MemberwiseClone()
	    {
	        // Returns the shallow copy from base.MemberwiseClone. That copy shares the SpecialKey
	        // reference and keeps the cached hash.
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }
	}
}
