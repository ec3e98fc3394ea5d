/*
 * Represents a tagged union holding exactly one of three commands: a ReportCmd (variant 0), an
 * undo string (1) or a redo string (2). Each factory fixes the tag, and the constructor rejects a
 * null payload. Each as method checks the tag before casting, so reading the wrong case fails
 * through SchemaException.ensure instead of a cast error. Equality requires the same tag and equal
 * payloads, and the hash starts from a seed derived from the tag.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RemoteCmd : ImmObject
{
	private const int TYPE_HASH = -1010498828;
	private int hash;

	/// <summary>
	/// The tag is set only by the factories to 0, 1 or 2 and decides how value may be cast.
	/// </summary>
	private readonly int variant;


	/// <summary>
	/// The runtime type of this payload follows variant: ReportCmd for 0, String for 1 and 2.
	/// </summary>
	private readonly Object value;


	private RemoteCmd(int variant, Object value)
	{
	   hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;

		this.value = value;
	}


	public static RemoteCmd createReportCmd(ReportCmd value)
	{
		return new RemoteCmd(0, value);
	}

	public static RemoteCmd createUndo(String value)
	{
		return new RemoteCmd(1, value);
	}

	public static RemoteCmd createRedo(String value)
	{
		return new RemoteCmd(2, value);
	}


	public virtual bool isReportCmd()
	{
		return variant == 0;
	}

	public virtual ReportCmd asReportCmd()
	{
		SchemaException.ensure(isReportCmd());
		return (ReportCmd)value;
	}

	public virtual bool isUndo()
	{
		return variant == 1;
	}

	public virtual String asUndo()
	{
		SchemaException.ensure(isUndo());
		return (String)value;
	}

	public virtual bool isRedo()
	{
		return variant == 2;
	}

	public virtual String asRedo()
	{
		SchemaException.ensure(isRedo());
		return (String)value;
	}


	/// <summary>
	/// Checks the cases in order and throws Err.errM for a tag outside 0 to 2; matchUnpack below
	/// does the same but also calls the matching accessor.
	/// </summary>
	public virtual void match()
	{
		if (isReportCmd()) {}
		else if (isUndo()) {}
		else if (isRedo()) {}

		else
			throw Err.errM(this);
	}

	public virtual void matchUnpack()
	{
		if (isReportCmd())
			asReportCmd();
		else if (isUndo())
			asUndo();
		else if (isRedo())
			asRedo();

		else
			throw Err.errM(this);
	}


	public override String ToString()
	{
		// Prints the case name with its payload, for example an undo with payload x prints as
		// "undo(x)".
		if (isReportCmd())
			return new java.lang.StringBuffer().append("reportCmd(").append(asReportCmd())
				.append(")").ToString();
		else if (isUndo())
			return new java.lang.StringBuffer().append("undo(").append(asUndo()).append(")")
				.ToString();
		else if (isRedo())
			return new java.lang.StringBuffer().append("redo(").append(asRedo()).append(")").ToString();
		else
			throw SchemaException.err();
	}


	public virtual bool eq(RemoteCmd obj)
	{
		if (obj == null)
			return false;

		if (this == obj)
			return true;

		// Different tags are never equal, even with equal payloads: undo("a") and redo("a") differ
		// here.
		if (variant != obj.variant)
			return false;

		// If either is null, the other must also be null for them to be
		// equal. If both are not null, the objects must be equal.
		if (value == null)
		{
			if (obj.value != null)
				return false;
		}
		else if (obj.value == null || !value.Equals(obj.value))
			return false;

		return true;
	}

	public override bool Equals(Object obj)
	{
		return obj is RemoteCmd && eq((RemoteCmd)obj);
	}


	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// The seed depends on the tag: variant 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and
			// 2 gives 2*(-77)+1601 = 1447, so the same string under undo and redo starts from
			// different seeds.
			int _1 = variant * (variant - 79) + 1601;
			if (value != null)
			{
				Object _o = value;
				// String payloads are hashed through StringImpl.hashCode, any other payload
				// through ObjectImpl.hashCode.
				_1 ^= (_o is String ? StringImpl.hashCode((String) _o)
					: ObjectImpl.hashCode(_o));
			}
			else
				_1 ^= TYPE_HASH;
			// Zero is swapped for TYPE_HASH so that a stored zero still means "not yet computed".
			hash = _1 != 0 ? _1 : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}


}
