/*
 * Holds an immutable snapshot of font settings: a font index, a notDefCharset flag and a charset
 * index. All three are plain values with no range checks. Each setter returns a new FontState with
 * one field changed and the other two carried over. eq compares the three fields in order and
 * stops at the first difference. GetHashCode mixes all three into one value, which is cached after
 * the first call.
 */
namespace genrap.rtfimporter.types
{
	using System;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FontState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 453001570;
		
		/// <summary>
		/// A value of 0 means the hash has not been computed.
		/// </summary>
		private int hash;
		private readonly int curIndex;
		private readonly bool notDefCharset;
		private readonly int curCharsetIndex;
		
		private FontState(int curIndex, bool notDefCharset, int curCharsetIndex)
		{
			hash = 0;
			this.curIndex = curIndex;
			this.notDefCharset = notDefCharset;
			this.curCharsetIndex = curCharsetIndex;
		}
		
		public static FontState create(int curIndex, bool notDefCharset, int curCharsetIndex)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new FontState(curIndex, notDefCharset, curCharsetIndex);
		}
		
		public virtual int getCurIndex()
		{
			return curIndex;
		}
		
		public virtual bool getNotDefCharset()
		{
			return notDefCharset;
		}
		
		public virtual int getCurCharsetIndex()
		{
			return curCharsetIndex;
		}
		
		public virtual FontState setCurIndex(int curIndex)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// Only curIndex changes; the flag and the charset index carry over.
			return new FontState(curIndex, notDefCharset, curCharsetIndex);
		}
		
		public virtual FontState setNotDefCharset(bool notDefCharset)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new FontState(curIndex, notDefCharset, curCharsetIndex);
		}
		
		public virtual FontState setCurCharsetIndex(int curCharsetIndex)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new FontState(curIndex, notDefCharset, curCharsetIndex);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is FontState && eq((FontState) obj);
		}
		
		public virtual bool eq(FontState obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Comparison stops at the first differing field, because of &&.
			return
				eqCurIndex(this, obj) &&
				eqNotDefCharset(this, obj) &&
				eqCurCharsetIndex(this, obj);
		}
		
		private static bool eqCurIndex(FontState o1, FontState o2)
		{
			int x1 = o1.getCurIndex();
			int x2 = o2.getCurIndex();
			return x1 == x2;
		}
		
		private static bool eqNotDefCharset(FontState o1, FontState o2)
		{
			bool x1 = o1.getNotDefCharset();
			bool x2 = o2.getNotDefCharset();
			return x1 == x2;
		}
		
		private static bool eqCurCharsetIndex(FontState o1, FontState o2)
		{
			int x1 = o1.getCurCharsetIndex();
			int x2 = o2.getCurCharsetIndex();
			return x1 == x2;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("curIndex=");
			buf.Append(getCurIndex());
			buf.Append(", ");
			buf.Append("notDefCharset=");
			// The flag is written as lowercase true or false.
			buf.Append(getNotDefCharset() ? "true" : "false");
			buf.Append(", ");
			buf.Append("curCharsetIndex=");
			buf.Append(getCurCharsetIndex());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Because + binds before ^, the index plus the constant is XORed in.
				h = h ^ curIndex + -961588286;
				// The flag contributes one of two fixed constants: 288371349 when false and
				// -288371350 when true.
				h = h ^ (!notDefCharset?288371349:-288371350);
				h = h ^ curCharsetIndex + -2125304330;
				// A zero result is replaced with TYPE_HASH so the cache is not recomputed.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Makes a shallow copy that keeps the cached hash along with the three fields.
			return base.MemberwiseClone();
		}
	}
}
