/*
 * Represents an immutable caret or selection span in a text box as a begin and an end position.
 * Setters return a copy with one bound replaced. Equality compares both ints, and the hash is
 * cached after first use.
 */
namespace genrap.ui.compLib.types;

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TextBoxCaret : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 2121851109;

	/// <summary>
	/// Lazily filled by GetHashCode; 0 means the hash has not been computed.
	/// </summary>
	private int hash;

	private readonly int begin;

	private readonly int end;

	private TextBoxCaret(int begin, int end) : base()
	{
		this.hash = 0;
		this.begin = begin;
		this.end = end;
	}

	/// <summary>
	/// No range or order check is made: negative values and begin greater than end are stored as
	/// given.
	/// </summary>
	public static genrap.ui.compLib.types.TextBoxCaret create(int begin, int end)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.ui.compLib.types.TextBoxCaret(begin, end);
	}

	public virtual int getBegin()
	{
		return this.begin;
	}

	public virtual int getEnd()
	{
		return this.end;
	}

	/// <summary>
	/// Returns a new caret with only begin replaced and leaves the receiver unchanged; setEnd does
	/// the same for end.
	/// </summary>
	public virtual genrap.ui.compLib.types.TextBoxCaret setBegin(int begin)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.ui.compLib.types.TextBoxCaret(begin, this.end);
	}

	public virtual genrap.ui.compLib.types.TextBoxCaret setEnd(int end)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.ui.compLib.types.TextBoxCaret(this.begin, end);
	}

	public override bool Equals(object obj)
	{
		return (obj is genrap.ui.compLib.types.TextBoxCaret && this.eq(((genrap.ui.compLib.types.TextBoxCaret)obj)) ? 1 : 0) != 0;
	}

	public virtual bool eq(genrap.ui.compLib.types.TextBoxCaret obj)
	{
		if (obj == null) {
			return false;
		}
		if (((object)this) == ((object)obj)) {
			return true;
		}
		// Begin is compared first, and a mismatch there skips the end comparison.
		if (!eqBegin(this, obj) || !eqEnd(this, obj)) {
			return false;
		}
		return true;
	}

	private static bool eqBegin(genrap.ui.compLib.types.TextBoxCaret o1, genrap.ui.compLib.types.TextBoxCaret o2)
	{
		int v1 = o1.getBegin();
		int v2 = o2.getBegin();
		return (v1 == v2);
	}

	private static bool eqEnd(genrap.ui.compLib.types.TextBoxCaret o1, genrap.ui.compLib.types.TextBoxCaret o2)
	{
		int v1 = o1.getEnd();
		int v2 = o2.getEnd();
		return (v1 == v2);
	}

	public override System.String ToString()
	{
		System.Text.StringBuilder s = new System.Text.StringBuilder();
		s.Append("{");
		s.Append("begin=");
		s.Append(this.getBegin());
		s.Append(", ");
		s.Append("end=");
		s.Append(this.getEnd());
		s.Append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (this.hash == 0) {
			int hash = TextBoxCaret.TYPE_HASH;
			// Begin and end are offset by different constants, so swapping them generally changes
			// the hash.
			hash ^= (this.begin + - 1611676327);
			hash ^= (this.end + 1227374987);
			// A zero result would look uncomputed and be recomputed on every call, so TYPE_HASH is
			// stored instead.
			this.hash = (hash == 0 ? TextBoxCaret.TYPE_HASH : hash);
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return (base.MemberwiseClone());
	}
}
