using System;

namespace genrap.geom.converter.rtfimport.types
{
	public class EVContent: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2013710984;
		
		private int hash;
		
		private readonly EVContentElems elems;

		private EVContent(EVContentElems elems)
		{
			this.hash = 0;
			this.elems = elems;
		}

		public static EVContent create(EVContentElems elems)
		{
			schema.runtime.err.SchemaException.ensure(elems != null);
			return new EVContent(elems);
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual EVContentElems getElems()
		{
			return this.elems;
		}

		public virtual EVContent setElems(EVContentElems elems)
		{
			schema.runtime.err.SchemaException.ensure(elems != null);
			return new EVContent(elems);
		}

		public override bool Equals(Object obj)
		{
			return obj is EVContent && this.eq((EVContent) obj);
		}

		public virtual bool eq(EVContent obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			return EVContent.eqElems(this, obj);
		}

		private static bool eqElems(EVContent o1, EVContent o2)
		{
			EVContentElems v1 = o1.getElems();
			EVContentElems v2 = o2.getElems();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("elems=");
			sb.Append(this.getElems());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				int h = EVContent.TYPE_HASH;
				h = (((h ^ (this.elems.GetHashCode() + -1608699020))));
				this.hash = (((h == 0) ? TYPE_HASH : h));
			}
			return this.hash;
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
