/*
 * Silences CS0108 (a member hides an inherited one, as each public MemberwiseClone below does with
 * object.MemberwiseClone) and CS0162 (unreachable code) for every type in the file.
 */
#pragma warning disable 108, 162

using schema.runtime;

namespace genrap.logic.intf.types{

/// <summary>
/// Pair of top and bottom spacing lengths for a header or footer. Both fields are readonly and
/// never null, and the only mutable state is the hash cache. Each setter builds a new instance, so
/// a shared instance can be handed around without being changed.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class HeaderFooterStyle : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Starting value for the hash mix, and also the value stored whenever the mix comes out as 0.
	/// </summary>
	private const int TYPE_HASH = 539073513;
	/// <summary>
	/// Hash cache. A value of 0 means it has not been computed yet, and GetHashCode fills it on the
	/// first call.
	/// </summary>
	private int hash;
	
	private readonly genrap.reportschema.@base.Length topSpace;
	private readonly genrap.reportschema.@base.Length bottomSpace;
	
	/// <summary>
	/// The constructor is private and checks nothing, so all outside creation goes through create
	/// and the setters, which reject null. The cache starts at 0 so that the first GetHashCode call
	/// computes it.
	/// </summary>
	private HeaderFooterStyle(genrap.reportschema.@base.Length topSpace, genrap.reportschema.@base.Length bottomSpace)
	{
		this.hash = 0;
		this.topSpace = topSpace;
		this.bottomSpace = bottomSpace;
	}
	
	/// <summary>
	/// Both arguments are checked with SchemaException.ensure before the constructor runs. This
	/// non-null guarantee is what lets GetHashCode call GetHashCode on both fields without null
	/// checks.
	/// </summary>
	public static HeaderFooterStyle create(genrap.reportschema.@base.Length topSpace, genrap.reportschema.@base.Length bottomSpace)
	{
		schema.runtime.err.SchemaException.ensure(topSpace != null);
		schema.runtime.err.SchemaException.ensure(bottomSpace != null);
		return new HeaderFooterStyle(topSpace, bottomSpace);
	}

	public virtual genrap.reportschema.@base.Length getTopSpace()
	{
		return topSpace;
	}
	
	public virtual genrap.reportschema.@base.Length getBottomSpace()
	{
		return bottomSpace;
	}
	
	/// <summary>
	/// Returns a new instance with the given top space and the current bottom space. The receiver
	/// is left unchanged, and the new instance starts with an empty hash cache.
	/// </summary>
	public virtual HeaderFooterStyle setTopSpace(genrap.reportschema.@base.Length topSpace)
	{
		schema.runtime.err.SchemaException.ensure(topSpace != null);
		return new HeaderFooterStyle(topSpace, bottomSpace);
	}
	
	/// <summary>
	/// The same as setTopSpace, but it replaces the bottom space and keeps the top space.
	/// </summary>
	public virtual HeaderFooterStyle setBottomSpace(genrap.reportschema.@base.Length bottomSpace)
	{
		schema.runtime.err.SchemaException.ensure(bottomSpace != null);
		return new HeaderFooterStyle(topSpace, bottomSpace);
	}
	
	/// <summary>
	/// Uses an is test, so null and any other type give false. Instances of HeaderFooterStyle or a
	/// subclass go on to eq.
	/// </summary>
	public override bool Equals(System.Object obj)
	{
		return ((obj is genrap.logic.intf.types.HeaderFooterStyle) && eq((genrap.logic.intf.types.HeaderFooterStyle)obj));
	}
	
	/// <summary>
	/// Checks in this order: null gives false, the same reference gives true, and otherwise both
	/// fields are compared, top first, stopping at the first mismatch.
	/// </summary>
	public virtual bool eq(genrap.logic.intf.types.HeaderFooterStyle obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((System.Object)this == (System.Object)obj)
		{
			return true;
		}
		return (eqTopSpace(this, obj) && eqBottomSpace(this, obj));
	}
	
	/// <summary>
	/// The comparison accepts nulls. Two nulls count as equal and exactly one null as unequal. When
	/// both are present, Length.eq decides.
	/// </summary>
	private static bool eqTopSpace(genrap.logic.intf.types.HeaderFooterStyle o1, genrap.logic.intf.types.HeaderFooterStyle o2)
	{
		genrap.reportschema.@base.Length a = o1.getTopSpace();
		genrap.reportschema.@base.Length b = o2.getTopSpace();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Follows the same null rules as eqTopSpace, applied to the bottom space.
	/// </summary>
	private static bool eqBottomSpace(genrap.logic.intf.types.HeaderFooterStyle o1, genrap.logic.intf.types.HeaderFooterStyle o2)
	{
		genrap.reportschema.@base.Length a = o1.getBottomSpace();
		genrap.reportschema.@base.Length b = o2.getBottomSpace();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Builds "{topSpace=…, bottomSpace=…}" with StringBuffer.append(Object), so each part is the
	/// Length's own string form.
	/// </summary>
	public override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("topSpace=");
		buffer.append(getTopSpace());
		buffer.append(", ");
		buffer.append("bottomSpace=");
		buffer.append(getBottomSpace());
		buffer.append("}");
		return buffer.ToString();
	}
	
	/// <summary>
	/// Computes the hash once and caches it. It starts from TYPE_HASH and XORs in each field's hash
	/// plus a separate offset for each field. Because the offsets differ, the same Length in the
	/// top or the bottom slot adds a different term. The fields are known to be non-null here
	/// because of the checks in create and the setters.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int value = genrap.logic.intf.types.HeaderFooterStyle.TYPE_HASH;
			value ^= topSpace.GetHashCode() + 1818362369;
			value ^= bottomSpace.GetHashCode() + -1123806645;
			// A mix that yields 0 is stored as TYPE_HASH instead, so 0 keeps meaning "not
			// computed" and the work is not repeated on every call.
			this.hash = ((value != 0) ? value : genrap.logic.intf.types.HeaderFooterStyle.TYPE_HASH);
		}
		return hash;
	}
	
	/// <summary>
	/// This public virtual method hides object.MemberwiseClone. It runs ObjectImpl.clone(this)
	/// first, then returns the shallow copy from base.MemberwiseClone. The copy shares the Length
	/// references and carries over the cached hash.
	/// </summary>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
	}
}

/// <summary>
/// Tagged union with two cases. Variant 0 is notEdited and has no payload. Variant 1 is
/// returnToCaret and carries a CaretPos. The case is an int tag, and the payload is held as object
/// and cast back on access.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class HeadersEditState : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// XORed into the hash when there is no payload, and stored in place of a hash that comes out
	/// as 0.
	/// </summary>
	private const int TYPE_HASH = -1068849183;
	private int hash;
	
	/// <summary>
	/// A single shared instance for the notEdited case. createNotEdited returns it on every call,
	/// so comparing two notEdited values ends at eq's reference check.
	/// </summary>
	private static readonly genrap.logic.intf.types.HeadersEditState CONST_NOTEDITED = new genrap.logic.intf.types.HeadersEditState(0);
	
	/// <summary>
	/// Holds 0 or 1 when the instance comes from the factories. The is*, as*, match and ToString
	/// methods all branch on it.
	/// </summary>
	private readonly int variant;
	/// <summary>
	/// The payload. It is null only when the one-argument constructor is used, which the factories
	/// do only for variant 0.
	/// </summary>
	private readonly System.Object value;
	
	private HeadersEditState(int variant)
	{
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}
	
	/// <summary>
	/// Rejects a null payload through ensure, so createReturnToCaret(null) fails here rather than
	/// producing a returnToCaret value with no position.
	/// </summary>
	private HeadersEditState(int variant, System.Object value)
	{
		this.hash = 0;
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static genrap.logic.intf.types.HeadersEditState createNotEdited()
	{
		return genrap.logic.intf.types.HeadersEditState.CONST_NOTEDITED;
	}
	
	/// <summary>
	/// Creates a new instance on every call. Two results built from equal CaretPos values are
	/// different references but still compare equal through eq.
	/// </summary>
	public static genrap.logic.intf.types.HeadersEditState createReturnToCaret(genrap.geom.intf.types.CaretPos value)
	{
		return new genrap.logic.intf.types.HeadersEditState(1, value);
	}

	public virtual bool isNotEdited()
	{
		return (variant == 0);
	}
	
	public virtual bool isReturnToCaret()
	{
		return (variant == 1);
	}
	
	/// <summary>
	/// Fails through ensure unless the variant is 1. Calling it on notEdited therefore raises a
	/// SchemaException rather than returning a null cast to CaretPos.
	/// </summary>
	public virtual genrap.geom.intf.types.CaretPos asReturnToCaret()
	{
		schema.runtime.err.SchemaException.ensure(isReturnToCaret());
		return (genrap.geom.intf.types.CaretPos)value;
	}
	
	/// <summary>
	/// Tests notEdited and then returnToCaret. A variant that matches neither is reported by
	/// throwing what ocean.common.Err.errM builds from this instance.
	/// </summary>
	public virtual void match()
	{
		if (isNotEdited())
		{
			
		}
		else if (isReturnToCaret())
		{
			
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Uses the same order as match, but the returnToCaret branch also reads the payload through
	/// asReturnToCaret, so the variant guard runs there.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isNotEdited())
		{
			
		}
		else if (isReturnToCaret())
		{
			genrap.geom.intf.types.CaretPos returnToCaret = asReturnToCaret();
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Produces "notEdited" or "returnToCaret(&lt;payload&gt;)", where the payload text comes from
	/// StringBuffer.append(Object). Any other variant throws SchemaException.err().
	/// </summary>
	public override System.String ToString()
	{
		if (isNotEdited())
		{
			return "notEdited";
		}
		else if (isReturnToCaret())
		{
			return new java.lang.StringBuffer().append("returnToCaret(").append(value).append(")").ToString();
		}
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}
	}
	
	/// <summary>
	/// The same reference gives true. Otherwise the variants must match, and the payloads must both
	/// be null or be equal by the payload's own Equals. For example, two returnToCaret values at
	/// equal caret positions are equal.
	/// </summary>
	public virtual bool eq(genrap.logic.intf.types.HeadersEditState obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((System.Object)this == (System.Object)obj)
		{
			return true;
		}
		return ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals((System.Object)(System.Object)(obj.value))))) ? true : false;
	}
	
	public override bool Equals(System.Object obj)
	{
		return ((obj is genrap.logic.intf.types.HeadersEditState) && eq((genrap.logic.intf.types.HeadersEditState)obj));
	}
	
	/// <summary>
	/// The hash begins from the variant through v*(v-79)+1601. For notEdited this is 0*(0-79)+1601
	/// = 1601, which is then XORed with TYPE_HASH because there is no payload. For returnToCaret it
	/// is 1*(1-79)+1601 = 1523, which is then XORed with the payload's hash.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int value = this.variant * (this.variant - 79) + 1601;
			if (this.value != null)
			{
				System.Object current = this.value;
				// A string payload is hashed with StringImpl.hashCode, and any other payload with
				// ObjectImpl.hashCode.
				value ^= ((current is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)current) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current));
			}
			else
			{
				value ^= genrap.logic.intf.types.HeadersEditState.TYPE_HASH;
			}
			// A result of 0 is replaced by TYPE_HASH so the cache check above still recognises the
			// cached value.
			this.hash = ((value != 0) ? value : genrap.logic.intf.types.HeadersEditState.TYPE_HASH);
		}
		return hash;
	}
	
	/// <summary>
	/// The shallow copy keeps the same variant, the same payload reference and the same cached hash
	/// as the source.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
	}
}

/// <summary>
/// Pair of optional parts: an array of tab positions to add, and an HTabPosToRemove value. Unlike
/// HeaderFooterStyle, neither part is checked, so either or both may be null, and every member
/// below handles null.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class HTabPosModify : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Seed of the hash mix, and the value stored when the mix comes out as 0.
	/// </summary>
	private const int TYPE_HASH = 923486337;
	/// <summary>
	/// Hash cache, where 0 means not yet computed.
	/// </summary>
	private int hash;
	
	private readonly genrap.reportschema.document.RSHTabPosArray posToAdd;
	private readonly genrap.logic.intf.types.HTabPosToRemove posToRemove;
	
	private HTabPosModify(genrap.reportschema.document.RSHTabPosArray posToAdd, genrap.logic.intf.types.HTabPosToRemove posToRemove)
	{
		this.hash = 0;
		this.posToAdd = posToAdd;
		this.posToRemove = posToRemove;
	}
	
	/// <summary>
	/// Accepts null for either argument, as the OrNull parameter names show, and performs no
	/// checks.
	/// </summary>
	public static genrap.logic.intf.types.HTabPosModify create(genrap.reportschema.document.RSHTabPosArray posToAddOrNull, genrap.logic.intf.types.HTabPosToRemove posToRemoveOrNull)
	{
		return new genrap.logic.intf.types.HTabPosModify(posToAddOrNull, posToRemoveOrNull);
	}

	/// <summary>
	/// Returns null when no positions to add were given, so callers must test the result before
	/// using it.
	/// </summary>
	public virtual genrap.reportschema.document.RSHTabPosArray tryGetPosToAdd()
	{
		return posToAdd;
	}
	
	/// <summary>
	/// Returns null when no removal was given. Otherwise it returns the all or elems union defined
	/// below.
	/// </summary>
	public virtual genrap.logic.intf.types.HTabPosToRemove tryGetPosToRemove()
	{
		return posToRemove;
	}
	
	/// <summary>
	/// Returns a new instance with posToRemove kept. Passing null clears posToAdd in the copy.
	/// </summary>
	public virtual genrap.logic.intf.types.HTabPosModify setPosToAdd(genrap.reportschema.document.RSHTabPosArray posToAddOrNull)
	{
		return new genrap.logic.intf.types.HTabPosModify(posToAddOrNull, posToRemove);
	}
	
	/// <summary>
	/// Returns a new instance with posToAdd kept. Passing null clears posToRemove in the copy.
	/// </summary>
	public virtual genrap.logic.intf.types.HTabPosModify setPosToRemove(genrap.logic.intf.types.HTabPosToRemove posToRemoveOrNull)
	{
		return new genrap.logic.intf.types.HTabPosModify(posToAdd, posToRemoveOrNull);
	}
	
	public override bool Equals(System.Object obj)
	{
		return ((obj is genrap.logic.intf.types.HTabPosModify) && eq((genrap.logic.intf.types.HTabPosModify)obj));
	}
	
	/// <summary>
	/// Handles null and the same reference first, then compares posToAdd and then posToRemove,
	/// stopping at the first mismatch.
	/// </summary>
	public virtual bool eq(genrap.logic.intf.types.HTabPosModify obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((System.Object)this == (System.Object)obj)
		{
			return true;
		}
		return (eqPosToAdd(this, obj) && eqPosToRemove(this, obj));
	}
	
	/// <summary>
	/// Two absent arrays count as equal and one absent array as unequal. When both arrays are
	/// present, RSHTabPosArray.eq decides.
	/// </summary>
	private static bool eqPosToAdd(genrap.logic.intf.types.HTabPosModify o1, genrap.logic.intf.types.HTabPosModify o2)
	{
		genrap.reportschema.document.RSHTabPosArray a = o1.tryGetPosToAdd();
		genrap.reportschema.document.RSHTabPosArray b = o2.tryGetPosToAdd();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Follows the same null rules, and delegates to HTabPosToRemove.eq, which compares the variant
	/// and the payload.
	/// </summary>
	private static bool eqPosToRemove(genrap.logic.intf.types.HTabPosModify o1, genrap.logic.intf.types.HTabPosModify o2)
	{
		genrap.logic.intf.types.HTabPosToRemove a = o1.tryGetPosToRemove();
		genrap.logic.intf.types.HTabPosToRemove b = o2.tryGetPosToRemove();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// An absent part is passed to StringBuffer.append as a null reference, which appends the text
	/// "null".
	/// </summary>
	public override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("posToAdd=");
		buffer.append(tryGetPosToAdd());
		buffer.append(", ");
		buffer.append("posToRemove=");
		buffer.append(tryGetPosToRemove());
		buffer.append("}");
		return buffer.ToString();
	}
	
	/// <summary>
	/// Each absent field contributes only its offset constant, so nothing null is dereferenced. As
	/// a consequence, a field whose hash is 0 adds the same term as an absent one. For example,
	/// posToAdd hashing to 0 and posToAdd being null both XOR in -771161214.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int value = genrap.logic.intf.types.HTabPosModify.TYPE_HASH;
			value ^= ((posToAdd != null) ? posToAdd.GetHashCode() + -771161214 : -771161214);
			value ^= ((posToRemove != null) ? posToRemove.GetHashCode() + 604337667 : 604337667);
			this.hash = ((value != 0) ? value : genrap.logic.intf.types.HTabPosModify.TYPE_HASH);
		}
		return hash;
	}
	
	/// <summary>
	/// Returns a shallow copy that shares both part references and keeps the cached hash.
	/// </summary>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
	}
}

/// <summary>
/// Tagged union with two cases. Variant 0 is all and has no payload, and it is one shared instance.
/// Variant 1 is elems and carries a LengthArray.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class HTabPosToRemove : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// XORed into the hash for the all case, and stored in place of a hash that comes out as 0.
	/// </summary>
	private const int TYPE_HASH = 1503061222;
	private int hash;
	
	/// <summary>
	/// The single all instance that createAll returns on every call.
	/// </summary>
	private static readonly genrap.logic.intf.types.HTabPosToRemove CONST_ALL = new genrap.logic.intf.types.HTabPosToRemove(0);
	
	private readonly int variant;
	private readonly System.Object value;
	
	private HTabPosToRemove(int variant)
	{
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}
	
	/// <summary>
	/// Rejects a null payload through ensure, so createElems(null) fails here.
	/// </summary>
	private HTabPosToRemove(int variant, System.Object value)
	{
		this.hash = 0;
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static genrap.logic.intf.types.HTabPosToRemove createAll()
	{
		return genrap.logic.intf.types.HTabPosToRemove.CONST_ALL;
	}
	
	/// <summary>
	/// Creates a new instance on each call. Equality is decided by eq, which compares the variant
	/// and the LengthArray's Equals.
	/// </summary>
	public static genrap.logic.intf.types.HTabPosToRemove createElems(genrap.reportschema.LengthArray value)
	{
		return new genrap.logic.intf.types.HTabPosToRemove(1, value);
	}

	public virtual bool isAll()
	{
		return (variant == 0);
	}
	
	public virtual bool isElems()
	{
		return (variant == 1);
	}
	
	/// <summary>
	/// The ensure call fails for the all case, so the cast below is reached only when the variant
	/// is elems.
	/// </summary>
	public virtual genrap.reportschema.LengthArray asElems()
	{
		schema.runtime.err.SchemaException.ensure(isElems());
		return (genrap.reportschema.LengthArray)value;
	}
	
	/// <summary>
	/// Tests all and then elems. Any other variant throws what Err.errM builds from this instance.
	/// </summary>
	public virtual void match()
	{
		if (isAll())
		{
			
		}
		else if (isElems())
		{
			
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Follows the same order, but the elems branch reads the array through asElems and so also
	/// passes its variant guard.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isAll())
		{
			
		}
		else if (isElems())
		{
			genrap.reportschema.LengthArray elems = asElems();
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Produces "all" or "elems(&lt;array text&gt;)". Any other variant throws
	/// SchemaException.err().
	/// </summary>
	public override System.String ToString()
	{
		if (isAll())
		{
			return "all";
		}
		else if (isElems())
		{
			return new java.lang.StringBuffer().append("elems(").append(value).append(")").ToString();
		}
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}
	}
	
	/// <summary>
	/// Applies the same rules as the other unions: the variants must match and the payloads must be
	/// both null or equal by Equals.
	/// </summary>
	public virtual bool eq(genrap.logic.intf.types.HTabPosToRemove obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((System.Object)this == (System.Object)obj)
		{
			return true;
		}
		return ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals((System.Object)(System.Object)(obj.value))))) ? true : false;
	}
	
	public override bool Equals(System.Object obj)
	{
		return ((obj is genrap.logic.intf.types.HTabPosToRemove) && eq((genrap.logic.intf.types.HTabPosToRemove)obj));
	}
	
	/// <summary>
	/// Uses the same formula as HeadersEditState. The all case gives 1601 XOR TYPE_HASH. The elems
	/// case gives 1523 XOR the array's hash, where 1523 is 1*(1-79)+1601.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int value = this.variant * (this.variant - 79) + 1601;
			if (this.value != null)
			{
				System.Object current = this.value;
				value ^= ((current is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)current) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current));
			}
			else
			{
				value ^= genrap.logic.intf.types.HTabPosToRemove.TYPE_HASH;
			}
			this.hash = ((value != 0) ? value : genrap.logic.intf.types.HTabPosToRemove.TYPE_HASH);
		}
		return hash;
	}
	
	/// <summary>
	/// Returns a shallow copy that shares the LengthArray payload and keeps the cached hash.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
	}
}

/// <summary>
/// Pair of optional parts: a default tab size and an HTabPosModify. Nesting goes from this type to
/// HTabPosModify and then to HTabPosToRemove. Equality and hashing call down through each level's
/// eq and GetHashCode in turn.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class HTabSettingsModify : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -402704822;
	private int hash;
	
	/// <summary>
	/// May be null. create and setDefHTabSize accept null without any check.
	/// </summary>
	private readonly genrap.reportschema.@base.Length defHTabSize;
	/// <summary>
	/// May be null. When present it carries its own optional add and remove parts.
	/// </summary>
	private readonly genrap.logic.intf.types.HTabPosModify hTabPos;
	
	private HTabSettingsModify(genrap.reportschema.@base.Length defHTabSize, genrap.logic.intf.types.HTabPosModify hTabPos)
	{
		this.hash = 0;
		this.defHTabSize = defHTabSize;
		this.hTabPos = hTabPos;
	}
	
	/// <summary>
	/// Stores both arguments as given. Null is allowed for either, and nothing is checked.
	/// </summary>
	public static genrap.logic.intf.types.HTabSettingsModify create(genrap.reportschema.@base.Length defHTabSizeOrNull, genrap.logic.intf.types.HTabPosModify hTabPosOrNull)
	{
		return new genrap.logic.intf.types.HTabSettingsModify(defHTabSizeOrNull, hTabPosOrNull);
	}

	public virtual genrap.reportschema.@base.Length tryGetDefHTabSize()
	{
		return defHTabSize;
	}
	
	public virtual genrap.logic.intf.types.HTabPosModify tryGetHTabPos()
	{
		return hTabPos;
	}
	
	/// <summary>
	/// Returns a new instance with hTabPos kept. Passing null clears the default size in the copy.
	/// </summary>
	public virtual genrap.logic.intf.types.HTabSettingsModify setDefHTabSize(genrap.reportschema.@base.Length defHTabSizeOrNull)
	{
		return new genrap.logic.intf.types.HTabSettingsModify(defHTabSizeOrNull, hTabPos);
	}
	
	/// <summary>
	/// Returns a new instance with defHTabSize kept. Passing null clears hTabPos in the copy.
	/// </summary>
	public virtual genrap.logic.intf.types.HTabSettingsModify setHTabPos(genrap.logic.intf.types.HTabPosModify hTabPosOrNull)
	{
		return new genrap.logic.intf.types.HTabSettingsModify(defHTabSize, hTabPosOrNull);
	}
	
	public override bool Equals(System.Object obj)
	{
		return ((obj is genrap.logic.intf.types.HTabSettingsModify) && eq((genrap.logic.intf.types.HTabSettingsModify)obj));
	}
	
	/// <summary>
	/// Handles null and the same reference first, then compares defHTabSize and then hTabPos.
	/// </summary>
	public virtual bool eq(genrap.logic.intf.types.HTabSettingsModify obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((System.Object)this == (System.Object)obj)
		{
			return true;
		}
		return (eqDefHTabSize(this, obj) && eqHTabPos(this, obj));
	}
	
	/// <summary>
	/// Two absent sizes are equal and one absent size is unequal. When both are present, Length.eq
	/// decides.
	/// </summary>
	private static bool eqDefHTabSize(genrap.logic.intf.types.HTabSettingsModify o1, genrap.logic.intf.types.HTabSettingsModify o2)
	{
		genrap.reportschema.@base.Length a = o1.tryGetDefHTabSize();
		genrap.reportschema.@base.Length b = o2.tryGetDefHTabSize();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Follows the same null rules, then uses HTabPosModify.eq, which in turn compares the add
	/// array and the removal union.
	/// </summary>
	private static bool eqHTabPos(genrap.logic.intf.types.HTabSettingsModify o1, genrap.logic.intf.types.HTabSettingsModify o2)
	{
		genrap.logic.intf.types.HTabPosModify a = o1.tryGetHTabPos();
		genrap.logic.intf.types.HTabPosModify b = o2.tryGetHTabPos();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Absent parts appear as "null" because StringBuffer.append receives a null reference.
	/// </summary>
	public override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("defHTabSize=");
		buffer.append(tryGetDefHTabSize());
		buffer.append(", ");
		buffer.append("hTabPos=");
		buffer.append(tryGetHTabPos());
		buffer.append("}");
		return buffer.ToString();
	}
	
	/// <summary>
	/// An absent part XORs in only its offset. A present hTabPos computes its own hash and caches
	/// it inside that instance.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int value = genrap.logic.intf.types.HTabSettingsModify.TYPE_HASH;
			value ^= ((defHTabSize != null) ? defHTabSize.GetHashCode() + -1115607165 : -1115607165);
			value ^= ((hTabPos != null) ? hTabPos.GetHashCode() + -2095139401 : -2095139401);
			this.hash = ((value != 0) ? value : genrap.logic.intf.types.HTabSettingsModify.TYPE_HASH);
		}
		return hash;
	}
	
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
	}
}

/// <summary>
/// Tagged union for the outcome of producing an HTML page. Variant 0 is dataError and has no
/// payload, and it is one shared instance. Variant 1 is ok and carries an HTMLPage.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class HTMLPageResult : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// XORed into the hash for dataError, and stored in place of a hash that comes out as 0.
	/// </summary>
	private const int TYPE_HASH = 246755735;
	private int hash;
	
	/// <summary>
	/// The single dataError instance that createDataError returns on every call.
	/// </summary>
	private static readonly genrap.logic.intf.types.HTMLPageResult CONST_DATAERROR = new genrap.logic.intf.types.HTMLPageResult(0);
	
	private readonly int variant;
	private readonly System.Object value;
	
	private HTMLPageResult(int variant)
	{
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}
	
	/// <summary>
	/// Rejects a null payload through ensure, so an ok result always holds a page.
	/// </summary>
	private HTMLPageResult(int variant, System.Object value)
	{
		this.hash = 0;
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static genrap.logic.intf.types.HTMLPageResult createDataError()
	{
		return genrap.logic.intf.types.HTMLPageResult.CONST_DATAERROR;
	}
	
	/// <summary>
	/// Creates a new instance on every call. A null page fails in the constructor.
	/// </summary>
	public static genrap.logic.intf.types.HTMLPageResult createOk(genrap.renderschema.HTMLPage value)
	{
		return new genrap.logic.intf.types.HTMLPageResult(1, value);
	}

	public virtual bool isDataError()
	{
		return (variant == 0);
	}
	
	public virtual bool isOk()
	{
		return (variant == 1);
	}
	
	/// <summary>
	/// The ensure call fails for dataError, so callers test isOk before reading the page.
	/// </summary>
	public virtual genrap.renderschema.HTMLPage asOk()
	{
		schema.runtime.err.SchemaException.ensure(isOk());
		return (genrap.renderschema.HTMLPage)value;
	}
	
	/// <summary>
	/// Tests dataError and then ok. Any other variant throws what Err.errM builds from this
	/// instance.
	/// </summary>
	public virtual void match()
	{
		if (isDataError())
		{
			
		}
		else if (isOk())
		{
			
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Follows the same order, and the ok branch reads the page through asOk.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isDataError())
		{
			
		}
		else if (isOk())
		{
			genrap.renderschema.HTMLPage ok = asOk();
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Produces "dataError" or "ok(&lt;page text&gt;)". Any other variant throws
	/// SchemaException.err().
	/// </summary>
	public override System.String ToString()
	{
		if (isDataError())
		{
			return "dataError";
		}
		else if (isOk())
		{
			return new java.lang.StringBuffer().append("ok(").append(value).append(")").ToString();
		}
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}
	}
	
	/// <summary>
	/// The same reference gives true. Otherwise the variants must match and the payloads must be
	/// equal by HTMLPage's Equals, or both absent.
	/// </summary>
	public virtual bool eq(genrap.logic.intf.types.HTMLPageResult obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((System.Object)this == (System.Object)obj)
		{
			return true;
		}
		return ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals((System.Object)(System.Object)(obj.value))))) ? true : false;
	}
	
	public override bool Equals(System.Object obj)
	{
		return ((obj is genrap.logic.intf.types.HTMLPageResult) && eq((genrap.logic.intf.types.HTMLPageResult)obj));
	}
	
	/// <summary>
	/// The dataError case gives 1601 XOR TYPE_HASH. The ok case gives 1523 XOR the page's hash,
	/// which is taken through ObjectImpl.hashCode because the page is not a string.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int value = this.variant * (this.variant - 79) + 1601;
			if (this.value != null)
			{
				System.Object current = this.value;
				value ^= ((current is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)current) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current));
			}
			else
			{
				value ^= genrap.logic.intf.types.HTMLPageResult.TYPE_HASH;
			}
			this.hash = ((value != 0) ? value : genrap.logic.intf.types.HTMLPageResult.TYPE_HASH);
		}
		return hash;
	}
	
	/// <summary>
	/// Returns a shallow copy that shares the HTMLPage payload and keeps the cached hash.
	/// </summary>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
	}
}

/// <summary>
/// Pair of horizontal and vertical lengths, both required to be non-null. It follows the same
/// checked-factory and copy-on-set pattern as HeaderFooterStyle.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ImageScale : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Seed of the hash mix, and the value stored when the mix comes out as 0.
	/// </summary>
	private const int TYPE_HASH = 539094223;
	/// <summary>
	/// Hash cache, where 0 means not yet computed.
	/// </summary>
	private int hash;
	
	private readonly genrap.reportschema.@base.Length horizontalSize;
	private readonly genrap.reportschema.@base.Length verticalSize;
	
	private ImageScale(genrap.reportschema.@base.Length horizontalSize, genrap.reportschema.@base.Length verticalSize)
	{
		this.hash = 0;
		this.horizontalSize = horizontalSize;
		this.verticalSize = verticalSize;
	}
	
	/// <summary>
	/// Both lengths are checked with ensure. This guarantee is what lets GetHashCode use both
	/// fields without null tests.
	/// </summary>
	public static genrap.logic.intf.types.ImageScale create(genrap.reportschema.@base.Length horizontalSize, genrap.reportschema.@base.Length verticalSize)
	{
		schema.runtime.err.SchemaException.ensure(horizontalSize != null);
		schema.runtime.err.SchemaException.ensure(verticalSize != null);
		return new genrap.logic.intf.types.ImageScale(horizontalSize, verticalSize);
	}

	public virtual genrap.reportschema.@base.Length getHorizontalSize()
	{
		return horizontalSize;
	}
	
	public virtual genrap.reportschema.@base.Length getVerticalSize()
	{
		return verticalSize;
	}
	
	/// <summary>
	/// Returns a new instance with verticalSize kept. A null argument fails through ensure.
	/// </summary>
	public virtual genrap.logic.intf.types.ImageScale setHorizontalSize(genrap.reportschema.@base.Length horizontalSize)
	{
		schema.runtime.err.SchemaException.ensure(horizontalSize != null);
		return new genrap.logic.intf.types.ImageScale(horizontalSize, verticalSize);
	}
	
	/// <summary>
	/// Returns a new instance with horizontalSize kept. A null argument fails through ensure.
	/// </summary>
	public virtual genrap.logic.intf.types.ImageScale setVerticalSize(genrap.reportschema.@base.Length verticalSize)
	{
		schema.runtime.err.SchemaException.ensure(verticalSize != null);
		return new genrap.logic.intf.types.ImageScale(horizontalSize, verticalSize);
	}
	
	public override bool Equals(System.Object obj)
	{
		return ((obj is genrap.logic.intf.types.ImageScale) && eq((genrap.logic.intf.types.ImageScale)obj));
	}
	
	/// <summary>
	/// Checks null and the same reference, then compares the horizontal and then the vertical
	/// length with Length.eq.
	/// </summary>
	public virtual bool eq(genrap.logic.intf.types.ImageScale obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((System.Object)this == (System.Object)obj)
		{
			return true;
		}
		return (eqHorizontalSize(this, obj) && eqVerticalSize(this, obj));
	}
	
	/// <summary>
	/// Two nulls count as equal and one null as unequal. When both are present, Length.eq decides.
	/// </summary>
	private static bool eqHorizontalSize(genrap.logic.intf.types.ImageScale o1, genrap.logic.intf.types.ImageScale o2)
	{
		genrap.reportschema.@base.Length a = o1.getHorizontalSize();
		genrap.reportschema.@base.Length b = o2.getHorizontalSize();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	private static bool eqVerticalSize(genrap.logic.intf.types.ImageScale o1, genrap.logic.intf.types.ImageScale o2)
	{
		genrap.reportschema.@base.Length a = o1.getVerticalSize();
		genrap.reportschema.@base.Length b = o2.getVerticalSize();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Produces "{horizontalSize=…, verticalSize=…}" using each Length's string form.
	/// </summary>
	public override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("horizontalSize=");
		buffer.append(getHorizontalSize());
		buffer.append(", ");
		buffer.append("verticalSize=");
		buffer.append(getVerticalSize());
		buffer.append("}");
		return buffer.ToString();
	}
	
	/// <summary>
	/// XORs each field's hash plus its own offset into TYPE_HASH. This gives different terms for
	/// the same Length in the horizontal and vertical slots, and a result of 0 is stored as
	/// TYPE_HASH.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int value = genrap.logic.intf.types.ImageScale.TYPE_HASH;
			value ^= horizontalSize.GetHashCode() + 1128933269;
			value ^= verticalSize.GetHashCode() + 1530732007;
			this.hash = ((value != 0) ? value : genrap.logic.intf.types.ImageScale.TYPE_HASH);
		}
		return hash;
	}
	
	/// <summary>
	/// Returns a shallow copy that shares both Length references and keeps the cached hash.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
	}
}

/// <summary>
/// Integer width and height plus a required ImageScale. ImageSize embeds an ImageScale, so its
/// equality and hashing go through ImageScale.eq and ImageScale.GetHashCode.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ImageSize : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Seed of the hash mix, and the value stored when the mix comes out as 0.
	/// </summary>
	private const int TYPE_HASH = 1125775324;
	private int hash;
	
	/// <summary>
	/// Any int is accepted here, because create and setWidth place no range on it.
	/// </summary>
	private readonly int width;
	private readonly int height;
	/// <summary>
	/// Never null, because create and setScale check it through ensure.
	/// </summary>
	private readonly genrap.logic.intf.types.ImageScale scale;
	
	private ImageSize(int width, int height, genrap.logic.intf.types.ImageScale scale)
	{
		this.hash = 0;
		this.width = width;
		this.height = height;
		this.scale = scale;
	}
	
	/// <summary>
	/// Only scale is rejected when null. Width and height are stored exactly as given.
	/// </summary>
	public static genrap.logic.intf.types.ImageSize create(int width, int height, genrap.logic.intf.types.ImageScale scale)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(scale != null);
		return new genrap.logic.intf.types.ImageSize(width, height, scale);
	}

	public virtual int getWidth()
	{
		return width;
	}
	
	public virtual int getHeight()
	{
		return height;
	}
	
	public virtual genrap.logic.intf.types.ImageScale getScale()
	{
		return scale;
	}
	
	/// <summary>
	/// Returns a new instance with the height and scale kept.
	/// </summary>
	public virtual genrap.logic.intf.types.ImageSize setWidth(int width)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.logic.intf.types.ImageSize(width, height, scale);
	}
	
	/// <summary>
	/// Returns a new instance with the width and scale kept.
	/// </summary>
	public virtual genrap.logic.intf.types.ImageSize setHeight(int height)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.logic.intf.types.ImageSize(width, height, scale);
	}
	
	/// <summary>
	/// A null scale fails through ensure. Otherwise it returns a new instance with the width and
	/// height kept.
	/// </summary>
	public virtual genrap.logic.intf.types.ImageSize setScale(genrap.logic.intf.types.ImageScale scale)
	{
		schema.runtime.err.SchemaException.ensure(scale != null);
		return new genrap.logic.intf.types.ImageSize(width, height, scale);
	}
	
	public override bool Equals(System.Object obj)
	{
		return ((obj is genrap.logic.intf.types.ImageSize) && eq((genrap.logic.intf.types.ImageSize)obj));
	}
	
	public virtual bool eq(genrap.logic.intf.types.ImageSize obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((System.Object)this == (System.Object)obj)
		{
			return true;
		}
		// Compares the two ints first and ImageScale.eq last. The && operator stops at the first
		// mismatch, so scales are compared only when both dimensions already match.
		return (eqWidth(this, obj) && eqHeight(this, obj) && eqScale(this, obj));
	}
	
	private static bool eqWidth(genrap.logic.intf.types.ImageSize o1, genrap.logic.intf.types.ImageSize o2)
	{
		int a = o1.getWidth();
		int b = o2.getWidth();
		return (a == b) ? true : false;
	}
	
	private static bool eqHeight(genrap.logic.intf.types.ImageSize o1, genrap.logic.intf.types.ImageSize o2)
	{
		int a = o1.getHeight();
		int b = o2.getHeight();
		return (a == b) ? true : false;
	}
	
	/// <summary>
	/// Two nulls count as equal and one null as unequal. When both are present, ImageScale.eq
	/// compares the two lengths.
	/// </summary>
	private static bool eqScale(genrap.logic.intf.types.ImageSize o1, genrap.logic.intf.types.ImageSize o2)
	{
		genrap.logic.intf.types.ImageScale a = o1.getScale();
		genrap.logic.intf.types.ImageScale b = o2.getScale();
		if (a == null)
		{
			if (b != null)
			{
				return false;
			}
			return true;
		}
		else
		{
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Produces "{width=…, height=…, scale={horizontalSize=…, verticalSize=…}}", nesting
	/// ImageScale's own string form.
	/// </summary>
	public override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("width=");
		buffer.append(getWidth());
		buffer.append(", ");
		buffer.append("height=");
		buffer.append(getHeight());
		buffer.append(", ");
		buffer.append("scale=");
		buffer.append(getScale());
		buffer.append("}");
		return buffer.ToString();
	}
	
	/// <summary>
	/// Each int is added to a fixed offset before being XORed in. In the default unchecked context
	/// these additions wrap on overflow; for example, width 100 contributes 100 + -1592165770 =
	/// -1592165670.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int value = genrap.logic.intf.types.ImageSize.TYPE_HASH;
			value ^= width + -1592165770;
			value ^= height + 1749473911;
			// scale is never null here. Its hash is computed once and cached inside the
			// ImageScale.
			value ^= scale.GetHashCode() + -1596041734;
			this.hash = ((value != 0) ? value : genrap.logic.intf.types.ImageSize.TYPE_HASH);
		}
		return hash;
	}
	
	/// <summary>
	/// Returns a shallow copy that shares the ImageScale reference and keeps the width, the height
	/// and the cached hash.
	/// </summary>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
	}
}

}
