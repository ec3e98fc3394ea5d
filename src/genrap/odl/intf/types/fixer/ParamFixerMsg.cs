/*
 * Immutable record that pairs a parameter name with a ParamFixerMsgType. Values are made through
 * create, copied rather than mutated by setParam and setType, compared field by field, and given a
 * lazily cached hash. QueryFixerMsg.mkParameters builds one of these and wraps it as its
 * parameters variant.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.fixer;
using schema.runtime.err;
namespace genrap.odl.intf.types.fixer {
	public class ParamFixerMsg : schema.runtime.datatypes.ImmObject {
		private ParamFixerMsg(string param, genrap.odl.intf.types.fixer.ParamFixerMsgType type) {
			this.hash = 0;
			this.param = param;
			this.type = type;
		}
		/// <summary>
		/// The private constructor performs no checks of its own, so this factory and the two
		/// setters are where the non-null rule is applied. GetHashCode relies on type being
		/// non-null when it calls type.GetHashCode.
		/// </summary>
		public static genrap.odl.intf.types.fixer.ParamFixerMsg create(string param, genrap.odl.intf.types.fixer.ParamFixerMsgType type) {
			schema.runtime.err.SchemaException.ensure(param!=null);
			schema.runtime.err.SchemaException.ensure(type!=null);
			return new ParamFixerMsg(param, type);
		}
		public virtual string getParam() {
			return this.param;
		}
		public virtual genrap.odl.intf.types.fixer.ParamFixerMsgType getType() {
			return this.type;
		}
		public virtual genrap.odl.intf.types.fixer.ParamFixerMsg setParam(string param) {
			schema.runtime.err.SchemaException.ensure(param!=null);
			return new ParamFixerMsg(param, this.type);
		}
		public virtual genrap.odl.intf.types.fixer.ParamFixerMsg setType(genrap.odl.intf.types.fixer.ParamFixerMsgType type) {
			schema.runtime.err.SchemaException.ensure(type!=null);
			return new ParamFixerMsg(this.param, type);
		}
		public override bool Equals(object obj) {
			return obj is ParamFixerMsg && this.eq((ParamFixerMsg)obj);
		}
		public virtual bool eq(genrap.odl.intf.types.fixer.ParamFixerMsg obj) {
			if (obj==null) {
				return false;
			}
			if (this==obj) {
				return true;
			}
			// Parameter names compare with string Equals. Types compare through
			// ParamFixerMsgType.eq, which also compares any payload.
			return genrap.odl.intf.types.fixer.ParamFixerMsg.eqParam(this, obj) && genrap.odl.intf.types.fixer.ParamFixerMsg.eqType(this, obj);
		}
		private static bool eqParam(genrap.odl.intf.types.fixer.ParamFixerMsg o1, genrap.odl.intf.types.fixer.ParamFixerMsg o2) {
			string v1 = o1.getParam();
			string v2 = o2.getParam();
			return v1==null ? v2==null : v2!=null && v1.Equals(v2);
		}
		private static bool eqType(genrap.odl.intf.types.fixer.ParamFixerMsg o1, genrap.odl.intf.types.fixer.ParamFixerMsg o2) {
			genrap.odl.intf.types.fixer.ParamFixerMsgType v1 = o1.getType();
			genrap.odl.intf.types.fixer.ParamFixerMsgType v2 = o2.getType();
			return v1==null ? v2==null : v2!=null && v1.eq(v2);
		}
		/// <summary>
		/// For example, a parameter p of type UnknownValueParam renders as {param=p,
		/// type=UnknownValueParam}.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("param=");
			sb.append(this.getParam());
			sb.append(", ");
			sb.append("type=");
			sb.append(this.getType());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode() {
			// A hash of zero doubles as the not-yet-computed marker, so a zero result is swapped
			// for the seed constant before it is cached.
			if (this.hash==0) {
				int v = 1587204140;
				v ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.param) + -1598855875;
				v ^= this.type.GetHashCode() + -605623158;
				this.hash = v!=0 ? v : 1587204140;
			}
			return this.hash;
		}
		private int hash;
		private readonly string param;
		private readonly genrap.odl.intf.types.fixer.ParamFixerMsgType type;
	}
}
