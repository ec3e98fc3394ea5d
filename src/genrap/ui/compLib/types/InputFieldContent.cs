/*
 * Pairs an input field's text with its caret, an InFdSel, as an immutable value. create and the
 * two setters reject nulls and return new instances, while the private constructor trusts its
 * callers. InFdExtMMCmd uses this type as its setContent payload.
 */
namespace genrap.ui.compLib.types
{
	
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InputFieldContent:ImmObject
	{
		private const int TYPE_HASH = - 722040087;
		private int hash;
		private readonly System.String text;
		private readonly InFdSel caret;

		/// <summary>
		/// Performs no checks; create, setText and setCaret validate their arguments before calling
		/// it.
		/// </summary>
		private InputFieldContent(System.String text, InFdSel caret)
		{
			this.text = text;
			this.caret = caret;
		}

		public static InputFieldContent create(System.String text, InFdSel caret)
		{
			schema.runtime.err.SchemaException.ensure(text != null);
			schema.runtime.err.SchemaException.ensure(caret != null);
			return new InputFieldContent(text, caret);
		}

		public virtual System.String getText()
		{
			return text;
		}

		public virtual InFdSel getCaret()
		{
			return caret;
		}

		/// <summary>
		/// Returns a copy with the new text and the same caret; the receiver is unchanged.
		/// </summary>
		public virtual InputFieldContent setText(System.String text)
		{
			schema.runtime.err.SchemaException.ensure(text != null);
			return new InputFieldContent(text, caret);
		}

		public virtual InputFieldContent setCaret(InFdSel caret)
		{
			schema.runtime.err.SchemaException.ensure(caret != null);
			return new InputFieldContent(text, caret);
		}

		public override bool Equals(System.Object obj)
		{
			if(!(obj is InputFieldContent) || !eq((InputFieldContent) obj))
				return false;
			return true;
		}

		public virtual bool eq(InputFieldContent obj)
		{
			if(obj == null)
				return false;
			if(this == obj)
				return true;
			if(!eqText(this, obj) || !eqCaret(this, obj))
				return false;
			return true;
		}

		private static bool eqText(InputFieldContent o1, InputFieldContent o2)
		{
			System.String f1 = o1.getText();
			System.String f2 = o2.getText();
			// Uses string Equals, an ordinal comparison, so "a" and "A" are different text.
			if(f1 == null?f2 != null:!f1.Equals(f2))
				return false;
			return true;
		}

		private static bool eqCaret(InputFieldContent o1, InputFieldContent o2)
		{
			InFdSel f1 = o1.getCaret();
			InFdSel f2 = o2.getCaret();
			// Carets are compared with InFdSel.eq, which matches both the variant and the position
			// or selection.
			if(f1 == null?f2 != null:!f1.eq(f2))
				return false;
			return true;
		}

		/// <summary>
		/// Produces output such as {text=abc, caret=before(3)}.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("text=");
			sb.Append(getText());
			sb.Append(", ");
			sb.Append("caret=");
			sb.Append(getCaret());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if(hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash is offset by its own constant before it is XORed into
				// TYPE_HASH, and a result of zero is replaced so the cache in hash keeps working.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + - 605642115;
				h ^= caret.GetHashCode() + - 1610861517;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
	}
}
