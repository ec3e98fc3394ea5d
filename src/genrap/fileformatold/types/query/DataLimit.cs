/*
 * Represents a query row limit as an immutable value with two cases: fetchAll, which has no
 * payload, or rowLimit, which carries an int. The case is kept in variant (0 or 1) and the payload
 * as a boxed Integer in value, and every fetchAll comes from one shared instance. Constr builds a
 * value by case name through the generic VariantConstr protocol. VariantTraverserImpl reports the
 * same names and payload back, so a value can be taken apart and rebuilt.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using javax = global::javax;
using ocean = global::ocean;
using genrap = global::genrap;


namespace genrap {
namespace fileformatold {
namespace types {
namespace query {
[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataLimit : global::schema.runtime.datatypes.ImmObject {
	public static readonly global::schema.runtime.types.Schema SCHEMA;
	public const string TYPE_NAME = "DataLimit";
	[global::com.ms.vjsharp.cor.JavaFlags(26)]
	private const int TYPE_HASH = 1622722065;
	
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private int hash;
	
	/// <summary>
	/// Single shared fetchAll instance returned by createFetchAll. Since equality depends only on
	/// variant and value, a separate copy would also compare equal.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(25)]
	private static readonly global::genrap.fileformatold.types.query.DataLimit CONST_FETCHALL = new global::genrap.fileformatold.types.query.DataLimit(0);
	
	/// <summary>
	/// 0 for fetchAll and 1 for rowLimit. The case checks, ToString, hashing and the traverser all
	/// branch on this field.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private readonly int variant;
	
	/// <summary>
	/// Null for fetchAll and a boxed Integer for rowLimit.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private readonly object value;
	
	[global::com.ms.vjsharp.cor.JavaFlags(18)]
	private DataLimit(int variant) {
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}
	
	/// <summary>
	/// Constructor for the case with a payload; it rejects a null value, so only the constructor
	/// without a payload leaves value null.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(18)]
	private DataLimit(int variant, object value) {
		this.hash = 0;
		global::schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(9)]
	public static global::genrap.fileformatold.types.query.DataLimit createFetchAll() {
		return global::genrap.fileformatold.types.query.DataLimit.CONST_FETCHALL;
	}
	
	/// <summary>
	/// Boxes the int with no range check, so a limit of zero or a negative limit is stored as
	/// given.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(9)]
	public static global::genrap.fileformatold.types.query.DataLimit createRowLimit(int value) {
		return new global::genrap.fileformatold.types.query.DataLimit(1, new java.lang.Integer(value));
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual bool isFetchAll() {
		return (this.variant == 0) != false;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual bool isRowLimit() {
		return (this.variant == 1) != false;
	}
	
	/// <summary>
	/// Throws SchemaException when called on fetchAll instead of returning a special value.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual int asRowLimit() {
		global::schema.runtime.err.SchemaException.ensure(this.isRowLimit());
		return ((global::java.lang.Integer)this.value).intValue();
	}
	
	/// <summary>
	/// Passes for either known case and raises Err.errM for any other variant. matchUnpack below
	/// does the same and also reads the rowLimit payload, which runs the check in asRowLimit.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual void match() {
		if (this.isFetchAll()) {
		}
		else {
			if (!this.isRowLimit()) {
				throw global::ocean.common.Err.errM(this);
			}
		}
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual void matchUnpack() {
		if (this.isFetchAll()) {
		}
		else {
			if (this.isRowLimit()) {
				this.asRowLimit();
			}
			else {
				throw global::ocean.common.Err.errM(this);
			}
		}
	}
	
	/// <summary>
	/// Produces fetchAll or rowLimit(n); for example, createRowLimit(50) prints rowLimit(50).
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(65)]
	public override string ToString() {
		if (this.isFetchAll()) {
			return "fetchAll";
		}
		if (this.isRowLimit()) {
			return new global::java.lang.StringBuffer().append("rowLimit(").append(this.asRowLimit()).append(")").ToString();
		}
		throw global::schema.runtime.err.SchemaException.err();
	}
	
	/// <summary>
	/// Equal when the variants match and the payloads are both null or equal by value, so two
	/// separate createRowLimit(10) results compare equal.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual bool eq(global::genrap.fileformatold.types.query.DataLimit obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		if (this.variant == obj.variant) {
			if (((this.value == null) ? (obj.value == null) : (obj.value != null && global::com.ms.vjsharp.lang.ObjectImpl.equals(this.value, obj.value))) != false) {
				return true;
			}
		}
		return false;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(65)]
	public override bool Equals(object obj) {
		return (obj is global::genrap.fileformatold.types.query.DataLimit && this.eq((global::genrap.fileformatold.types.query.DataLimit)obj)) != false;
	}
	
	/// <summary>
	/// The starting value comes from the variant: 0*(0-79)+1601 = 1601 for fetchAll and
	/// 1*(1-79)+1601 = 1523 for rowLimit. A payload's hash is then XORed in, or TYPE_HASH when the
	/// payload is null. A zero result is stored as TYPE_HASH, because zero in hash marks the cache
	/// as empty.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(65)]
	public override int GetHashCode() {
		if (this.hash == 0) {
			int h = this.variant * (this.variant - 79) + 1601;
			if (this.value != null) {
				object obj = this.value;
				h ^= ((!(obj is string)) ? global::com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : global::com.ms.vjsharp.lang.StringImpl.hashCode((string)obj));
			}
			else {
				h ^= TYPE_HASH;
			}
			this.hash = ((h == 0) ? TYPE_HASH : h);
		}
		return this.hash;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser() {
		return new global::schema.runtime.accessors.traversers.SchemaTraverser((global::schema.runtime.accessors.traversers.VariantTraverser)new global::genrap.fileformatold.types.query.DataLimit.VariantTraverserImpl(this));
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(25)]
	public static global::genrap.fileformatold.types.query.DataLimit.Constr constructor() {
		return new global::genrap.fileformatold.types.query.DataLimit.Constr();
	}
	
	[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual new object MemberwiseClone() {
		global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	/// <summary>
	/// Single-use builder. Choose exactly one case by name, fill the rowLimit sub-builder if that
	/// case was chosen, call done, then call dispose.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr {
		
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private global::schema.runtime.accessors.constructors.SimpleConstr rowLimitConstr;
		
		/// <summary>
		/// -1 until a case is picked, then 0 or 1 to match variant. Both choose methods require -1,
		/// so a second pick fails.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private int chosen;
		
		/// <summary>
		/// Set only once, by done; dispose returns this same instance on every call.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private global::genrap.fileformatold.types.query.DataLimit resultOrNull;
		
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr() {
			this.rowLimitConstr = null;
			this.chosen = -1;
			this.resultOrNull = null;
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
			return new global::schema.runtime.accessors.constructors.UntypedConstr((global::schema.runtime.accessors.constructors.VariantConstr)new global::genrap.fileformatold.types.query.DataLimit.Constr.VariantConstrImpl(this));
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual global::genrap.fileformatold.types.query.DataLimit dispose() {
			global::schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
			return this.resultOrNull;
		}
		
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		
		/// <summary>
		/// Connects the owning Constr to the generic VariantConstr protocol; all state is kept in
		/// owner.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
		[global::com.ms.vjsharp.cor.InnerAttribute]
		[global::com.ms.vjsharp.cor.JavaFlags(32)]
		public class VariantConstrImpl : global::schema.runtime.accessors.constructors.VariantConstr {
			[global::com.ms.vjsharp.cor.JavaFlags(32770)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::genrap.fileformatold.types.query.DataLimit.Constr owner;
			
			/// <summary>
			/// Accepts only rowLimit, the only case with a payload, and opens a SimpleConstr that
			/// the caller fills with the int. Any other name throws, as does a call made after a
			/// case was already chosen.
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual global::schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
				global::schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
				if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, "rowLimit")) {
					this.owner.chosen = 1;
					this.owner.rowLimitConstr = global::schema.runtime.accessors.constructors.SimpleConstr.create();
					return new global::schema.runtime.accessors.constructors.UntypedConstr(this.owner.rowLimitConstr);
				}
				throw global::schema.runtime.err.SchemaException.err();
			}
			
			/// <summary>
			/// Chooses a case with no payload, and fetchAll is the only name accepted.
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual void untypedVariantConstr(string variantName) {
				global::schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
				if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, "fetchAll")) {
					this.owner.chosen = 0;
				}
				else {
					throw global::schema.runtime.err.SchemaException.err();
				}
			}
			
			/// <summary>
			/// Builds the result from chosen, reading the int out of the SimpleConstr when the case
			/// is rowLimit. It throws if no case was chosen (chosen still -1) or if done already
			/// ran.
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual void done() {
				global::schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
				switch (this.owner.chosen) {
					case 0: {
						this.owner.resultOrNull = global::genrap.fileformatold.types.query.DataLimit.createFetchAll();
						break;
					}
					case 1: {
						this.owner.resultOrNull = global::genrap.fileformatold.types.query.DataLimit.createRowLimit(this.owner.rowLimitConstr.dispose().asInt());
						break;
					}
					default: {
						throw global::schema.runtime.err.SchemaException.err();
					}
				}
			}
			
			[global::com.ms.vjsharp.cor.JavaFlags(32)]
			public VariantConstrImpl(global::genrap.fileformatold.types.query.DataLimit.Constr a) {
				this.owner = a;
				if (a == null) global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
			}
			
			[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual new object MemberwiseClone() {
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString() {
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
		}
		
		
	}
	
	/// <summary>
	/// Read-only view of one DataLimit, through which generic schema walkers read its case and
	/// payload.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	[global::com.ms.vjsharp.cor.JavaFlags(32)]
	[global::com.ms.vjsharp.cor.InnerAttribute]
	public class VariantTraverserImpl : global::schema.runtime.accessors.traversers.VariantTraverser {
		[global::com.ms.vjsharp.cor.JavaFlags(32770)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private readonly global::genrap.fileformatold.types.query.DataLimit owner;
		
		/// <summary>
		/// Returns null for fetchAll, which has no payload, and wraps the limit as an int simple
		/// value for rowLimit.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
			if (this.owner.isFetchAll()) {
				return null;
			}
			if (this.owner.isRowLimit()) {
				return new global::schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.owner.asRowLimit()));
			}
			throw global::schema.runtime.err.SchemaException.err();
		}
		
		/// <summary>
		/// Returns exactly the names that the Constr choose methods accept, so a traversed value
		/// can be built again by name.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual string getVariantName() {
			if (this.owner.isFetchAll()) {
				return "fetchAll";
			}
			if (this.owner.isRowLimit()) {
				return "rowLimit";
			}
			throw global::schema.runtime.err.SchemaException.err();
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(32)]
		public VariantTraverserImpl(global::genrap.fileformatold.types.query.DataLimit a) {
			this.owner = a;
			if (a == null) global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
		}
		
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
	}
	
}

}
}
}
}
