/*
 * Holds an immutable result made of a parameter name and an AllParams collection. create and both
 * setters refuse null for either field and return new instances. eq compares the name with Java
 * string equality and the collection through AllParams.eq. GetHashCode combines the name's string
 * hash with the collection's hash and caches the result.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using java.util;


namespace genrap.manip.impl.types
{
	public class ParamCreateRes : ImmObject {
		
		ParamCreateRes(System.String paramName,AllParams @params) {
			this.hash = 0;
			this.paramName = paramName;
			this.@params = @params;
		}
		public static ParamCreateRes create(System.String paramName,AllParams @params) {
			SchemaException.ensure(paramName != null);
			SchemaException.ensure(@params != null);
			return new ParamCreateRes(paramName, @params);
		}
		private const int TYPE_HASH = 1796821015;
		
		/// <summary>
		/// Cached hash, with 0 meaning not yet computed.
		/// </summary>
		int hash;
		readonly System.String paramName;
		readonly AllParams @params;
		
		public virtual System.String getParamName() {
			return this.paramName;
		}
		
		public virtual AllParams getParams() {
			return this.@params;
		}
		
		public virtual ParamCreateRes setParamName(System.String paramName) {
			SchemaException.ensure(paramName != null);
			return new ParamCreateRes(paramName, this.@params);
		}
		
		public virtual ParamCreateRes setParams(AllParams @params) {
			SchemaException.ensure(@params != null);
			return new ParamCreateRes(this.paramName, @params);
		}
		
		public override bool Equals(System.Object obj) {
			if (obj is ParamCreateRes) {
				if (this.eq(((ParamCreateRes)obj))) {
					return true;
				}
			}
			return false;
		}
		
		public virtual bool eq(ParamCreateRes obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (eqParamName(this, obj) && eqParams(this, obj)) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Names match by character content through StringImpl.equals, not by reference.
		/// </summary>
		static bool eqParamName(ParamCreateRes o1,ParamCreateRes o2) {
			return o1.getParamName() != null ? o2.getParamName() != null && com.ms.vjsharp.lang.StringImpl.equals(o1.getParamName(),o2.getParamName()):o2.getParamName() == null;
		}
		
		static bool eqParams(ParamCreateRes o1,ParamCreateRes o2) {
			return o1.getParams() != null ? o2.getParams() != null && o1.getParams().eq(o2.getParams()):o2.getParams() == null;
		}
		
		/// <summary>
		/// Prints as {paramName=..., params=...}.
		/// </summary>
		public override System.String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("paramName=");
			sb.append(this.getParamName());
			sb.append(", ");
			sb.append("params=");
			sb.append(this.getParams());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				int result = TYPE_HASH;
				// The name hash and the collection hash each get their own offset before the XOR.
				// A zero result is replaced by TYPE_HASH to keep the cache valid.
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.paramName) + -1577489048;
				result ^= this.@params.GetHashCode() + 1975075542;
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
