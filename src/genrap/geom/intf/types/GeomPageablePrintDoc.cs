/*
 * Holds an immutable pair of a ReportWithData and a State, both checked non-null when the object
 * is built. Instances come from create, and the set methods never change the receiver: each
 * returns a new instance with one field replaced, so callers must keep the returned object.
 * Equality compares the two fields through their own eq methods. The hash code is computed on the
 * first request and cached in the hash field.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.geom.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomPageablePrintDoc : ImmObject
    {
        private const int TYPE_HASH = -1350394288;
		private int hash = 0;
		private readonly ReportWithData reportWithData;
		private readonly State state;

		private GeomPageablePrintDoc(ReportWithData reportWithData, State state)
		{
			this.reportWithData = reportWithData;
			this.state = state;
		}

		/// <summary>
		/// Both arguments go through SchemaException.ensure before the private constructor runs.
		/// GetHashCode relies on this, because it calls GetHashCode on each field without a null
		/// test.
		/// </summary>
		public static GeomPageablePrintDoc create(ReportWithData reportWithData, State state)
		{
			{var _condCheckVar3 = reportWithData != null;
			SchemaException.ensure(_condCheckVar3);}
			{var _condCheckVar4 = state != null;
			SchemaException.ensure(_condCheckVar4);}
			return new GeomPageablePrintDoc(reportWithData, state);
		}

		public virtual ReportWithData getReportWithData()
		{
			return reportWithData;
		}

		public virtual State getState()
		{
			return state;
		}

		/// <summary>
		/// The new instance keeps the current state and starts with hash 0, so its hash is computed
		/// again rather than inherited from this one.
		/// </summary>
		public virtual GeomPageablePrintDoc setReportWithData(ReportWithData reportWithData)
		{
			{var _condCheckVar3 = reportWithData != null;
			SchemaException.ensure(_condCheckVar3);}
			return new GeomPageablePrintDoc(reportWithData, state);
		}

		public virtual GeomPageablePrintDoc setState(State state)
		{
			{var _condCheckVar4 = state != null;
			SchemaException.ensure(_condCheckVar4);}
			return new GeomPageablePrintDoc(reportWithData, state);
		}

		public override bool Equals( object obj)
		{
			{var _tempVar1 = obj is GeomPageablePrintDoc && eq((GeomPageablePrintDoc)obj) ? 1 : 0;
			return _tempVar1 != 0;}
		}

		public virtual bool eq(GeomPageablePrintDoc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			{var _tempVar2 = eqReportWithData(this, obj) && eqState(this, obj) ? 1 : 0;
			return _tempVar2 != 0;}
		}

		private static bool eqReportWithData( GeomPageablePrintDoc o1, GeomPageablePrintDoc o2)
		{
			ReportWithData v1 = o1.getReportWithData();
			ReportWithData v2 = o2.getReportWithData();
			{var _tempVar3 = v1 == null ? v2 == null ? 1 : 0 : v2 != null && v1.eq(v2) ? 1 : 0;
			return _tempVar3 != 0;}
		}

		private static bool eqState( GeomPageablePrintDoc o1, GeomPageablePrintDoc o2)
		{
			State v1 = o1.getState();
			State v2 = o2.getState();
			{var _tempVar4 = v1 == null ? v2 == null ? 1 : 0 : v2 != null && v1.eq(v2) ? 1 : 0;
			return _tempVar4 != 0;}
		}

		public override string ToString()
		{
			StringBuffer v1 = new StringBuffer();
			v1.append("{");
			v1.append("reportWithData=");
			v1.append((object)getReportWithData());
			v1.append(", ");
			v1.append("state=");
			v1.append((object)getState());
			v1.append("}");
			return v1.ToString();
		}

		public override int GetHashCode()
		{
			// Zero means the hash has not been computed yet. If the XOR mix happens to give 0,
			// TYPE_HASH is stored instead so the next call does not compute it again.
			if (this.hash == 0)
			{
				int hc = GeomPageablePrintDoc.TYPE_HASH;
				hc ^= reportWithData.GetHashCode() + -85557196;
				hc ^= state.GetHashCode() + -1595535039;
				this.hash = hc != 0 ? hc : GeomPageablePrintDoc.TYPE_HASH;
			}
			return this.hash;
		}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The value from ObjectImpl.clone is discarded. The object returned is the shallow
			// copy from base.MemberwiseClone, which also carries over the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
