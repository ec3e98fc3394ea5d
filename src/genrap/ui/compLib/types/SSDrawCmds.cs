/*
 * Holds an immutable ordered sequence of SSDrawCmd values on top of a ListObjectArray. add returns
 * a new SSDrawCmds that wraps the result of arr.add and does not change the receiver. Equality and
 * hashing are delegated to the wrapped list.
 */
namespace genrap.ui.compLib.types;

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SSDrawCmds : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// A shared empty instance. The public parameterless constructor builds an equal one from
	/// ListObjectArray.ZERO.
	/// </summary>
	public static readonly genrap.ui.compLib.types.SSDrawCmds EMPTY = new genrap.ui.compLib.types.SSDrawCmds();

	private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

	private SSDrawCmds(schema.runtime.@internal.datatypes.ListObjectArray arr) : base()
	{
		this.arr = arr;
	}

	public SSDrawCmds() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
	{
	}

	public virtual bool eq(genrap.ui.compLib.types.SSDrawCmds obj)
	{
		if (obj == null) {
			return false;
		}
		if (((object)this) == ((object)obj)) {
			return true;
		}
		return (this.arr.Equals(obj.arr));
	}

	public override bool Equals(object obj)
	{
		return (obj is genrap.ui.compLib.types.SSDrawCmds && this.eq(((genrap.ui.compLib.types.SSDrawCmds)obj)) ? 1 : 0) != 0;
	}

	public virtual int size()
	{
		return this.arr.size();
	}

	/// <summary>
	/// Rejects a null command through ensure before building the new sequence.
	/// </summary>
	public virtual genrap.ui.compLib.types.SSDrawCmds add(genrap.ui.compLib.types.SSDrawCmd elem)
	{
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new genrap.ui.compLib.types.SSDrawCmds(this.arr.add(elem));
	}

	public virtual genrap.ui.compLib.types.SSDrawCmd get(int ix)
	{
		// Casts the stored element back to SSDrawCmd. Only add stores elements, so each stored
		// element is an SSDrawCmd.
		return (genrap.ui.compLib.types.SSDrawCmd)this.arr.get(ix);
	}

	public override System.String ToString()
	{
		System.Text.StringBuilder s = new System.Text.StringBuilder();
		s.Append("[");
		// The separator is written only between elements: two commands print as "[a, b]", and an
		// empty list prints as "[]".
		for (int i = 0; i < this.size(); i++) {
			s.Append(this.get(i));
			if (i < this.size() - 1) {
				s.Append(", ");
			}
		}
		s.Append("]");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		return this.arr.GetHashCode();
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return (base.MemberwiseClone());
	}
}
