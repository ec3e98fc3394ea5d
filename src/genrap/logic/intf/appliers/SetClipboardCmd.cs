/*
 * Holds one CondSelModifierInfo as an immutable value. create and setClipboard both reject null
 * and build a fresh instance, so a clipboard stored through them is never null. Equality compares
 * the clipboard with its own eq method. GetHashCode computes a value on its first call and caches
 * it in the hash field.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using genrap.reportschema.@base;

	public class SetClipboardCmd : ImmObject
	{
	
		private const int TYPE_HASH = -1777434330;

		/// <summary>
		/// hashCode jest liczony lazy, gdy wynosi 0
		/// jest to przepisane na TYPE_HASH
		/// </summary>
		private int hash;

		private readonly genrap.reportschema.CondSelModifierInfo clipboard;

		/// <summary>
		/// Private, so every instance has passed the null check in create or setClipboard. The hash
		/// cache starts empty.
		/// </summary>
		private SetClipboardCmd(genrap.reportschema.CondSelModifierInfo clipboard)
		{
			this.hash = 0;
			this.clipboard = clipboard;
		}

		public static SetClipboardCmd create(genrap.reportschema.CondSelModifierInfo clipboard)
		{
			SchemaException.ensure((clipboard != null));
			return new SetClipboardCmd(clipboard);
		}

		public virtual genrap.reportschema.CondSelModifierInfo getClipboard()
		{
			return clipboard;
		}

		/// <summary>
		/// Returns a new instance rather than changing this one. Since the only field is replaced,
		/// nothing from this instance carries over.
		/// </summary>
		public virtual SetClipboardCmd setClipboard(genrap.reportschema.CondSelModifierInfo clipboard)
		{
			SchemaException.ensure((clipboard != null));
			return new SetClipboardCmd(clipboard);
		}

		public override bool Equals(object obj)
		{
			return (obj is SetClipboardCmd && eq((SetClipboardCmd)obj));
		}

		public virtual bool eq(SetClipboardCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqClipboard(this, obj));
		}

		private static bool eqClipboard(SetClipboardCmd o1, SetClipboardCmd o2)
		{
			genrap.reportschema.CondSelModifierInfo v1 = o1.getClipboard();
			genrap.reportschema.CondSelModifierInfo v2 = o2.getClipboard();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("clipboard=");
			buf.append((object)getClipboard());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = TYPE_HASH;
				// Addition binds tighter than XOR, so this computes TYPE_HASH ^ (clipboard hash +
				// constant).
				v = v ^ clipboard.GetHashCode() + -836677050;
				// Example: if the clipboard hash plus the constant equals TYPE_HASH, v becomes 0
				// and TYPE_HASH is stored. This keeps zero reserved for "not computed".
				this.hash = (v != 0 ? v : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Hides the protected object.MemberwiseClone with a public virtual one. The base copy is
		/// shallow, so the clone shares the clipboard reference and also carries over the cached
		/// hash.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
