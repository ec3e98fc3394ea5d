using System;

namespace genrap.geom.converter.rtfimport.types
{
	public class EVContentElemRes: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1918712553;
		
		private int hash;
		
		private readonly genrap.reportschema.document.RSContentElem rsContentElem;
		private readonly EVImportState state;

		private EVContentElemRes(genrap.reportschema.document.RSContentElem rsContentElem, EVImportState state)
		{
			this.hash = 0;
			this.rsContentElem = rsContentElem;
			this.state = state;
		}

		public static EVContentElemRes create(genrap.reportschema.document.RSContentElem rsContentElem, EVImportState state)
		{
			schema.runtime.err.SchemaException.ensure(rsContentElem != null);
			schema.runtime.err.SchemaException.ensure(state != null);
			return new EVContentElemRes(rsContentElem, state);
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual genrap.reportschema.document.RSContentElem getRsContentElem()
		{
			return this.rsContentElem;
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual EVImportState getState()
		{
			return this.state;
		}

		public virtual EVContentElemRes setRsContentElem(genrap.reportschema.document.RSContentElem rsContentElem)
		{
			schema.runtime.err.SchemaException.ensure(rsContentElem != null);
			return new EVContentElemRes(rsContentElem, this.state);
		}

		public virtual EVContentElemRes setState(EVImportState state)
		{
			schema.runtime.err.SchemaException.ensure(state != null);
			return new EVContentElemRes(this.rsContentElem, state);
		}

		public override bool Equals(Object obj)
		{
			return obj is EVContentElemRes && this.eq((EVContentElemRes) obj);
		}

		public virtual bool eq(EVContentElemRes obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			return EVContentElemRes.eqRsContentElem(this, obj) && EVContentElemRes.eqState(this, obj);
		}

		private static bool eqRsContentElem(EVContentElemRes o1, EVContentElemRes o2)
		{
			genrap.reportschema.document.RSContentElem v1 = o1.getRsContentElem();
			genrap.reportschema.document.RSContentElem v2 = o2.getRsContentElem();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqState(EVContentElemRes o1, EVContentElemRes o2)
		{
			EVImportState v1 = o1.getState();
			EVImportState v2 = o2.getState();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("rsContentElem=");
			sb.Append(this.getRsContentElem());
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
				int h = EVContentElemRes.TYPE_HASH;
				h = (((h ^ (this.rsContentElem.GetHashCode() + 1186120535))) ^ (this.state.GetHashCode() + -1595535039));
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
