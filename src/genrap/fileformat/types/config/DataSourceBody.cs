/*
 * Models a tagged value with two cases: case 0 carries an ODBCDriverInfo payload, and case 1 is a
 * payload-free unknown case held as one shared instance. Values are immutable. Callers test the
 * case with isOdbc or isUnknownVariant before reading the payload through asOdbc. Untyped schema
 * accessors build values through the nested Constr, which picks one case by name and then finishes
 * with done and dispose. They read values through VariantTraverserImpl, which reports the case
 * name and, for the ODBC case, the payload's own traverser.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using System;
using System.ComponentModel;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.config {

	using System;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSourceBody : ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(DataSourceBody));
		public const String TYPE_NAME = "DataSourceBody";
		private new const int TYPE_HASH = 2051021767;
		[NonSerialized]
		private int hash = 0;
		/// <summary>
		/// Every unknown-case value is this one instance, since the case has no payload to tell
		/// instances apart.
		/// </summary>
		private static readonly DataSourceBody CONST_UNKNOWNVARIANT = new DataSourceBody(1);
		/// <summary>
		/// 0 selects the ODBC case and 1 the unknown case; match, ToString and the traverser throw
		/// on any other value.
		/// </summary>
		private readonly int variant;
		private readonly Object value;
		private DataSourceBody(int variant) {
			this.variant = variant;
			this.value = null;
		}
		private DataSourceBody(int variant, Object value) {
			// A payload-carrying case must have a payload, so a null value fails here rather than
			// later surfacing as a null from asOdbc.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static DataSourceBody createOdbc(ODBCDriverInfo value) {
			return new DataSourceBody(0, value);
		}
		public static DataSourceBody createUnknownVariant() {
			return CONST_UNKNOWNVARIANT;
		}
		public static DataSourceBody mkOdbc(String name, ODBCParameters parameters, ODBCDriverKind kind, bool advExprs) {
			return createOdbc(ODBCDriverInfo.create(name, parameters, kind, advExprs));
		}
		public virtual bool isOdbc() {
			return variant == 0;
		}
		public virtual ODBCDriverInfo asOdbc() {
			// Reading the payload of the unknown case fails this check instead of returning null.
			SchemaException.ensure(isOdbc());
			return (ODBCDriverInfo)value;
		}
		public virtual bool isUnknownVariant() {
			return (variant == 1);
		}
		public virtual void match() {
			if (isOdbc()) {
			}
			else if (isUnknownVariant()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		public virtual void matchUnpack() {
			if (isOdbc()) {
				// The result is discarded; the call only runs asOdbc's case check.
				asOdbc();
			}
			else if (isUnknownVariant()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		public override String ToString() {
			if (isOdbc()) {
				// An ODBC value renders as odbc( followed by the payload's ToString and a closing
				// parenthesis; the unknown case renders as its bare name.
				return "" + ("odbc(") + (asOdbc()) + (")");
			}
			else if (isUnknownVariant()) {
				return "unknownVariant";
			}
			else {
				throw SchemaException.err();
			}
		}
		public virtual bool eq(DataSourceBody obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (variant == obj.variant) {
				// The endless loop serves as a block that break can leave: every mismatch breaks
				// out to return false, and reaching the end returns true. Two unknown-case values
				// both have null payloads, so they compare equal.
				for (;;) {
					if (value == null) {
						if (obj.value != null) {
							break;
						}
					}
					else if (obj.value == null || !value.Equals(obj.value)) {
						break;
					}
					return true;
				}
			}
			return false;
		}
		public override bool Equals(Object obj) {
			return obj is DataSourceBody && eq((DataSourceBody)obj);
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// Worked values: case 0 gives 0*(0-79)+1601 = 1601, and case 1 gives 1*(1-79)+1601
				// = 1523. The ODBC case then XORs in the payload's hash, while the unknown case,
				// having no payload, XORs in TYPE_HASH.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					Object o = value;
					h ^= (o is String ? StringImpl.hashCode((String)o) : ObjectImpl.hashCode(o));
				}
				else {
					h ^= TYPE_HASH;
				}
				// A result of 0 is swapped for TYPE_HASH so that the cache check above does not
				// recompute on every call.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}
		[JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(41)]
		public class Constr {
			private ODBCDriverInfo.Constr odbcConstr;
			/// <summary>
			/// Stays -1 until a case is chosen, then holds 0 or 1, matching the variant numbers.
			/// </summary>
			private int chosen;
			private DataSourceBody resultOrNull;
			[JavaFlags(2)]
			public Constr() {
				this.odbcConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new VariantConstrImpl(this));
			}
			public virtual DataSourceBody dispose() {
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantConstrImpl : VariantConstr {
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr cha;
				public virtual UntypedConstr typedVariantConstr(String variantName) {
					// A case may be chosen only once per builder; a second choice, typed or
					// untyped, fails here.
					SchemaException.ensure(this.cha.chosen == -1);
					if (StringImpl.equals(variantName, "odbc")) {
						this.cha.chosen = 0;
						// The nested builder is kept so that done can collect the driver info the
						// caller fills in through the returned untyped view.
						this.cha.odbcConstr = ODBCDriverInfo.constructor();
						return this.cha.odbcConstr.asUntyped();
					}
					else {
						throw SchemaException.err();
					}
				}
				public virtual void untypedVariantConstr(String variantName) {
					SchemaException.ensure(this.cha.chosen == -1);
					// Only the payload-free unknown case is accepted here; odbc has to go through
					// typedVariantConstr, which returns a builder for its payload.
					if (StringImpl.equals(variantName, "unknownVariant")) {
						this.cha.chosen = 1;
					}
					else {
						throw SchemaException.err();
					}
				}
				public virtual void done() {
					// done may run only once, because a second call finds the result already set.
					SchemaException.ensure(this.cha.resultOrNull == null);
					switch (this.cha.chosen) {
					case 0:
						this.cha.resultOrNull = DataSourceBody.createOdbc(this.cha.odbcConstr.dispose());
						break;
					case 1:
						this.cha.resultOrNull = DataSourceBody.createUnknownVariant();
						break;
					default:
						// Reached when no case was chosen, leaving chosen at -1.
						throw SchemaException.err();
					}
				}
				public VariantConstrImpl(Constr a) {
					cha = a;
					if (a == null) {
						ObjectImpl.getClass(a);
					}
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : VariantTraverser {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private DataSourceBody chb;
			/// <summary>
			/// Returns the payload's traverser for the ODBC case, and null for the unknown case,
			/// which has no payload to walk.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				if (this.chb.isOdbc()) {
					return this.chb.asOdbc().traverser();
				}
				else if (this.chb.isUnknownVariant()) {
					return null;
				}
				else {
					throw SchemaException.err();
				}
			}
			public virtual String getVariantName() {
				if (this.chb.isOdbc()) {
					return "odbc";
				}
				else if (this.chb.isUnknownVariant()) {
					return "unknownVariant";
				}
				else {
					throw SchemaException.err();
				}
			}
			public VariantTraverserImpl(DataSourceBody a) {
				chb = a;
				if (a == null) {
					ObjectImpl.getClass(a);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
