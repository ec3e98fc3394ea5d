using System;

namespace genrap.geom.converter.rtfimport.types
{
	public class EVContentElemsRes: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -648488476;
		
		private int hash;
		
		private readonly genrap.reportschema.document.RSContentElems rsContentElems;
		private readonly EVImportState state;

		private EVContentElemsRes(genrap.reportschema.document.RSContentElems rsContentElems, EVImportState state)
		{
			this.hash = 0;
			this.rsContentElems = rsContentElems;
			this.state = state;
		}

		public static EVContentElemsRes create(genrap.reportschema.document.RSContentElems rsContentElems, EVImportState state)
		{
			schema.runtime.err.SchemaException.ensure(rsContentElems != null);
			schema.runtime.err.SchemaException.ensure(state != null);
			return new EVContentElemsRes(rsContentElems, state);
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual genrap.reportschema.document.RSContentElems getRsContentElems()
		{
			return this.rsContentElems;
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual EVImportState getState()
		{
			return this.state;
		}

		public virtual EVContentElemsRes setRsContentElems(genrap.reportschema.document.RSContentElems rsContentElems)
		{
			schema.runtime.err.SchemaException.ensure(rsContentElems != null);
			return new EVContentElemsRes(rsContentElems, this.state);
		}

		public virtual EVContentElemsRes setState(EVImportState state)
		{
			schema.runtime.err.SchemaException.ensure(state != null);
			return new EVContentElemsRes(this.rsContentElems, state);
		}

		public override bool Equals(Object obj)
		{
			return obj is EVContentElemsRes && this.eq((EVContentElemsRes) obj);
		}

		public virtual bool eq(EVContentElemsRes obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			return EVContentElemsRes.eqRsContentElems(this, obj) && EVContentElemsRes.eqState(this, obj);
		}

		private static bool eqRsContentElems(EVContentElemsRes o1, EVContentElemsRes o2)
		{
			genrap.reportschema.document.RSContentElems v1 = o1.getRsContentElems();
			genrap.reportschema.document.RSContentElems v2 = o2.getRsContentElems();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqState(EVContentElemsRes o1, EVContentElemsRes o2)
		{
			EVImportState v1 = o1.getState();
			EVImportState v2 = o2.getState();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("rsContentElems=");
			sb.Append(this.getRsContentElems());
			sb.Append(", ");
			sb.Append("state=");
			sb.Append(this.getState());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				int h = EVContentElemsRes.TYPE_HASH;
				h = (((h ^ (this.rsContentElems.GetHashCode() + -1884968964))) ^ (this.state.GetHashCode() + -1595535039));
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
