/*
 * Represents a limit on fetched data as a value with two cases: fetch everything, or stop after a
 * given number of rows. The case is held in variant (0 for fetch-all, 1 for a row limit) and the
 * row count is boxed in value. Callers should test isFetchAll or isRowLimit before calling
 * asRowLimit, which fails on the wrong case.
 */
namespace genrap.config {
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using java.lang;
	using java.util;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataLimit : ImmObject {
	
		private const int TYPE_HASH = 1622722065;
	
		private int hash = 0;
		/// <summary>
		/// Shared fetch-all instance that createFetchAll always returns; its value stays null.
		/// </summary>
		private static readonly DataLimit CONST_FETCHALL = new DataLimit(0);
		private readonly int variant;
		private readonly object value;
	
		private DataLimit(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
	
		private DataLimit(int variant, object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
		public static DataLimit createFetchAll() {
			return DataLimit.CONST_FETCHALL;
		}
	
		/// <summary>
		/// Accepts any int, including zero or negative counts; no range is checked here.
		/// </summary>
		public static DataLimit createRowLimit(int value) {
			return new DataLimit(1, new java.lang.Integer(value));
		}
	
		public virtual bool isFetchAll() {
			return this.variant == 0;
		}
	
		public virtual bool isRowLimit() {
			return this.variant == 1;
		}
	
		public virtual int asRowLimit() {
			SchemaException.ensure(this.isRowLimit());
			return ((java.lang.Integer)this.value).intValue();
		}
	
		public virtual void match() {
			if (this.isFetchAll()) { }
			else
			if (this.isRowLimit()) { }
			else
			throw Err.errM(this);
		}
	
		/// <summary>
		/// Unlike match, this also calls asRowLimit, so a row-limit instance is additionally
		/// checked by the cast inside it.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isFetchAll()) { }
			else
			if (this.isRowLimit()) asRowLimit();
			else
			throw Err.errM(this);
		}
	
		public override string ToString() {
			if (this.isFetchAll()) return "fetchAll";
			// A limit of 50 prints as rowLimit(50).
			if (this.isRowLimit()) return new StringBuffer().append("rowLimit(").append(this.asRowLimit()).append(")").ToString();
			throw SchemaException.err();
		}
	
		public virtual bool eq(DataLimit obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			if (this.variant == obj.variant && ((this.value == null) ? ((obj.value == null)) : (this.value.Equals(obj.value)))) return true;
			return false;
		}
	
		public override bool Equals(object obj) {
			return obj is DataLimit && eq((DataLimit)obj);
		}
	
		public override int GetHashCode() {
			if (hash == 0) {
				// The seed comes from the variant: 1601 for fetch-all, and 1*(1-79)+1601 = 1523
				// for a row limit. The boxed count's hash is then XORed in, while fetch-all XORs
				// in TYPE_HASH instead.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
					h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				else
					h ^= TYPE_HASH;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	
	}
}
