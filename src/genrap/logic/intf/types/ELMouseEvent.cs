/*
 * Holds an immutable mouse event made of three modifier flags, a MouseGesture, a Loc and a Pnt.
 * The constructor is private, so instances come from create or from the set methods. Each of those
 * checks the new value and returns a fresh object with one field replaced, leaving the receiver
 * unchanged. eq compares all six fields in order and stops at the first difference, and Equals
 * adds a type test. GetHashCode mixes the same six fields into a value that is cached after first
 * use, and ToString lists the fields as name=value pairs in braces.
 */
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class ELMouseEvent : ImmObject
	{
	    private const int TYPE_HASH = -130226948;
	    /// <summary>
	    /// Lazily filled hash cache, where 0 marks it empty. A new instance from a set method
	    /// starts at 0 and recomputes for its changed field.
	    /// </summary>
	    private int hash;

	    private readonly bool alt;
	    private readonly bool ctrl;
	    private readonly bool shift;
	    private readonly MouseGesture gesture;
	    private readonly Loc loc;
	    private readonly Pnt pnt;

	    private ELMouseEvent(bool alt, bool ctrl, bool shift, MouseGesture gesture, Loc loc, Pnt pnt)
	    {
	        this.hash = 0;
	        this.alt = alt;
	        this.ctrl = ctrl;
	        this.shift = shift;
	        this.gesture = gesture;
	        this.loc = loc;
	        this.pnt = pnt;
	    }
	    public static ELMouseEvent create(bool alt, bool ctrl, bool shift, MouseGesture gesture, Loc loc, Pnt pnt)
	    {
	        // The three flag checks always pass. The null checks on gesture, loc and pnt matter
	        // because GetHashCode calls GetHashCode on those fields without its own null test.
	        SchemaException.ensure(true);
	        SchemaException.ensure(true);
	        SchemaException.ensure(true);
	        SchemaException.ensure(gesture != null);
	        SchemaException.ensure(loc != null);
	        SchemaException.ensure(pnt != null);
	        return new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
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
	    public virtual MouseGesture getGesture()
	    {
	        return this.gesture;
	    }
	    public virtual Loc getLoc()
	    {
	        return this.loc;
	    }
	    public virtual Pnt getPnt()
	    {
	        return this.pnt;
	    }

	    /// <summary>
	    /// Each set method copies the other five fields into a new instance. The receiver keeps its
	    /// values and its cached hash.
	    /// </summary>
	    public virtual ELMouseEvent setAlt(bool alt)
	    {
	        SchemaException.ensure(true);
	        return new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
	    }
	    public virtual ELMouseEvent setCtrl(bool ctrl)
	    {
	        SchemaException.ensure(true);
	        return new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
	    }
	    public virtual ELMouseEvent setShift(bool shift)
	    {
	        SchemaException.ensure(true);
	        return new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
	    }
	    public virtual ELMouseEvent setGesture(MouseGesture gesture)
	    {
	        // Applies the same non-null rule as create, so no setter can bring a null reference
	        // field into a copy.
	        SchemaException.ensure(gesture != null);
	        return new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
	    }
	    public virtual ELMouseEvent setLoc(Loc loc)
	    {
	        SchemaException.ensure(loc != null);
	        return new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
	    }
	    public virtual ELMouseEvent setPnt(Pnt pnt)
	    {
	        SchemaException.ensure(pnt != null);
	        return new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
	    }

	    public override bool Equals(object obj)
	    {
	        return (obj is ELMouseEvent) && eq((ELMouseEvent) obj);
	    }

	    public virtual bool eq(ELMouseEvent obj)
	    {
	        if (obj == null)
	            return false;
	        if (this == obj)
	            return true;
	        // The && operator short-circuits, so fields are compared in this order and the first
	        // mismatch ends the check without reading the rest.
	        return eqAlt(this, obj) && eqCtrl(this, obj) && eqShift(this, obj) && 
	                                    eqGesture(this, obj) && eqLoc(this, obj) && eqPnt(this, obj);
	    }

	    private static bool eqAlt(ELMouseEvent o1, ELMouseEvent o2)
	    {
	        bool l = o1.getAlt();
	        bool r = o2.getAlt();
	        return l == r;
	    }

	    private static bool eqCtrl(ELMouseEvent o1, ELMouseEvent o2)
	    {
	        bool l = o1.getCtrl();
	        bool r = o2.getCtrl();
	        return l == r;
	    }

	    private static bool eqShift(ELMouseEvent o1, ELMouseEvent o2)
	    {
	        bool l = o1.getShift();
	        bool r = o2.getShift();
	        return l == r;
	    }

	    /// <summary>
	    /// These helpers delegate to each field type's own eq. The null branches keep the result
	    /// defined, although create and the setters reject null.
	    /// </summary>
	    private static bool eqGesture(ELMouseEvent o1, ELMouseEvent o2)
	    {
	        MouseGesture l = o1.getGesture();
	        MouseGesture r = o2.getGesture();
	        if (l == null)
	            return r == null;
	        return r != null && l.eq(r);
	    }
	    private static bool eqLoc(ELMouseEvent o1, ELMouseEvent o2)
	    {
	        Loc l = o1.getLoc();
	        Loc r = o2.getLoc();
	        if (l == null)
	            return r == null;
	        return r != null && l.eq(r);
	    }
	    private static bool eqPnt(ELMouseEvent o1, ELMouseEvent o2)
	    {
	        Pnt l = o1.getPnt();
	        Pnt r = o2.getPnt();
	        if (l == null)
	            return r == null;
	        return r != null && l.eq(r);
	    }

	    /// <summary>
	    /// The output looks like {alt=true, ctrl=false, shift=false, gesture=..., loc=...,
	    /// pnt=...}, with each nested value in its own ToString form.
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
	        buf.append("gesture=");
	        buf.append(getGesture());
	        buf.append(", ");
	        buf.append("loc=");
	        buf.append(getLoc());
	        buf.append(", ");
	        buf.append("pnt=");
	        buf.append(getPnt());
	        buf.append("}");
	        return buf.ToString();
	    }

	    public override int GetHashCode()
	    {
	        if (this.hash == 0) {
	            int h = TYPE_HASH;
	            // Each flag XORs in one of two constants that are bitwise complements (~1227371097
	            // == -1227371098), so flipping one flag inverts every bit of h. ELSpecialKey uses
	            // the same three pairs.
	            h ^= this.alt ? 1227371097 : -1227371098;
	            h ^= this.ctrl ? -606134341 : 606134340;
	            h ^= this.shift ? -1595885262 : 1595885261;
	            // Each reference field adds a fixed offset to its own hash before the XOR, which
	            // shifts the contribution of each field by a different amount.
	            h ^= this.gesture.GetHashCode() + 1816215033;
	            h ^= this.loc.GetHashCode() + 1227381744;
	            h ^= this.pnt.GetHashCode() + 1227385574;
	            // A result of 0 would be indistinguishable from the empty cache, so it becomes
	            // TYPE_HASH.
	            this.hash = h != 0 ? h : TYPE_HASH;
	        }
	        return this.hash;
	    }

	    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	    public new virtual object MemberwiseClone()
	    {
	        // The copy comes from base.MemberwiseClone. It shares gesture, loc and pnt with this
	        // event and keeps the cached hash, which stays valid because every field is copied.
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }
	}
}
