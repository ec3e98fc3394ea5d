/*
 * Pairs an ExecuteRes with a crossCut flag as an immutable value. create and setRes reject a null
 * ExecuteRes, and every setter returns a new instance. Equality needs matching flags and
 * ExecuteRes values that are equal under ExecuteRes.eq, with the flag checked first.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExtExecuteResult : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1531402383;
		/// <summary>
		/// Lazily filled hash cache; 0 marks it as unset.
		/// </summary>
		private int hash;
		private readonly bool crossCut;
		private readonly ExecuteRes res;
		private ExtExecuteResult(bool crossCut, ExecuteRes res) {
			hash = 0;
			this.crossCut = crossCut;
			this.res = res;
		}
		public static ExtExecuteResult create(bool crossCut, ExecuteRes res) {
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(res != null);
			return new ExtExecuteResult(crossCut, res);
		}
		public virtual bool getCrossCut() {
			return crossCut;
		}
		public virtual ExecuteRes getRes() {
			return res;
		}
		//Member Setters
		public virtual ExtExecuteResult setCrossCut(bool crossCut) {
			schema.runtime.err.SchemaException.ensure(true);
			return new ExtExecuteResult(crossCut, res);
		}
		public virtual ExtExecuteResult setRes(ExecuteRes res) {
			schema.runtime.err.SchemaException.ensure(res != null);
			return new ExtExecuteResult(crossCut, res);
		}
		//EQUALS
		public override bool Equals(Object obj) {
			return obj is ExtExecuteResult && eq((ExtExecuteResult)obj);
		}
		/// <summary>
		/// Null and identity are handled first. Otherwise the cheap flag compare runs before the
		/// nested ExecuteRes comparison, which walks its rowsets and query spec.
		/// </summary>
		public virtual bool eq(ExtExecuteResult obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqCrossCut(this, obj) && eqRes(this, obj);
		}
		private static bool eqCrossCut(ExtExecuteResult o1, ExtExecuteResult o2) {
			bool first = o1.getCrossCut();
			bool second = o2.getCrossCut();
			return (first == second);
		}
		private static bool eqRes(ExtExecuteResult o1, ExtExecuteResult o2) {
			ExecuteRes first = o1.getRes();
			ExecuteRes second = o2.getRes();
			if (first == null) {
				return second == null;
			} else {
				return second != null && first.eq(second);
			}
		}
		//toString
		public override String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append('{');
			buf.append("crossCut=");
			buf.append(getCrossCut());
			buf.append(", ");
			buf.append("res=");
			buf.append(getRes());
			buf.append('}');
			return buf.ToString();
		}
		//hashCode
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// The flag maps to one of two different constants, so flipping crossCut alone
				// changes the hash.
				h ^= ((!crossCut) ? -623886131 : 623886130);
				h ^= res.GetHashCode() + 1227387216;
				// A zero result falls back to TYPE_HASH so that a stored 0 never means computed;
				// for example, h == 0 stores -1531402383.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		/// <summary>
		/// Returns base.MemberwiseClone, a shallow copy that shares res and the cached hash, after
		/// passing this to ObjectImpl.clone.
		/// </summary>
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
