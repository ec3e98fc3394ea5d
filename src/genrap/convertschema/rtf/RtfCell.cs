/*
 * Immutable wrapper holding a cell's content elements, which must be non-null. Instances come from
 * create or setContent. Equality defers to RtfContentElems.eq, and the hash is derived from the
 * content's hash and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using @base = genrap.reportschema.@base;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.convertschema.rtf
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfCell : ImmObject
	{
		private RtfCell(RtfContentElems content)
		{
			hash = 0;
			this.content = content;
		}
		
		public static RtfCell create(RtfContentElems content)
		{
			SchemaException.ensure(content != null);
			return new RtfCell(content);
		}

		public virtual RtfContentElems getContent()
		{
			return content;
		}

		/// <summary>
		/// Uses nothing from this object; the result is a fresh cell holding only the given
		/// content, the same as create.
		/// </summary>
		public virtual RtfCell setContent(RtfContentElems content)
		{
			SchemaException.ensure(content != null);
			return new RtfCell(content);
		}

		public override bool Equals(Object obj)
		{
			return (obj is RtfCell) && eq((RtfCell) obj);
		}

		public virtual bool eq(RtfCell obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqContent(this, obj);
		}
		
		private static bool eqContent(RtfCell o1, RtfCell o2)
		{
			RtfContentElems m1 = o1.getContent();
			RtfContentElems m2 = o2.getContent();
			return (m1 == null ? m2 == null : (m2 != null && m1.eq(m2)));
		}
		
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("content=");
			sb.append((Object) getContent());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = (int) TYPE_HASH;
				// Relies on content being non-null, which create and setContent enforce.
				h ^= (int) (content.GetHashCode() + -1452141271);
				// Zero is reserved for not yet computed, so a zero result becomes TYPE_HASH.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private int hash;
		private readonly RtfContentElems content;
		private const int TYPE_HASH = -1116832314;
	}
}
