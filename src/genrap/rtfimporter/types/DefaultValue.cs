/*
 * Pairs an RTF control word with an integer value, immutably. create and setControlWord require a
 * non-null word, while the value accepts any int, including zero and negatives. The setters return
 * new instances. The word is compared and hashed by two private helpers that work character by
 * character: equality is an exact ordinal match, and the hash is a 31-based polynomial of the
 * chars. The hash is computed once and cached.
 */
namespace genrap.rtfimporter.types
{
	using System;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DefaultValue : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -494805040;
		
		private int hash;
		/// <summary>
		/// DefaultValues uses this word as the lookup key for the entry.
		/// </summary>
		private readonly string controlWord;
		private readonly int value;
		
		private DefaultValue(string controlWord, int value)
		{
			hash = 0;
			this.controlWord = controlWord;
			this.value = value;
		}
		
		public static DefaultValue create(string controlWord, int value)
		{
			schema.runtime.err.SchemaException.ensure(controlWord != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new DefaultValue(controlWord, value);
		}
		
		public virtual string getControlWord()
		{
			return controlWord;
		}
		
		public virtual int getValue()
		{
			return value;
		}
		
		public virtual DefaultValue setControlWord(string controlWord)
		{
			schema.runtime.err.SchemaException.ensure(controlWord != null);
			return new DefaultValue(controlWord, value);
		}
		
		public virtual DefaultValue setValue(int value)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new DefaultValue(controlWord, value);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is DefaultValue && eq((DefaultValue) obj);
		}
		
		public virtual bool eq(DefaultValue obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return
				eqControlWord(this, obj) &&
				eqValue(this, obj);
		}
		
		private static bool eqControlWord(DefaultValue o1, DefaultValue o2)
		{
			System.String x1 = o1.getControlWord();
			System.String x2 = o2.getControlWord();
			// Compares through CopyOfStringImpl_equals, which is ordinal with no case folding, so
			// "fs" and "FS" differ.
			return
				(x1 == null ? x2 == null : x2 != null && CopyOfStringImpl_equals(x1, x2));
		}
		
		private static bool eqValue(DefaultValue o1, DefaultValue o2)
		{
			int x1 = o1.getValue();
			int x2 = o2.getValue();
			return x1 == x2;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("controlWord=");
			buf.Append(getControlWord());
			buf.Append(", ");
			buf.Append("value=");
			buf.Append(getValue());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Adds a constant to the word's hash and XORs the sum in. For the word "b" the
				// helper gives 98, so this step is h ^ (98 + 2076160695).
				h = h ^ CopyOfStringImpl_hashCode(controlWord) + 2076160695;
				// Because + binds before ^, the value is offset by the constant before being XORed
				// in; in an unchecked context overflow wraps.
				h = h ^ value + -1593319903;
				// A result of 0 becomes TYPE_HASH, keeping 0 free as the cache marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		// Private method added for .NET compatibility. Called in place of calls to virtual .NET string methods.
		private static int CopyOfStringImpl_hashCode(System.String str)
		{
			int h = 0;
			int off = 0;
			int len = str.Length;
			for (int i = 0; i < len; i++)
			{
				// Each step multiplies by 31 and adds the char code. For "ab" this gives 97, then
				// 31*97+98 = 3105. An empty string yields 0, and long strings wrap in int
				// arithmetic.
				h = 31 * h + str[off++];
			}
			return h;
		}
		// Private method added for .NET compatibility. Called in place of calls to virtual .NET string methods.
		private static bool CopyOfStringImpl_equals(System.String thisString, System.Object obj)
		{
			// The cast throws if obj is not a string; eqControlWord only ever passes strings here.
			System.String str = (System.String) obj;
			int n = thisString.Length;
			// Strings of different lengths return false without any character being examined.
			if (n == str.Length)
			{
				char[] val = str.ToCharArray();
				int i = 0;
				// Compares position by position and stops at the first mismatch; for example, "fs"
				// against "fi" fails at index 1.
				while (n-- != 0)
				{
					if (thisString[i] != val[i])
						return false;
					i++;
				}
				return true;
			}
			return false;
		}
	}
}
