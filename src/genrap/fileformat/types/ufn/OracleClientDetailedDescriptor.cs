/*
 * An immutable record of two strings, address and database, used as the payload of the detailed
 * descriptor variant. Every instance is made by create or a setter, and each of these rejects null
 * before calling the private constructor, so both fields are never null. Setters return a changed
 * copy. Equality compares both strings, and the hash is computed on first use and cached.
 * traverser() exposes the fields by index (0 address, 1 database), and Constr rebuilds the record
 * in that same order: DetailedStructConstr hands out one string constructor per field, collects
 * each value when the next step begins, and dispose() calls create once done() has run.
 */
namespace genrap.fileformat.types.ufn {
using System;
using System.ComponentModel;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.err;
using genrap.fileformat.types;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class OracleClientDetailedDescriptor : ImmObject {
	public readonly static Schema SCHEMA;

	public const String TYPE_NAME = "OracleClientDetailedDescriptor";

	/// <summary>
	/// Starting value of the hash and its fallback when the mixed result is zero.
	/// </summary>
	private const int /*InternalType.Tag*/ TYPE_HASH = 508489512;

	//fields
	private int /*schema.blocks.id.Opt*/ hash;
	/// <summary>
	/// Field index 0 in the traverser and the builder; never null, because every path to the
	/// constructor checks it first.
	/// </summary>
	private readonly String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ address;
	private readonly String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ database;

	// constructors
	private OracleClientDetailedDescriptor(String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ address, String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ database) {
		this.hash = 0;
		this.address = address;
		this.database = database;
	}

	// smart constructors
	public static OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ create(String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ address, String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ database) {
		// The private constructor does no checks, so these checks are what keep both fields
		// non-null; a builder that never received a value also fails here.
		SchemaException.ensure(address != null);
		SchemaException.ensure(database != null);
		return new OracleClientDetailedDescriptor(address, database);
	}


	[JavaFlags(25)]
	public static Constr /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor.Constr*/ constructor() {
		return new Constr();
	}


	// methods
	public virtual String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ getAddress() {
		return this.address;
	}

	public virtual String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ getDatabase() {
		return this.database;
	}

	/// <summary>
	/// Returns a new record with the database carried over; the receiver is left unchanged.
	/// </summary>
	public virtual OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ setAddress(String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ address) {
		SchemaException.ensure(address != null);
		return new OracleClientDetailedDescriptor(address, this.database);
	}

	public virtual OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ setDatabase(String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ database) {
		SchemaException.ensure(database != null);
		return new OracleClientDetailedDescriptor(this.address, database);
	}

	public override bool Equals(Object /*schema.runtime.prelude.PRELUDE_any*/ obj) {
		return obj is OracleClientDetailedDescriptor && this.eq(((OracleClientDetailedDescriptor)obj));
	}

	public virtual bool /*schema.runtime.prelude.PRELUDE_bool*/ eq(OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ obj) {
		// A null argument gives false and the same reference gives true; otherwise both string
		// fields must be equal.
		return obj == null ? false : ((Object)this == (Object)obj) ? true : OracleClientDetailedDescriptor.eqAddress(this, obj) && OracleClientDetailedDescriptor.eqDatabase(this, obj);
	}

	private static bool /*schema.runtime.prelude.PRELUDE_bool*/ eqAddress(OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ o1, OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ o2) {
		String s1;
		String s2;
		s1 = o1.getAddress();
		s2 = o2.getAddress();
		// Two nulls count as equal and one null as unequal; otherwise StringImpl.equals compares
		// the contents.
		return s1 == null ? s2 == null ? true : false : s2 == null ? false : StringImpl.equals(s1, s2);
	}

	private static bool /*schema.runtime.prelude.PRELUDE_bool*/ eqDatabase(OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ o1, OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ o2) {
		String s1;
		String s2;
		s1 = o1.getDatabase();
		s2 = o2.getDatabase();
		return s1 == null ? s2 == null ? true : false : s2 == null ? false : StringImpl.equals(s1, s2);
	}

	/// <summary>
	/// For example, address "host" and database "db" give "{address=host, database=db}".
	/// </summary>
	public override String ToString() {
		StringBuffer __builder1;
		__builder1 = new StringBuffer();
		__builder1.append("{");
		__builder1.append("address=");
		__builder1.append(this.getAddress());
		__builder1.append(", ");
		__builder1.append("database=");
		__builder1.append(this.getDatabase());
		__builder1.append("}");
		return __builder1.ToString();
	}

	public override int GetHashCode() {
		if (this.hash == 0)  {
			int r;
			r = TYPE_HASH;
			// Each field gets its own offset before the XOR. Without them, equal address and
			// database strings would give h ^ h = 0 and cancel out; with offsets, (h+743603364) ^
			// (h+290080459) keeps both fields in the hash.
			r ^= StringImpl.hashCode(this.address) + 743603364;
			r ^= StringImpl.hashCode(this.database) + 290080459;
			// Zero means the cache is not yet filled, so a computed zero is stored as TYPE_HASH.
			this.hash = r != 0 ? r : TYPE_HASH;
		}
		return this.hash;
	}

	public virtual SchemaTraverser /*TRAVERSER<schema.runtime.prelude.PRELUDE_any>*/ traverser() {
		return new SchemaTraverser(new DetailedTraverser(this));
	}

	/// <summary>
	/// Adapter that presents the record to generic schema code as a struct whose fields are read by
	/// position.
	/// </summary>
	[InnerAttribute]
	[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	[JavaFlags(32)]
	public class DetailedTraverser : StructTraverser {

		/// <summary>
		/// Index 0 is address and index 1 is database, the same order DetailedStructConstr uses;
		/// any other index fails.
		/// </summary>
		public virtual SchemaTraverser /*TRAVERSER<schema.runtime.prelude.PRELUDE_any>*/ tryGetField(int fieldIndex) {
			switch (fieldIndex) {
			case 0:
				return new SchemaTraverser(SimpleVal.createString(this.descriptor.getAddress()));
			case 1:
				return new SchemaTraverser(SimpleVal.createString(this.descriptor.getDatabase()));
			default:
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// No field has a default value, so this answers false for every index.
		/// </summary>
		public virtual bool /*schema.runtime.prelude.PRELUDE_bool*/ isDefault(int fieldIndex) {
			return false;
		}

		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private /*OracleClientDetailedDescriptor*/ OracleClientDetailedDescriptor descriptor;
		public DetailedTraverser(OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ a) {
			this.descriptor = a;
		}

		[JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString((DetailedTraverser)(this));
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	/// <summary>
	/// Builder filled through asUntyped: request each field's constructor in order, call done(),
	/// then dispose().
	/// </summary>
	[JavaFlags(41)]
	public class Constr {

		/// <summary>
		/// Position of the next field to hand out; it goes 0 to 1 to 2, and done() requires 2.
		/// </summary>
		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int next;

		/// <summary>
		/// Set by done(); dispose() requires it, and done() requires it to be unset.
		/// </summary>
		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool isDone;

		/// <summary>
		/// Open constructor for the field currently being filled; disposePrevious reads its value
		/// and sets this back to null.
		/// </summary>
		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private SimpleConstr /*SimpleConstr<schema.runtime.prelude.PRELUDE_string>*/ addressConstrOrNull;

		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private SimpleConstr /*SimpleConstr<schema.runtime.prelude.PRELUDE_string>*/ databaseConstrOrNull;

		/// <summary>
		/// Filled by disposePrevious from the finished address constructor and passed to create by
		/// dispose().
		/// </summary>
		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ addressVal;

		[JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ databaseVal;

		[JavaFlags(2)]
		public Constr() {
			this.next = 0;
			this.isDone = false;
			this.addressConstrOrNull = null;
			this.databaseConstrOrNull = null;
		}

		public virtual UntypedConstr asUntyped() {
			return new UntypedConstr(new DetailedStructConstr(this));
		}

		/// <summary>
		/// Each call builds a new record from the collected values through create, which rejects a
		/// missing value.
		/// </summary>
		public virtual OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ dispose() {
			SchemaException.ensure(this.isDone);
			return OracleClientDetailedDescriptor.create(this.addressVal, this.databaseVal);
		}

		[JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString((Constr)(this));
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[JavaFlags(32)]
		public class DetailedStructConstr : StructConstr {

			/// <summary>
			/// First collects the value of the field handed out before, then hands out the next
			/// field. The first call returns the address constructor (next 0 to 1), the second
			/// returns the database constructor (next 1 to 2), and a third fails.
			/// </summary>
			public virtual UntypedConstr nextFieldConstr() {
				this.disposePrevious();
				switch (this.owner.next++) {
				case 0:
					this.owner.addressConstrOrNull = /*SimpleConstr<schema.runtime.prelude.PRELUDE_string>*/SimpleConstr.create();
					return new UntypedConstr(this.owner.addressConstrOrNull);
				case 1:
					this.owner.databaseConstrOrNull = /*SimpleConstr<schema.runtime.prelude.PRELUDE_string>*/SimpleConstr.create();
					return new UntypedConstr(this.owner.databaseConstrOrNull);
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field is optional, so after collecting the pending field this always ends in the
			/// failing default case.
			/// </summary>
			public virtual void  skipNextOptField() {
				this.disposePrevious();
				switch (this.owner.next++) {
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default value, so skipping one always fails.
			/// </summary>
			public virtual void  skipNextDefField() {
				throw SchemaException.err();
			}

			public virtual void  done() {
				bool b;
				b = true;
				// This parses as (isDone == true) == false, so it holds only while isDone is
				// false, which makes a second done() fail.
				SchemaException.ensure(this.owner.isDone == b == false);
				SchemaException.ensure(this.owner.next == 2);
				// With next at 2 this collects the database value, which has no later
				// nextFieldConstr call to collect it.
				this.disposePrevious();
				this.owner.isDone = b;
			}

			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private /*OracleClientDetailedDescriptor.Constr*/ OracleClientDetailedDescriptor.Constr owner;
			/// <summary>
			/// next - 1 is the field handed out last: -1 means none yet, so nothing happens; 0
			/// collects address; 1 collects database. Dropping the constructor reference afterwards
			/// leaves only the extracted string.
			/// </summary>
			private void  disposePrevious() {
				switch (this.owner.next - 1) {
				case -1:
					break;
				case 0:
					SchemaException.ensure(this.owner.addressConstrOrNull != null);
					this.owner.addressVal = this.owner.addressConstrOrNull.dispose().asString();
					this.owner.addressConstrOrNull = null;
					break;
				case 1:
					SchemaException.ensure(this.owner.databaseConstrOrNull != null);
					this.owner.databaseVal = this.owner.databaseConstrOrNull.dispose().asString();
					this.owner.databaseConstrOrNull = null;
					break;
				default:
					throw SchemaException.err();
				}
			}

			public DetailedStructConstr(OracleClientDetailedDescriptor.Constr /*OracleClientDetailedDescriptor.Constr*/ a) {
				this.owner = a;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString((DetailedStructConstr)(this));
			}
		}
	}
	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
