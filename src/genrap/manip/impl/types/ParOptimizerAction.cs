/*
 * Holds an immutable record of an RSPar together with three int values: pos, l and max. create and
 * each setter return a new instance, so a setter changes one field of the copy and leaves the
 * receiver intact. Only par is checked for null; the ensure(true) calls put no limit on the ints.
 * eq compares par through RSPar.eq and each int numerically. GetHashCode combines all four fields
 * into a value that is cached on first use.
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
	using genrap.reportschema.document;
	
	public class ParOptimizerAction : ImmObject {
		
		ParOptimizerAction(RSPar par,int pos,int l,int max) {
			this.hash = 0;
			this.par = par;
			this.pos = pos;
			this.l = l;
			this.max = max;
		}
		public static ParOptimizerAction create(genrap.reportschema.document.RSPar par,int pos,int l,int max) {
			SchemaException.ensure(par != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new ParOptimizerAction(par, pos, l, max);
		}
		private const int TYPE_HASH = 1995457802;
		
		/// <summary>
		/// Cached hash, where 0 marks it as not yet computed.
		/// </summary>
		int hash;
		readonly RSPar par;
		readonly int pos;
		readonly int l;
		readonly int max;
		
		public virtual genrap.reportschema.document.RSPar getPar() {
			return this.par;
		}
		
		public virtual int getPos() {
			return this.pos;
		}
		
		public virtual int getL() {
			return this.l;
		}
		
		public virtual int getMax() {
			return this.max;
		}
		
		/// <summary>
		/// Rejects a null par, as create does; the other setters copy the existing par, so every
		/// instance holds a non-null par.
		/// </summary>
		public virtual ParOptimizerAction setPar(genrap.reportschema.document.RSPar par) {
			SchemaException.ensure(par != null);
			return new ParOptimizerAction(par, this.pos, this.l, this.max);
		}
		
		public virtual ParOptimizerAction setPos(int pos) {
			SchemaException.ensure(true);
			return new ParOptimizerAction(this.par, pos, this.l, this.max);
		}
		
		public virtual ParOptimizerAction setL(int l) {
			SchemaException.ensure(true);
			return new ParOptimizerAction(this.par, this.pos, l, this.max);
		}
		
		public virtual ParOptimizerAction setMax(int max) {
			SchemaException.ensure(true);
			return new ParOptimizerAction(this.par, this.pos, this.l, max);
		}
		
		public override bool Equals(System.Object obj) {
			if (obj is ParOptimizerAction) {
				if (this.eq(((ParOptimizerAction)obj))) {
					return true;
				}
			}
			return false;
		}
		
		public virtual bool eq(ParOptimizerAction obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Stops at the first field that differs, checking par first and then pos, l and max.
			if (eqPar(this, obj) && eqPos(this, obj) && eqL(this, obj) && eqMax(this, obj)) {
				return true;
			}
			return false;
		}
		
		static bool eqPar(ParOptimizerAction o1,ParOptimizerAction o2) {
			return o1.getPar() != null ? o2.getPar() != null && o1.getPar().eq(o2.getPar()):o2.getPar() == null;
		}
		
		static bool eqPos(ParOptimizerAction o1,ParOptimizerAction o2) {
			long longVal = (long)o1.getPos();
			long longVal2 = (long)o2.getPos();
			if (longVal == longVal2) {
				return true;
			}
			return false;
		}
		
		static bool eqL(ParOptimizerAction o1,ParOptimizerAction o2) {
			long longVal = (long)o1.getL();
			long longVal2 = (long)o2.getL();
			if (longVal == longVal2) {
				return true;
			}
			return false;
		}
		
		static bool eqMax(ParOptimizerAction o1,ParOptimizerAction o2) {
			long longVal = (long)o1.getMax();
			long longVal2 = (long)o2.getMax();
			if (longVal == longVal2) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Produces text such as {par=..., pos=2, l=5, max=10} from the current field values.
		/// </summary>
		public override System.String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("par=");
			sb.append(this.getPar());
			sb.append(", ");
			sb.append("pos=");
			sb.append(this.getPos());
			sb.append(", ");
			sb.append("l=");
			sb.append(this.getL());
			sb.append(", ");
			sb.append("max=");
			sb.append(this.getMax());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				int result = TYPE_HASH;
				// Each field gets its own offset before being XORed in, so equal values in
				// different fields (for example pos and max both 3) do not cancel each other out.
				result ^= this.par.GetHashCode() + 1227385169;
				result ^= this.pos + 1227385604;
				result ^= this.l + -874699492;
				result ^= this.max + 1227382292;
				// A zero result falls back to TYPE_HASH so the cached value is never read as
				// uncomputed.
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
