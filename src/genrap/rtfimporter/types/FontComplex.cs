/*
 * Pairs a FontState with a FontContent immutably. create and the setters check that both parts are
 * non-null. Each setter returns a new instance that swaps one part and shares the other. eq
 * compares the state first and the content second, each through its own eq method. GetHashCode
 * mixes both part hashes into one value, which is cached on first use.
 */
namespace genrap.rtfimporter.types
{
	using System;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FontComplex : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 95482177;
		
		/// <summary>
		/// Cache for GetHashCode; 0 stands for not yet computed.
		/// </summary>
		private int hash;
		private readonly FontState state;
		private readonly FontContent content;
		
		private FontComplex(FontState state, FontContent content)
		{
			hash = 0;
			this.state = state;
			this.content = content;
		}
		
		/// <param name="state">not null;</param>
		/// <param name="content">not null;</param>
		public static FontComplex create(FontState state, FontContent content)
		{
			schema.runtime.err.SchemaException.ensure(state != null);
			schema.runtime.err.SchemaException.ensure(content != null);
			return new FontComplex(state, content);
		}
		
		public virtual FontState getState()
		{
			return state;
		}
		
		public virtual FontContent getContent()
		{
			return content;
		}
		
		public virtual FontComplex setState(FontState state)
		{
			schema.runtime.err.SchemaException.ensure(state != null);
			// Returns a new instance that shares its content reference with this one.
			return new FontComplex(state, content);
		}
		
		public virtual FontComplex setContent(FontContent content)
		{
			schema.runtime.err.SchemaException.ensure(content != null);
			return new FontComplex(state, content);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is FontComplex && eq((FontComplex) obj);
		}
		
		public virtual bool eq(FontComplex obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The content is compared only if the states are equal.
			return
				eqState(this, obj) &&
				eqContent(this, obj);
		}
		
		private static bool eqState(FontComplex o1, FontComplex o2)
		{
			FontState x1 = o1.getState();
			FontState x2 = o2.getState();
			return
				(x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}
		
		private static bool eqContent(FontComplex o1, FontComplex o2)
		{
			FontContent x1 = o1.getContent();
			FontContent x2 = o2.getContent();
			return
				(x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("state=");
			buf.Append(getState());
			buf.Append(", ");
			buf.Append("content=");
			buf.Append(getContent());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Because + binds tighter than ^, the state hash plus a constant is XORed in, and
				// the next line does the same with the content hash.
				h = h ^ state.GetHashCode() + -1595535039;
				h = h ^ content.GetHashCode() + -1452141271;
				// A zero result is stored as TYPE_HASH so the cache marker is not hit again.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Makes a shallow copy that shares state and content and keeps the cached hash.
			return base.MemberwiseClone();
		}
	}
}
