/*
 * Immutable record of a CaretPos, a text string and an isExpr flag, compared by value. create
 * rejects a null caretPos or text, and setCaretPos and setText repeat those checks. setIsExpr
 * copies both fields unchanged, so instances built through these methods hold non-null values in
 * both. GetHashCode relies on this when it calls methods on them without null tests. Text is
 * compared with the vjsharp StringImpl.equals and hashed with StringImpl.hashCode, so the two stay
 * paired.
 */
extern alias vjsharp;

namespace genrap.geom.search.types
{
	using System;
	[vjsharp::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TextWithCaretPos : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Private, so every instance passes through create or a setter. hash starts at 0, meaning
		/// not yet computed.
		/// </summary>
		private TextWithCaretPos(genrap.geom.intf.types.CaretPos caretPos, System.String text, bool isExpr)
		{
			this.hash = 0;
			this.caretPos = caretPos;
			this.text = text;
			this.isExpr = isExpr;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.geom.search.types.TextWithCaretPos create(genrap.geom.intf.types.CaretPos caretPos, System.String text, bool isExpr)
		{
			{
				// caretPos and text are both required. isExpr is a bool and needs no null check.
				schema.runtime.err.SchemaException.ensure(caretPos != null);
			}
			{
				schema.runtime.err.SchemaException.ensure(text != null);
			}
			{
				schema.runtime.err.SchemaException.ensure(true);
			}

			return new genrap.geom.search.types.TextWithCaretPos(caretPos, text, isExpr);
		}

		public virtual genrap.geom.intf.types.CaretPos getCaretPos()
		{
			return caretPos;
		}

		public virtual System.String getText()
		{
			return text;
		}

		public virtual bool getIsExpr()
		{
			return isExpr;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextWithCaretPos setCaretPos(genrap.geom.intf.types.CaretPos caretPos)
		{
			schema.runtime.err.SchemaException.ensure(caretPos != null);
			// text and isExpr are copied from this instance, and the receiver stays unchanged.
			return new genrap.geom.search.types.TextWithCaretPos(caretPos, this.text, this.isExpr);
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextWithCaretPos setText(System.String text)
		{
			schema.runtime.err.SchemaException.ensure(text != null);
			return new genrap.geom.search.types.TextWithCaretPos(this.caretPos, text, this.isExpr);
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextWithCaretPos setIsExpr(bool isExpr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.geom.search.types.TextWithCaretPos(this.caretPos, this.text, isExpr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is genrap.geom.search.types.TextWithCaretPos) && eq((genrap.geom.search.types.TextWithCaretPos)obj);
		}

		public virtual System.Boolean eq(genrap.geom.search.types.TextWithCaretPos obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Fields are compared in the order caretPos, text, isExpr, stopping at the first
			// mismatch.
			return 
				eqCaretPos(this, obj) && 
				eqText(this, obj) && 
				eqIsExpr(this, obj);
		}

		private static System.Boolean eqCaretPos(genrap.geom.search.types.TextWithCaretPos o1, genrap.geom.search.types.TextWithCaretPos o2)
		{
			genrap.geom.intf.types.CaretPos val_0 = o1.getCaretPos();
			genrap.geom.intf.types.CaretPos val_00 = o2.getCaretPos();
			if (val_0 == null)
				return val_00 == null;
			// Two non-null caret positions defer to CaretPos.eq.
			return val_00 != null && val_0.eq(val_00);
		}

		private static System.Boolean eqText(genrap.geom.search.types.TextWithCaretPos o1, genrap.geom.search.types.TextWithCaretPos o2)
		{
			string val_0 = o1.getText();
			string val_00 = o2.getText();
			if (val_0 == null)
				return val_00 == null;
			// Text is compared through StringImpl.equals, the same string helper family that
			// GetHashCode uses for hashing.
			return val_00 != null && vjsharp::com.ms.vjsharp.lang.StringImpl.equals(val_0, (object)val_00);
		}

		private static System.Boolean eqIsExpr(genrap.geom.search.types.TextWithCaretPos o1, genrap.geom.search.types.TextWithCaretPos o2)
		{
			bool val_0 = o1.getIsExpr();
			bool val_1 = o2.getIsExpr();
			return val_0 == val_1;
		}

		public override System.String ToString()
		{
			vjsharp::java.lang.StringBuffer val_0 = new vjsharp::java.lang.StringBuffer();
			val_0.append("{");
			val_0.append("caretPos=");
			val_0.append((object)this.getCaretPos());
			val_0.append(", ");
			val_0.append("text=");
			// text is appended without quotes, so an empty text shows as "text=, " in the output.
			val_0.append(this.getText());
			val_0.append(", ");
			val_0.append("isExpr=");
			val_0.append(this.getIsExpr());
			val_0.append("}");
			return val_0.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			if(this.hash == 0)
			{
				// Each field's hash plus a fixed offset is XORed into TYPE_HASH. The boolean
				// contributes one of two distinct constants instead of a hash, so true and false
				// yield different results.
				int val_0 = TYPE_HASH;
				val_0 = val_0 ^ ((this.caretPos.GetHashCode()) + -1505774303);
				val_0 = val_0 ^ ((vjsharp::com.ms.vjsharp.lang.StringImpl.hashCode(this.text)) + -605642115);
				if(this.isExpr == false)
				{
						val_0 = val_0 ^ (-1789976464);
				}
				else
				{
						val_0 = val_0 ^ (1789976463);
				}
				
				// A zero mix is stored as TYPE_HASH, so 0 keeps meaning not yet computed.
				this.hash = ((val_0 == 0) ? TYPE_HASH : (val_0));
			}
			
			return this.hash;
		}

		[vjsharp::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[vjsharp::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The runtime clone call's result is discarded. The returned shallow copy shares
			// caretPos and text and copies the cached hash.
			vjsharp::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 175960228;

		private int hash;

		private readonly genrap.geom.intf.types.CaretPos caretPos;

		private readonly string text;

		private readonly bool isExpr;
	}
}
