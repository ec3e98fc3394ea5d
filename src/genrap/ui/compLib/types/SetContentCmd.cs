/*
 * Wraps a single ColorChooserContent in an immutable object whose only field must pass a non-null
 * check at creation. setContent builds a fresh wrapper from its argument alone, since there is no
 * other field to carry over. Equality delegates to ColorChooserContent.eq. The cached hash mixes
 * the content's hash with a type seed.
 */
namespace genrap.ui.compLib.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;


	// Type:   SetContentCmd
	// Origin: struct
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SetContentCmd:schema.runtime.datatypes.ImmObject
	{
		
		// private constructor SetContentCmd
		
		// state component: content
		// type: colorChooserContent
		private readonly genrap.ui.compLib.types.ColorChooserContent content;
		
		// private constructor SetContentCmd
		private SetContentCmd(genrap.ui.compLib.types.ColorChooserContent content)
		{
			this.content = content;
		}
		
		// create
		public static genrap.ui.compLib.types.SetContentCmd create(genrap.ui.compLib.types.ColorChooserContent content)
		{
			schema.runtime.err.SchemaException.ensure((content != null));
			return new genrap.ui.compLib.types.SetContentCmd(content);
		}
		
		// getter::content
		public virtual genrap.ui.compLib.types.ColorChooserContent getContent()
		{
			return this.content;
		}
		private static int TYPE_HASH = 1539869667;
		// setter::content
		public virtual genrap.ui.compLib.types.SetContentCmd setContent(genrap.ui.compLib.types.ColorChooserContent content)
		{
			schema.runtime.err.SchemaException.ensure((content != null));
			// The result does not depend on this instance at all; it equals create(content).
			return new genrap.ui.compLib.types.SetContentCmd(content);
		}
		
		// equals
		public override bool Equals(object obj)
		{
			return obj is genrap.ui.compLib.types.SetContentCmd && eq((genrap.ui.compLib.types.SetContentCmd)obj);
		}
		
		// eq
		public virtual bool eq(genrap.ui.compLib.types.SetContentCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// With one field, equality comes down to comparing the two contents.
			return eqContent(this, obj);
		}
		
		// eq::content
		private static bool eqContent(genrap.ui.compLib.types.SetContentCmd o1, genrap.ui.compLib.types.SetContentCmd o2)
		{
			genrap.ui.compLib.types.ColorChooserContent c1 = o1.getContent();
			genrap.ui.compLib.types.ColorChooserContent c2 = o2.getContent();
			// Two null contents count as equal, and eq is never called on a null content.
			if (c1 == null)
			{
				return c2 == null;
			}
			else
			{
				return c2 != null && c1.eq(c2);
			}
		}
		
		// toString
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("content=");
			// The content is appended as an object, so its own text fills the braces after
			// content=.
			buf.append(getContent());
			buf.append("}");
			return buf.ToString();
		}
		
		// hashCode
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// The content hash has a constant added, then is XORed into the type seed.
				result ^= ((this.content).GetHashCode() + unchecked((int)(-1452141271)));
				// Zero is the not-yet-computed marker, so a zero result is replaced by TYPE_HASH
				// to keep the cache effective.
				this.hash = (result != 0 ? result : TYPE_HASH);
			}
			return this.hash;
		}
		
		// field: hash
		private int hash = 0;
		
		// clone
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// This method has no override keyword, so it hides the inherited MemberwiseClone
			// rather than replacing it for callers holding a base-typed reference.
			return base.MemberwiseClone();
		}
	}
}
