/*
 * An immutable pair of a string qName and an AttributeElems. create tests that both are non-null,
 * and setQName and setAttr each return a new instance with the other field copied, leaving the
 * receiver unchanged. Equality, ToString, the cached GetHashCode and the clone follow the same
 * pattern as SaxParseState.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.host.@base.xml
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SaxStartElementCmd : ImmObject
	{
		/// <summary>
		/// Stores its arguments without checking them; only create and the setters call it, and
		/// they test first.
		/// </summary>
		private SaxStartElementCmd(string qName, AttributeElems attr) : base()
		{
			this.qName = qName;
			this.attr = attr;
		}

		/// <summary> Vytvorit konstantu tridy {@link SaxStartElementCmd}
		/// &#64;param qName neprazdnost neni testovana
		/// &#64;param attr nezapornost neni testovana </summary>
		public static SaxStartElementCmd create(string qName, AttributeElems attr)
		{
			SchemaException.ensure(qName != null);
			SchemaException.ensure(attr != null);
			return new SaxStartElementCmd(qName, attr);
		}

		public virtual string getQName()
		{
			return this.qName;
		}

		public virtual AttributeElems getAttr()
		{
			return this.attr;
		}

		/// <summary> &#64;param qName neprazdnost neni testovana </summary>
		public virtual SaxStartElementCmd setQName(string qName)
		{
			// Returns a new command, so the receiver keeps its old qName.
			SchemaException.ensure(qName != null);
			return new SaxStartElementCmd(qName, this.attr);
		}

		/// <summary> &#64;param attr nezapornost neni testovana </summary>
		public virtual SaxStartElementCmd setAttr(AttributeElems attr)
		{
			SchemaException.ensure(attr != null);
			return new SaxStartElementCmd(this.qName, attr);
		}

		public override bool Equals(object obj)
		{
			return ((obj is SaxStartElementCmd) && eq((SaxStartElementCmd)obj));
		}

		public virtual bool eq(SaxStartElementCmd obj)
		{
			// A null argument returns false and the same instance returns true before either field
			// helper runs.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// eqAttr runs only when eqQName has returned true.
			return (eqQName(this, obj) && eqAttr(this, obj));
		}

		private static bool eqQName(SaxStartElementCmd o1, SaxStartElementCmd o2)
		{
			string p1 = o1.getQName();
			string p2 = o2.getQName();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.Equals(p2))) ? false : true)));
		}

		private static bool eqAttr(SaxStartElementCmd o1, SaxStartElementCmd o2)
		{
			AttributeElems p1 = o1.getAttr();
			AttributeElems p2 = o2.getAttr();
			return (!((((p1 == null)) ? ((p2 != null) ? false : true) : ((p2 == null || !p1.eq(p2))) ? false : true)));
		}

		/// <summary>
		/// For qName "item" the text is {qName=item, attr=...}, with attr rendered through
		/// StringBuilder.Append.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("qName=");
			sb.Append(this.getQName());
			sb.Append(", ");
			sb.Append("attr=");
			sb.Append(this.getAttr());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// A cached value of 0 means the hash has not been computed yet.
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				result = result ^ ((((com.ms.vjsharp.lang.StringImpl.hashCode(this.qName) + -1598514356) | 0)));
				result = result ^ ((((this.attr).GetHashCode() + -606193855) | 0));
				// A zero result is replaced by TYPE_HASH so the cache never stays at the empty
				// marker 0.
				this.hash = ((result == 0) ? TYPE_HASH : result);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Returns the shallow copy from base.MemberwiseClone after passing this to
			// ObjectImpl.clone, so the copy shares qName, attr and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private int hash;

		private readonly string qName;
		private readonly AttributeElems attr;
		private const int TYPE_HASH = 1614015862;
	}
}
