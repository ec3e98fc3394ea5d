/*
 * Represents an immutable command value carrying a non-null user id, a non-null RSSel selection
 * and two integers, ix and ixx. create and the set methods for the two reference fields reject
 * null. The integer setters accept any value, and every setter returns a new object instead of
 * changing the receiver. Equality compares all four fields in declaration order. The hash XORs
 * each field with its own offset and is cached after the first call.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RemoveCondSelCmd : ImmObject
{
	private const int TYPE_HASH = -1382140922;
	private int hash;

	private readonly String userId;


	private readonly genrap.reportschema.selAndPtrs.RSSel sel;


	/// <summary>
	/// Neither ix nor ixx is range-checked anywhere here; any int, including negatives, is stored
	/// as given.
	/// </summary>
	private readonly int ix;


	private readonly int ixx;


	private RemoveCondSelCmd(String userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx)
	{
	   hash = 0;
		this.userId = userId;

		this.sel = sel;

		this.ix = ix;

		this.ixx = ixx;
	}


	public static RemoveCondSelCmd create(String userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx)
	{
		// Only the two reference fields are checked; the integers pass through unchanged.
		SchemaException.ensure(userId != null);
		SchemaException.ensure(sel != null);
		return new RemoveCondSelCmd(userId, sel, ix, ixx);
	}


	public virtual String getUserId()
	{
		return userId;
	}

	public virtual genrap.reportschema.selAndPtrs.RSSel getSel()
	{
		return sel;
	}

	public virtual int getIx()
	{
		return ix;
	}

	public virtual int getIxx()
	{
		return ixx;
	}


	public virtual RemoveCondSelCmd setUserId(String userId)
	{
		SchemaException.ensure(userId != null);
		return new RemoveCondSelCmd(userId, sel, ix, ixx);
	}

	public virtual RemoveCondSelCmd setSel(genrap.reportschema.selAndPtrs.RSSel sel)
	{
		SchemaException.ensure(sel != null);
		return new RemoveCondSelCmd(userId, sel, ix, ixx);
	}

	/// <summary>
	/// No validation happens here; the other three fields are carried over into the new object.
	/// </summary>
	public virtual RemoveCondSelCmd setIx(int ix)
	{
		return new RemoveCondSelCmd(userId, sel, ix, ixx);
	}

	public virtual RemoveCondSelCmd setIxx(int ixx)
	{
		return new RemoveCondSelCmd(userId, sel, ix, ixx);
	}


	public override bool Equals(Object obj)
	{
		return obj is RemoveCondSelCmd && eq((RemoveCondSelCmd)obj);
	}

	public virtual bool eq(RemoveCondSelCmd obj)
	{
		if (obj == null)
			return false;

		if (this == obj)
			return true;

		// Compared in the order userId, sel, ix, ixx; the && chain stops at the first difference,
		// so RSSel.eq is skipped when the user ids differ.
		return eqUserId(this, obj) && eqSel(this, obj) && 
			eqIx(this, obj) && eqIxx(this, obj);
	}

	private static bool eqUserId(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
	{
		String _1 = o1.getUserId();
		String _2 = o2.getUserId();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !StringImpl.equals(_1, _2))
			return false;
		return true;
	}

	private static bool eqSel(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
	{
		genrap.reportschema.selAndPtrs.RSSel _1 = o1.getSel();
		genrap.reportschema.selAndPtrs.RSSel _2 = o2.getSel();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !_1.eq(_2))
			return false;
		return true;
	}

	private static bool eqIx(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
	{
		int _1 = o1.getIx();
		int _2 = o2.getIx();
		return _1 == _2;
	}

	private static bool eqIxx(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
	{
		int _1 = o1.getIxx();
		int _2 = o2.getIxx();
		return _1 == _2;
	}


	public override String ToString()
	{
		// The output has the form {userId=..., sel=..., ix=..., ixx=...}, with sel printed through
		// its own string conversion.
		java.lang.StringBuffer sb = new java.lang.StringBuffer();

		sb.append("{");
		sb.append("userId=");
		sb.append(getUserId());
		sb.append(", ");
		sb.append("sel=");
		sb.append(getSel());
		sb.append(", ");
		sb.append("ix=");
		sb.append(getIx());
		sb.append(", ");
		sb.append("ixx=");
		sb.append(getIxx());
		sb.append("}");
		return sb.ToString();
	}


	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int _1 = TYPE_HASH;
			// The user id is hashed through StringImpl.hashCode and the selection through its
			// GetHashCode; both are non-null by construction, and the two integers are offset and
			// XORed in directly.
			_1 ^= StringImpl.hashCode(userId) + 2134472598;

			_1 ^= sel.GetHashCode() + 1227388170;

			_1 ^= ix + -1345880449;

			_1 ^= ixx + 1227379161;

			// A zero result is stored as TYPE_HASH so the cache check above keeps working.
			hash = _1 != 0 ? _1 : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	public virtual Object MemberwiseClone()
	{
		// Performs the runtime clone check, then returns a shallow copy that shares the same
		// selection reference.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}


}
