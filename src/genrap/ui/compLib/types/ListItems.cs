/*
 * Immutable value types for a UI component library: two list wrappers, three record types and two
 * tagged variants. Each "set", "add", "put", "insert", "remove" or "move" call builds a new
 * instance and leaves the receiver unchanged. Factories and setters reject null references through
 * SchemaException.ensure, so getters and hashing can dereference fields freely. The record and
 * variant types compute their hash lazily and cache it in a mutable field, with 0 meaning "not yet
 * computed". Variant types keep an int tag plus an optional payload, and share one static instance
 * for each payload-free case.
 */
namespace genrap.ui.compLib.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ListItems : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty list wrapping ObjectArray.ZERO, the same array the public constructor uses.
	/// Operations never change an instance's arr reference, so EMPTY can be shared as the starting
	/// point for building lists with add.
	/// </summary>
	public static readonly ListItems EMPTY = new ListItems();
	
	/// <summary>
	/// Elements are stored as plain objects; get casts them back to ListItem, so values should
	/// enter only through add, put or insert.
	/// </summary>
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
	
	private ListItems(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public ListItems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}
	
	/// <summary>
	/// Delegates entirely to ObjectArray.Equals on the two arrays. Here obj must be non-null
	/// because obj.arr is read; Equals guards this with its type test.
	/// </summary>
	public virtual bool eq(ListItems obj)
	{
		return arr.Equals((object) obj.arr);
	}
	
	public override bool Equals(object obj)
	{
		// The is test is false for null and for other types, so Equals(null) returns false without
		// reaching eq.
		return obj is ListItems && this.eq((ListItems) obj) ? 1 == 1 : 0 == 1;
	}

	public virtual int size()
	{
		return arr.size();
	}

	/// <summary>
	/// A null element fails ensure before arr is touched. The result wraps whatever arr.add
	/// returns, and this instance keeps its old arr; put and insert below follow the same pattern.
	/// </summary>
	public virtual ListItems add(ListItem elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null ? 1 == 1 : 0 == 1);
		return new ListItems(arr.add(elem));
	}

	public virtual ListItems put(int i, ListItem elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null ? 1 == 1 : 0 == 1);
		return new ListItems(arr.put(i, elem));
	}

	public virtual ListItems insert(int pos, ListItem elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null ? 1 == 1 : 0 == 1);
		return new ListItems(arr.insert(pos, elem));
	}

	/// <summary>
	/// No element check is needed here because nothing new is stored; remove and move only wrap the
	/// array returned by ObjectArray.
	/// </summary>
	public virtual ListItems remove(int index)
	{
		return new ListItems(arr.remove(index));
	}

	public virtual ListItems move(int oldpos, int newpos)
	{
		return new ListItems(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's elements in order, one add at a time, so each step makes a new ListItems.
	/// Example: [a] concat [b, c] gives [a, b] after the first pass and [a, b, c] after the second.
	/// If obj is empty, the loop never runs and this same instance is returned.
	/// </summary>
	public virtual ListItems concat(ListItems obj)
	{
		ListItems res = this;
		for (int i = 0;i < obj.size();++i)res = res.add(obj.get(i));
		return res;
	}

	public virtual ListItem get(int ix)
	{
		return (ListItem) arr.get(ix);
	}

	public virtual int find(ListItem elem)
	{
		return arr.find(elem);
	}

	public override string ToString()
	{
		// Produces a bracketed, comma-separated list from each element's own string form. Example:
		// two items A and B give "[A, B]", and an empty list gives "[]". The ", " goes only before
		// elements that are not last.
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("[");
		for (int ii = 0;ii < this.size();++ii)
		{
			sb.append((object) this.get(ii));
			if (ii < this.size() - 1)sb.append(", ");
		}
		sb.append("]");
		return sb.ToString();
	}

	/// <summary>
	/// The hash is not cached; like eq, it comes straight from arr.
	/// </summary>
	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}

	/// <summary>
	/// The value returned is the shallow copy from base.MemberwiseClone, so the copy refers to the
	/// same arr as the original.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ListSelection : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty selection over ObjectArray.ZERO, used like ListItems.EMPTY as a starting value
	/// for add.
	/// </summary>
	public static readonly ListSelection EMPTY = new ListSelection();
	
	/// <summary>
	/// Holds each int boxed as a java.lang.Integer; get unboxes, so only ints added through add,
	/// put or insert should be in here.
	/// </summary>
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
	
	private ListSelection(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public ListSelection() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}
	
	public virtual bool eq(ListSelection obj)
	{
		return arr.Equals((object) obj.arr);
	}
	
	public override bool Equals(object obj)
	{
		return obj is ListSelection && this.eq((ListSelection) obj) ? 1 == 1 : 0 == 1;
	}

	public virtual int size()
	{
		return arr.size();
	}

	/// <summary>
	/// Boxes the int into a new Integer before storing it. Like every other modifier, it returns a
	/// new ListSelection and leaves this one unchanged.
	/// </summary>
	public virtual ListSelection add(int elem)
	{
		schema.runtime.err.SchemaException.ensure(1 != 0);
		return new ListSelection(arr.add(new java.lang.Integer(elem)));
	}

	public virtual ListSelection put(int i, int elem)
	{
		schema.runtime.err.SchemaException.ensure(1 != 0);
		return new ListSelection(arr.put(i, new java.lang.Integer(elem)));
	}

	public virtual ListSelection insert(int pos, int elem)
	{
		schema.runtime.err.SchemaException.ensure(1 != 0);
		return new ListSelection(arr.insert(pos, new java.lang.Integer(elem)));
	}

	public virtual ListSelection remove(int index)
	{
		return new ListSelection(arr.remove(index));
	}

	public virtual ListSelection move(int oldpos, int newpos)
	{
		return new ListSelection(arr.move(oldpos, newpos));
	}

	public virtual ListSelection concat(ListSelection obj)
	{
		ListSelection res = this;
		// Each element is unboxed by get and reboxed by add. An empty obj returns this same
		// instance unchanged.
		for (int i = 0;i < obj.size();++i)res = res.add(obj.get(i));
		return res;
	}

	/// <summary>
	/// The cast assumes every entry is an Integer, which holds as long as entries came in through
	/// add, put or insert.
	/// </summary>
	public virtual int get(int ix)
	{
		java.lang.Integer res = (java.lang.Integer) arr.get(ix);
		return res.intValue();
	}

	/// <summary>
	/// Boxes elem so that ObjectArray.find compares it against the stored Integer entries.
	/// </summary>
	public virtual int find(int elem)
	{
		return arr.find(new java.lang.Integer(elem));
	}

	public override string ToString()
	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("[");
		for (int ii = 0;ii < this.size();++ii)
		{
			// Appends the int value itself, so a selection holding 2 and 5 prints as "[2, 5]".
			sb.append(this.get(ii));
			if (ii < this.size() - 1)sb.append(", ");
		}
		sb.append("]");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MoreColorsAccept : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// TYPE_HASH seeds the hash; the hash field caches the result, with 0 meaning it has not been
	/// computed yet.
	/// </summary>
	private const int TYPE_HASH = -486078803;
	private int hash;
	
	private readonly RGBColor choosenColor;
	
	private readonly RGBColors userColors;
	
	/// <summary>
	/// A new instance always starts with hash 0, so every setter result computes its own hash on
	/// first use.
	/// </summary>
	private MoreColorsAccept(RGBColor choosenColor, RGBColors userColors)
	{
		hash = 0;
		this.choosenColor = choosenColor;
		this.userColors = userColors;
	}
	
	/// <summary>
	/// The only public way to build an instance. Both parts must be non-null or ensure fails, which
	/// lets GetHashCode dereference them without checks.
	/// </summary>
	public static MoreColorsAccept create(RGBColor choosenColor, RGBColors userColors)
	{
		schema.runtime.err.SchemaException.ensure(choosenColor != null ? 1 == 1 : 0 == 1);
		schema.runtime.err.SchemaException.ensure(userColors != null ? 1 == 1 : 0 == 1);
		return new MoreColorsAccept(choosenColor, userColors);
	}

	public virtual RGBColor getChoosenColor()
	{
		return choosenColor;
	}

	public virtual RGBColors getUserColors()
	{
		return userColors;
	}

	/// <summary>
	/// Returns a copy with the new colour and the same userColors, after the same null check as
	/// create.
	/// </summary>
	public virtual MoreColorsAccept setChoosenColor(RGBColor choosenColor)
	{
		schema.runtime.err.SchemaException.ensure(choosenColor != null ? 1 == 1 : 0 == 1);
		return new MoreColorsAccept(choosenColor, userColors);
	}

	public virtual MoreColorsAccept setUserColors(RGBColors userColors)
	{
		schema.runtime.err.SchemaException.ensure(userColors != null ? 1 == 1 : 0 == 1);
		return new MoreColorsAccept(choosenColor, userColors);
	}

	public override bool Equals(object obj)
	{
		return obj is MoreColorsAccept && this.eq((MoreColorsAccept) obj) ? 1 == 1 : 0 == 1;
	}

	/// <summary>
	/// Returns false for null and true for the same reference; otherwise it compares both fields
	/// with their own eq, stopping at the first mismatch.
	/// </summary>
	public virtual bool eq(MoreColorsAccept obj)
	{
		if (obj == null)return 1 == 0;
		if ((object) this == (object) obj)return 1 == 1;
		return MoreColorsAccept.eqChoosenColor(this, obj) && MoreColorsAccept.eqUserColors(this, obj) ? 1 == 1 : 0 == 1;
	}

	private static bool eqChoosenColor(MoreColorsAccept o1, MoreColorsAccept o2)
	{
		RGBColor v1 = o1.getChoosenColor();
		RGBColor v2 = o2.getChoosenColor();
		// Null-aware comparison: two nulls match, one null does not, and otherwise RGBColor.eq
		// decides.
		return v1 == null ? v2 == null ? 1 == 1 : 0 == 1 : v2 != null && v1.eq(v2) ? 1 == 1 : 0 == 1;
	}

	private static bool eqUserColors(MoreColorsAccept o1, MoreColorsAccept o2)
	{
		RGBColors v1 = o1.getUserColors();
		RGBColors v2 = o2.getUserColors();
		return v1 == null ? v2 == null ? 1 == 1 : 0 == 1 : v2 != null && v1.eq(v2) ? 1 == 1 : 0 == 1;
	}

	public override string ToString()
	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("choosenColor=");
		sb.append((object) this.getChoosenColor());
		sb.append(", ");
		sb.append("userColors=");
		sb.append((object) this.getUserColors());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		// The computed hash is cached on first call; the fields are readonly, so it cannot go
		// stale.
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// Each field's hash is offset by its own constant before the XOR, and the result is
			// XORed into TYPE_HASH. Both fields are known non-null from create and the setters.
			h ^= ((choosenColor.GetHashCode() + 1377544636) ^ (userColors.GetHashCode() + -965184917));
			// If the mix comes out as 0, TYPE_HASH is stored instead, so the "not computed" marker
			// is never a real result and later calls do not recompute.
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MoreColorsResult : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 2955714;
	private int hash;
	
	/// <summary>
	/// The single shared cancel instance; createCancel always returns it, so all cancel results are
	/// the same reference.
	/// </summary>
	private static readonly MoreColorsResult CONST_CANCEL = new MoreColorsResult(0);
	
	/// <summary>
	/// Tag: 0 is cancel and 1 is choosed.
	/// </summary>
	private readonly int variant;
	
	/// <summary>
	/// Null for cancel; for choosed it is the MoreColorsAccept payload.
	/// </summary>
	private readonly object value;
	
	private MoreColorsResult(int variant)
	{
		this.variant = variant;
		value = null;
	}
	
	/// <summary>
	/// A payload-carrying case must have a non-null value, so createChoosed(null) fails here.
	/// </summary>
	private MoreColorsResult(int variant, object value)
	{
		schema.runtime.err.SchemaException.ensure(value != null ? 1 == 1 : 0 == 1);
		this.variant = variant;
		this.value = value;
	}
	
	public static MoreColorsResult createCancel()
	{
		return MoreColorsResult.CONST_CANCEL;
	}

	public static MoreColorsResult createChoosed(MoreColorsAccept value)
	{
		return new MoreColorsResult(1, value);
	}

	/// <summary>
	/// Builds the MoreColorsAccept through create, so both colour arguments are null-checked, and
	/// then wraps it as a choosed result.
	/// </summary>
	public static MoreColorsResult mkChoosed(RGBColor choosenColor, RGBColors userColors)
	{
		return MoreColorsResult.createChoosed(MoreColorsAccept.create(choosenColor, userColors));
	}

	public virtual bool isCancel()
	{
		return this.variant == 0 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isChoosed()
	{
		return this.variant == 1 ? 1 == 1 : 0 == 1;
	}

	/// <summary>
	/// ensure fails for a cancel result, so the cast below only ever sees a choosed payload.
	/// </summary>
	public virtual MoreColorsAccept asChoosed()
	{
		schema.runtime.err.SchemaException.ensure(this.isChoosed());
		return (MoreColorsAccept) this.value;
	}

	/// <summary>
	/// Tests the cases in tag order and throws Err.errM(this) for a tag that is neither cancel nor
	/// choosed.
	/// </summary>
	public virtual void match()
	{
		if (this.isCancel())
		{
		}
		else if (this.isChoosed())
		{
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}

	/// <summary>
	/// Same case test as match, but for choosed it also goes through asChoosed, so the payload
	/// check runs.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (this.isCancel())
		{
		}
		else if (this.isChoosed())
		{
			this.asChoosed();
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}

	/// <summary>
	/// Gives "cancel", or "choosed(" plus the payload's own string form (for example
	/// "choosed({choosenColor=..., userColors=...})") plus ")".
	/// </summary>
	public override string ToString()
	{
		if (this.isCancel())return "cancel";
		else if (this.isChoosed())return new java.lang.StringBuffer().append("choosed(").append((object) this.asChoosed()).append(")").ToString();
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}
	}

	public virtual bool eq(MoreColorsResult obj)
	{
		if (obj == null)return 1 == 0;
		if ((object) this == (object) obj)return 1 == 1;
		// Equal when the tags match and the payloads are both null or equal under Equals; two
		// cancels match on their null payloads.
		return this.variant == obj.variant && (this.value == null ? obj.value == null ? 1 == 1 : 0 == 1 : obj.value != null && this.value.Equals(obj.value) ? 1 == 1 : 0 == 1) ? 1 == 1 : 0 == 1;
	}

	public override bool Equals(object obj)
	{
		return obj is MoreColorsResult && this.eq((MoreColorsResult) obj) ? 1 == 1 : 0 == 1;
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Example: cancel (tag 0) gives 0 * (0 - 79) + 1601 = 1601, then XOR with TYPE_HASH
			// because there is no payload. Choosed (tag 1) gives 1 * (1 - 79) + 1601 = 1523, then
			// XOR with the payload's hash.
			int h = (this.variant * (this.variant - 79)) + 1601;
			if (this.value != null)h ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value); else h ^= TYPE_HASH;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MouseEvent : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -1317650155;
	private int hash;
	
	private readonly bool alt;
	
	private readonly bool ctrl;
	
	private readonly bool shift;
	
	/// <summary>
	/// gesture and loc are required non-null by create, setGesture and setLoc, and GetHashCode
	/// relies on that.
	/// </summary>
	private readonly MouseGesture gesture;
	
	private readonly Point loc;
	
	private MouseEvent(bool alt, bool ctrl, bool shift, MouseGesture gesture, Point loc)
	{
		hash = 0;
		this.alt = alt;
		this.ctrl = ctrl;
		this.shift = shift;
		this.gesture = gesture;
		this.loc = loc;
	}
	
	/// <summary>
	/// Only gesture and loc are null-checked, because the three modifier flags are value types.
	/// </summary>
	public static MouseEvent create(bool alt, bool ctrl, bool shift, MouseGesture gesture, Point loc)
	{
		schema.runtime.err.SchemaException.ensure(1 != 0);
		schema.runtime.err.SchemaException.ensure(1 != 0);
		schema.runtime.err.SchemaException.ensure(1 != 0);
		schema.runtime.err.SchemaException.ensure(gesture != null ? 1 == 1 : 0 == 1);
		schema.runtime.err.SchemaException.ensure(loc != null ? 1 == 1 : 0 == 1);
		return new MouseEvent(alt, ctrl, shift, gesture, loc);
	}

	public virtual bool getAlt()
	{
		return alt;
	}

	public virtual bool getCtrl()
	{
		return ctrl;
	}

	public virtual bool getShift()
	{
		return shift;
	}

	public virtual MouseGesture getGesture()
	{
		return gesture;
	}

	public virtual Point getLoc()
	{
		return loc;
	}

	/// <summary>
	/// Each setter copies every other field into a fresh instance, whose hash starts uncomputed.
	/// </summary>
	public virtual MouseEvent setAlt(bool alt)
	{
		schema.runtime.err.SchemaException.ensure(1 != 0);
		return new MouseEvent(alt, ctrl, shift, gesture, loc);
	}

	public virtual MouseEvent setCtrl(bool ctrl)
	{
		schema.runtime.err.SchemaException.ensure(1 != 0);
		return new MouseEvent(alt, ctrl, shift, gesture, loc);
	}

	public virtual MouseEvent setShift(bool shift)
	{
		schema.runtime.err.SchemaException.ensure(1 != 0);
		return new MouseEvent(alt, ctrl, shift, gesture, loc);
	}

	public virtual MouseEvent setGesture(MouseGesture gesture)
	{
		schema.runtime.err.SchemaException.ensure(gesture != null ? 1 == 1 : 0 == 1);
		return new MouseEvent(alt, ctrl, shift, gesture, loc);
	}

	public virtual MouseEvent setLoc(Point loc)
	{
		schema.runtime.err.SchemaException.ensure(loc != null ? 1 == 1 : 0 == 1);
		return new MouseEvent(alt, ctrl, shift, gesture, loc);
	}

	public override bool Equals(object obj)
	{
		return obj is MouseEvent && this.eq((MouseEvent) obj) ? 1 == 1 : 0 == 1;
	}

	public virtual bool eq(MouseEvent obj)
	{
		if (obj == null)return 1 == 0;
		if ((object) this == (object) obj)return 1 == 1;
		// Compares alt, ctrl and shift first, then gesture and loc through their eq, stopping at
		// the first mismatch.
		return MouseEvent.eqAlt(this, obj) && MouseEvent.eqCtrl(this, obj) && MouseEvent.eqShift(this, obj) && MouseEvent.eqGesture(this, obj) && MouseEvent.eqLoc(this, obj) ? 1 == 1 : 0 == 1;
	}

	private static bool eqAlt(MouseEvent o1, MouseEvent o2)
	{
		bool v1 = o1.getAlt();
		bool v2 = o2.getAlt();
		return v1 == v2 ? 1 == 1 : 0 == 1;
	}

	private static bool eqCtrl(MouseEvent o1, MouseEvent o2)
	{
		bool v1 = o1.getCtrl();
		bool v2 = o2.getCtrl();
		return v1 == v2 ? 1 == 1 : 0 == 1;
	}

	private static bool eqShift(MouseEvent o1, MouseEvent o2)
	{
		bool v1 = o1.getShift();
		bool v2 = o2.getShift();
		return v1 == v2 ? 1 == 1 : 0 == 1;
	}

	private static bool eqGesture(MouseEvent o1, MouseEvent o2)
	{
		MouseGesture v1 = o1.getGesture();
		MouseGesture v2 = o2.getGesture();
		return v1 == null ? v2 == null ? 1 == 1 : 0 == 1 : v2 != null && v1.eq(v2) ? 1 == 1 : 0 == 1;
	}

	private static bool eqLoc(MouseEvent o1, MouseEvent o2)
	{
		Point v1 = o1.getLoc();
		Point v2 = o2.getLoc();
		return v1 == null ? v2 == null ? 1 == 1 : 0 == 1 : v2 != null && v1.eq(v2) ? 1 == 1 : 0 == 1;
	}

	public override string ToString()
	{
		// Example output: "{alt=true, ctrl=false, shift=false, gesture=leftClick, loc=...}", where
		// loc uses Point's own string form.
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("alt=");
		sb.append(this.getAlt());
		sb.append(", ");
		sb.append("ctrl=");
		sb.append(this.getCtrl());
		sb.append(", ");
		sb.append("shift=");
		sb.append(this.getShift());
		sb.append(", ");
		sb.append("gesture=");
		sb.append((object) this.getGesture());
		sb.append(", ");
		sb.append("loc=");
		sb.append((object) this.getLoc());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// For each flag, the two constants are bitwise complements (for example -1227371098 is
			// ~1227371097), so toggling one flag inverts every bit of its term. The gesture and
			// loc hashes are offset by their own constants before everything is XORed into
			// TYPE_HASH.
			h ^= ((!this.alt ? -1227371098 : 1227371097) ^ ((!this.ctrl ? 606134340 : -606134341) ^ ((!this.shift ? 1595885261 : -1595885262) ^ ((this.gesture.GetHashCode() + 1816215033) ^ (this.loc.GetHashCode() + 1227381744)))));
			// A zero result is replaced by TYPE_HASH so that 0 keeps meaning "not computed".
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MouseGesture : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 2054977796;
	private int hash;
	
	/// <summary>
	/// One shared instance per payload-free gesture. Tag 4 has no constant because multiclick
	/// carries a count and is built fresh on each call.
	/// </summary>
	private static readonly MouseGesture CONST_MOVE = new MouseGesture(0);
	
	private static readonly MouseGesture CONST_LEFTCLICK = new MouseGesture(1);
	
	private static readonly MouseGesture CONST_RIGHTCLICK = new MouseGesture(2);
	
	private static readonly MouseGesture CONST_DOUBLECLICK = new MouseGesture(3);
	
	private static readonly MouseGesture CONST_DRAGSTART = new MouseGesture(5);
	
	private static readonly MouseGesture CONST_DRAGMOVE = new MouseGesture(6);
	
	private static readonly MouseGesture CONST_DRAGEND = new MouseGesture(7);
	
	private static readonly MouseGesture CONST_LEAVE = new MouseGesture(8);
	
	private static readonly MouseGesture CONST_MIDDLECLICK = new MouseGesture(9);
	
	private static readonly MouseGesture CONST_ENTER = new MouseGesture(10);
	
	/// <summary>
	/// Tags run 0 to 10 in the order of the is methods below; only tag 4 (multiclick) has a
	/// payload.
	/// </summary>
	private readonly int variant;
	
	/// <summary>
	/// Null except for multiclick, where it holds the count boxed as an Integer.
	/// </summary>
	private readonly object value;
	
	private MouseGesture(int variant)
	{
		this.variant = variant;
		value = null;
	}
	
	private MouseGesture(int variant, object value)
	{
		schema.runtime.err.SchemaException.ensure(value != null ? 1 == 1 : 0 == 1);
		this.variant = variant;
		this.value = value;
	}
	
	public static MouseGesture createMove()
	{
		return MouseGesture.CONST_MOVE;
	}

	public static MouseGesture createLeftClick()
	{
		return MouseGesture.CONST_LEFTCLICK;
	}

	public static MouseGesture createRightClick()
	{
		return MouseGesture.CONST_RIGHTCLICK;
	}

	public static MouseGesture createDoubleClick()
	{
		return MouseGesture.CONST_DOUBLECLICK;
	}

	/// <summary>
	/// Returns a new instance each call. Two multiclicks with the same count are equal under eq but
	/// are not the same reference.
	/// </summary>
	public static MouseGesture createMulticlick(int value)
	{
		return new MouseGesture(4, new java.lang.Integer(value));
	}

	public static MouseGesture createDragStart()
	{
		return MouseGesture.CONST_DRAGSTART;
	}

	public static MouseGesture createDragMove()
	{
		return MouseGesture.CONST_DRAGMOVE;
	}

	public static MouseGesture createDragEnd()
	{
		return MouseGesture.CONST_DRAGEND;
	}

	public static MouseGesture createLeave()
	{
		return MouseGesture.CONST_LEAVE;
	}

	public static MouseGesture createMiddleClick()
	{
		return MouseGesture.CONST_MIDDLECLICK;
	}

	public static MouseGesture createEnter()
	{
		return MouseGesture.CONST_ENTER;
	}

	public virtual bool isMove()
	{
		return this.variant == 0 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isLeftClick()
	{
		return this.variant == 1 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isRightClick()
	{
		return this.variant == 2 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isDoubleClick()
	{
		return this.variant == 3 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isMulticlick()
	{
		return this.variant == 4 ? 1 == 1 : 0 == 1;
	}

	/// <summary>
	/// ensure fails for any other gesture, so the unboxing cast only ever sees the multiclick
	/// count.
	/// </summary>
	public virtual int asMulticlick()
	{
		schema.runtime.err.SchemaException.ensure(this.isMulticlick());
		return ((java.lang.Integer) this.value).intValue();
	}

	public virtual bool isDragStart()
	{
		return this.variant == 5 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isDragMove()
	{
		return this.variant == 6 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isDragEnd()
	{
		return this.variant == 7 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isLeave()
	{
		return this.variant == 8 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isMiddleClick()
	{
		return this.variant == 9 ? 1 == 1 : 0 == 1;
	}

	public virtual bool isEnter()
	{
		return this.variant == 10 ? 1 == 1 : 0 == 1;
	}

	/// <summary>
	/// Tests each tag in order and throws Err.errM(this) if none matches.
	/// </summary>
	public virtual void match()
	{
		if (this.isMove())
		{
		}
		else if (this.isLeftClick())
		{
		}
		else if (this.isRightClick())
		{
		}
		else if (this.isDoubleClick())
		{
		}
		else if (this.isMulticlick())
		{
		}
		else if (this.isDragStart())
		{
		}
		else if (this.isDragMove())
		{
		}
		else if (this.isDragEnd())
		{
		}
		else if (this.isLeave())
		{
		}
		else if (this.isMiddleClick())
		{
		}
		else if (this.isEnter())
		{
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}

	/// <summary>
	/// Same as match, except that multiclick also goes through asMulticlick, so its check runs.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (this.isMove())
		{
		}
		else if (this.isLeftClick())
		{
		}
		else if (this.isRightClick())
		{
		}
		else if (this.isDoubleClick())
		{
		}
		else if (this.isMulticlick())
		{
			this.asMulticlick();
		}
		else if (this.isDragStart())
		{
		}
		else if (this.isDragMove())
		{
		}
		else if (this.isDragEnd())
		{
		}
		else if (this.isLeave())
		{
		}
		else if (this.isMiddleClick())
		{
		}
		else if (this.isEnter())
		{
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}

	/// <summary>
	/// Gives the gesture's name, or for multiclick the count in parentheses, for example
	/// "multiclick(2)".
	/// </summary>
	public override string ToString()
	{
		if (this.isMove())return "move";
		else if (this.isLeftClick())return "leftClick";
		else if (this.isRightClick())return "rightClick";
		else if (this.isDoubleClick())return "doubleClick";
		else if (this.isMulticlick())return new java.lang.StringBuffer().append("multiclick(").append(this.asMulticlick()).append(")").ToString();
		else if (this.isDragStart())return "dragStart";
		else if (this.isDragMove())return "dragMove";
		else if (this.isDragEnd())return "dragEnd";
		else if (this.isLeave())return "leave";
		else if (this.isMiddleClick())return "middleClick";
		else if (this.isEnter())return "enter";
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}
	}

	public virtual bool eq(MouseGesture obj)
	{
		if (obj == null)return 1 == 0;
		if ((object) this == (object) obj)return 1 == 1;
		// Equal when the tags match and the payloads match; payload-free gestures have null
		// payloads, so the tag alone decides for them.
		return this.variant == obj.variant && (this.value == null ? obj.value == null ? 1 == 1 : 0 == 1 : obj.value != null && this.value.Equals(obj.value) ? 1 == 1 : 0 == 1) ? 1 == 1 : 0 == 1;
	}

	public override bool Equals(object obj)
	{
		return obj is MouseGesture && this.eq((MouseGesture) obj) ? 1 == 1 : 0 == 1;
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Example: move (tag 0) gives 1601, enter (tag 10) gives 10 * (10 - 79) + 1601 = 911,
			// and both are then XORed with TYPE_HASH. Multiclick (tag 4) gives 4 * (4 - 79) + 1601
			// = 1301, which is then XORed with the boxed count's hash.
			int h = (this.variant * (this.variant - 79)) + 1601;
			if (this.value != null)h ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value); else h ^= TYPE_HASH;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MultiSelection : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -344696717;
	private int hash;
	
	/// <summary>
	/// The single wrapped value; create and setNodes keep it non-null.
	/// </summary>
	private readonly TreeNodesPtr nodes;
	
	private MultiSelection(TreeNodesPtr nodes)
	{
		hash = 0;
		this.nodes = nodes;
	}
	
	/// <summary>
	/// Rejects null through ensure, so GetHashCode and eq can use nodes directly.
	/// </summary>
	public static MultiSelection create(TreeNodesPtr nodes)
	{
		schema.runtime.err.SchemaException.ensure(nodes != null ? 1 == 1 : 0 == 1);
		return new MultiSelection(nodes);
	}

	public virtual TreeNodesPtr getNodes()
	{
		return nodes;
	}

	public virtual MultiSelection setNodes(TreeNodesPtr nodes)
	{
		schema.runtime.err.SchemaException.ensure(nodes != null ? 1 == 1 : 0 == 1);
		return new MultiSelection(nodes);
	}

	public override bool Equals(object obj)
	{
		return obj is MultiSelection && this.eq((MultiSelection) obj) ? 1 == 1 : 0 == 1;
	}

	public virtual bool eq(MultiSelection obj)
	{
		if (obj == null)return 1 == 0;
		if ((object) this == (object) obj)return 1 == 1;
		// Equality reduces to comparing nodes through TreeNodesPtr.eq.
		return MultiSelection.eqNodes(this, obj);
	}

	private static bool eqNodes(MultiSelection o1, MultiSelection o2)
	{
		TreeNodesPtr v1 = o1.getNodes();
		TreeNodesPtr v2 = o2.getNodes();
		return v1 == null ? v2 == null ? 1 == 1 : 0 == 1 : v2 != null && v1.eq(v2) ? 1 == 1 : 0 == 1;
	}

	public override string ToString()
	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("nodes=");
		sb.append((object) this.getNodes());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// The nodes hash is offset by a constant and XORed into TYPE_HASH; if the result is 0,
			// the next line stores TYPE_HASH instead so the cache marker stays distinct.
			h ^= nodes.GetHashCode() + -1600299167;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}

}
