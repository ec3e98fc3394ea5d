/*
 * Represents the immutable state of a text box: its current text and a TextBoxCaret. create and
 * both setters reject null, so every instance holds a non-null text and caret. Setters return a
 * copy with one part replaced. Equality compares the text by content and the caret through
 * TextBoxCaret.eq. The hash combines both parts and is cached after the first call.
 */
namespace genrap.ui.compLib.types;

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class TextBoxState : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 2137177587;

	/// <summary>
	/// Lazily filled by GetHashCode; 0 means the hash has not been computed.
	/// </summary>
	private int hash;

	private readonly System.String text;

	private readonly genrap.ui.compLib.types.TextBoxCaret caret;

	private TextBoxState(System.String text, genrap.ui.compLib.types.TextBoxCaret caret) : base()
	{
		this.hash = 0;
		this.text = text;
		this.caret = caret;
	}

	/// <summary>
	/// This is the only public way to build a state, and it fails through ensure on a null text or
	/// caret.
	/// </summary>
	public static genrap.ui.compLib.types.TextBoxState create(System.String text, genrap.ui.compLib.types.TextBoxCaret caret)
	{
		schema.runtime.err.SchemaException.ensure(text != null);
		schema.runtime.err.SchemaException.ensure(caret != null);
		return new genrap.ui.compLib.types.TextBoxState(text, caret);
	}

	public virtual System.String getText()
	{
		return this.text;
	}

	public virtual genrap.ui.compLib.types.TextBoxCaret getCaret()
	{
		return this.caret;
	}

	/// <summary>
	/// Returns a new state that keeps the same caret object. The caret is not adjusted to the
	/// length of the new text.
	/// </summary>
	public virtual genrap.ui.compLib.types.TextBoxState setText(System.String text)
	{
		schema.runtime.err.SchemaException.ensure(text != null);
		return new genrap.ui.compLib.types.TextBoxState(text, this.caret);
	}

	public virtual genrap.ui.compLib.types.TextBoxState setCaret(genrap.ui.compLib.types.TextBoxCaret caret)
	{
		schema.runtime.err.SchemaException.ensure(caret != null);
		return new genrap.ui.compLib.types.TextBoxState(this.text, caret);
	}

	public override bool Equals(object obj)
	{
		return (obj is genrap.ui.compLib.types.TextBoxState && this.eq(((genrap.ui.compLib.types.TextBoxState)obj)) ? 1 : 0) != 0;
	}

	public virtual bool eq(genrap.ui.compLib.types.TextBoxState obj)
	{
		if (obj == null) {
			return false;
		}
		if (((object)this) == ((object)obj)) {
			return true;
		}
		// Text is compared before the caret, so a text mismatch skips the caret comparison.
		if (!eqText(this, obj) || !eqCaret(this, obj)) {
			return false;
		}
		return true;
	}

	private static bool eqText(genrap.ui.compLib.types.TextBoxState o1, genrap.ui.compLib.types.TextBoxState o2)
	{
		System.String v1 = o1.getText();
		System.String v2 = o2.getText();
		return (v1 == null ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (System.Object)v2)));
	}

	private static bool eqCaret(genrap.ui.compLib.types.TextBoxState o1, genrap.ui.compLib.types.TextBoxState o2)
	{
		genrap.ui.compLib.types.TextBoxCaret v1 = o1.getCaret();
		genrap.ui.compLib.types.TextBoxCaret v2 = o2.getCaret();
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	/// <summary>
	/// Prints the text without quotes, followed by the caret's own form, for example "{text=abc,
	/// caret={begin=1, end=1}}".
	/// </summary>
	public override System.String ToString()
	{
		System.Text.StringBuilder s = new System.Text.StringBuilder();
		s.Append("{");
		s.Append("text=");
		s.Append(this.getText());
		s.Append(", ");
		s.Append("caret=");
		s.Append(this.getCaret());
		s.Append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (this.hash == 0) {
			int hash = TextBoxState.TYPE_HASH;
			// Text and caret are offset by different constants before each is XORed into the type
			// seed.
			hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + - 605642115);
			hash ^= (this.caret.GetHashCode() + - 1610861517);
			// A zero result would look uncomputed, so TYPE_HASH is cached in its place.
			this.hash = (hash == 0 ? TextBoxState.TYPE_HASH : hash);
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
