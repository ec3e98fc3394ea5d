/*
 * An immutable tagged union with three cases: a TNS name string (tag 0), an
 * OracleClientDetailedDescriptor holding address and database (tag 1), or an unknown variant with
 * no payload (tag 2), which is one shared instance. Values come from the static create and mk
 * methods, or step by step from Constr: its DescriptorVariantConstr takes one variant name, hands
 * back a constructor for that variant's payload, and done() stores the finished value that
 * dispose() then returns. Readers test the tag with isX before calling asX, or walk the value
 * generically through traverser(), which reports the variant name and a traverser for the payload.
 * Equality compares tag and payload, and the hash is computed on first use and cached.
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
using ocean.common;
using genrap.fileformat.types;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class OracleClientDescriptor : ImmObject {
	public readonly static Schema SCHEMA;

	public const String TYPE_NAME = "OracleClientDescriptor";

	/// <summary>
	/// Seeds no hash itself; GetHashCode mixes it in when there is no payload and falls back to it
	/// when the mixed result is zero.
	/// </summary>
	private const int /*InternalType.Tag*/ TYPE_HASH = -323234984;

	//fields
	private int /*schema.blocks.id.Opt*/ hash;
	/// <summary>
	/// createUnknownVariant returns this one instance, so every unknown-variant value is the same
	/// reference with a null payload.
	/// </summary>
	private readonly static OracleClientDescriptor CONST_UNKNOWNVARIANT = new OracleClientDescriptor(2);
	/// <summary>
	/// Tag read by every isX method: 0 tnsname, 1 detailed, 2 unknownVariant.
	/// </summary>
	private readonly int /*schema.blocks.simpleschema.value.SVariant*/ variant;
	/// <summary>
	/// Holds a String for tag 0, an OracleClientDetailedDescriptor for tag 1, and null for tag 2;
	/// the asX methods cast it to the type for their tag.
	/// </summary>
	private readonly Object /*schema.blocks.simpleschema.value.SVar*/ value;


	// constructors
	private OracleClientDescriptor(int /*schema.blocks.simpleschema.value.MT_SimpleVariant*/ variant) {
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}

	private OracleClientDescriptor(int /*schema.blocks.simpleschema.value.MT_SimpleVariant*/ variant, Object /*schema.blocks.simpleschema.value.MT_SimpleVar*/ value) {
		this.hash = 0;
		// Payload-carrying variants reject null here, so createTnsname(null) and
		// createDetailed(null) fail instead of building a value that looks like the unknown
		// variant.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	// smart constructors
	public static OracleClientDescriptor /*genrap.fileformat.types.ufn.OracleClientDescriptor*/ createTnsname(String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ value) {
		return new OracleClientDescriptor(0, value);
	}

	public static OracleClientDescriptor /*genrap.fileformat.types.ufn.OracleClientDescriptor*/ createDetailed(OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ value) {
		return new OracleClientDescriptor(1, value);
	}

	public static OracleClientDescriptor /*genrap.fileformat.types.ufn.OracleClientDescriptor*/ createUnknownVariant() {
		return CONST_UNKNOWNVARIANT;
	}

	/// <summary>
	/// Builds the inner record first, so a null address or database fails in
	/// OracleClientDetailedDescriptor.create before any descriptor exists.
	/// </summary>
	public static OracleClientDescriptor /*genrap.fileformat.types.ufn.OracleClientDescriptor*/ mkDetailed(String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ address, String /*schema.runtime.types.tuple.TUPLE<schema.runtime.prelude.PRELUDE_string>*/ database) {
		return createDetailed(OracleClientDetailedDescriptor.create(address, database));
	}


	[JavaFlags(25)]
	public static Constr /*genrap.fileformat.types.ufn.OracleClientDescriptor.Constr*/ constructor() {
		return new Constr();
	}

	// methods
	public virtual bool /*schema.runtime.prelude.PRELUDE_bool*/ isTnsname() {
		return this.variant == 0;
	}

	public virtual String /*schema.runtime.prelude.PRELUDE_string*/ asTnsname() {
		// Checking the tag first turns a call on the wrong variant into a SchemaException rather
		// than a failed cast.
		SchemaException.ensure(this.isTnsname());
		return /*FromString*/((String)this.value);
	}

	public virtual bool /*schema.runtime.prelude.PRELUDE_bool*/ isDetailed() {
		return this.variant == 1;
	}

	public virtual OracleClientDetailedDescriptor /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor*/ asDetailed() {
		SchemaException.ensure(this.isDetailed());
		return ((OracleClientDetailedDescriptor)(this.value));
	}

	public virtual bool /*schema.runtime.prelude.PRELUDE_bool*/ isUnknownVariant() {
		return this.variant == 2;
	}

	/// <summary>
	/// Does nothing for tags 0 to 2 and fails through Err.errM for any other tag.
	/// </summary>
	public virtual void  match() {
		if (this.isTnsname())  {
		} else if (this.isDetailed())  {
		} else if (this.isUnknownVariant())  {
		} else  {
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Like match, but also calls the accessor for the active variant, so the tag check and payload
	/// cast run; the results are discarded.
	/// </summary>
	public virtual void  matchUnpack() {
		if (this.isTnsname())  {
			this.asTnsname();
		} else if (this.isDetailed())  {
			this.asDetailed();
		} else if (this.isUnknownVariant())  {
		} else  {
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// For example, tnsname "ORCL" gives "tnsname(ORCL)", and a detailed value with address "host"
	/// and database "db" gives "detailed({address=host, database=db})" through the inner ToString.
	/// </summary>
	public override String ToString() {
		if (this.isTnsname())  {
			return new StringBuffer().append("tnsname(").append(this.asTnsname()).append(")").ToString();
		}
		if (this.isDetailed())  {
			return new StringBuffer().append("detailed(").append((Object)this.asDetailed()).append(")").ToString();
		}
		if (this.isUnknownVariant())  {
			return "unknownVariant";
		}
		throw SchemaException.err();
	}

	public virtual bool /*schema.runtime.prelude.PRELUDE_bool*/ eq(OracleClientDescriptor /*genrap.fileformat.types.ufn.OracleClientDescriptor*/ obj) {
		// A null argument gives false and the same reference gives true; otherwise the tags must
		// match and the payloads must both be null or be Equals to each other.
		return obj == null ? false : ((Object)this == (Object)obj) ? true : this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
	}

	public override bool Equals(Object /*schema.runtime.prelude.PRELUDE_any*/ obj) {
		return obj is OracleClientDescriptor && this.eq(((OracleClientDescriptor)obj));
	}

	public override int GetHashCode() {
		if (this.hash == 0)  {
			Object o;
			int r;
			// The seed depends only on the tag: tag 0 gives 0*(-79)+1601 = 1601, tag 1 gives
			// 1*(-78)+1601 = 1523, and tag 2 gives 2*(-77)+1601 = 1447.
			r = this.variant * (this.variant - 79) + 1601;
			o = this.value;
			if (o != null)  {
				// A String payload is hashed with StringImpl.hashCode and any other payload with
				// ObjectImpl.hashCode, and the result is XORed into the seed.
				r ^= !(o is String) ? ObjectImpl.hashCode((o)) : StringImpl.hashCode((String)(o));
			} else  {
				r ^= TYPE_HASH;
			}
			// Zero marks the cache as not yet filled, so a computed zero is stored as TYPE_HASH to
			// avoid recomputing on every call.
			this.hash = r != 0 ? r : TYPE_HASH;
		}
		return this.hash;
	}

	public virtual SchemaTraverser /*TRAVERSER<schema.runtime.prelude.PRELUDE_any>*/ traverser() {
		return new SchemaTraverser(new DescriptorTraverser(this));
	}

	/// <summary>
	/// Adapter that presents one descriptor to generic schema code as a variant: a name from
	/// getVariantName and a payload from tryGetValue.
	/// </summary>
	[InnerAttribute]
	[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	[JavaFlags(32)]
	public class DescriptorTraverser : VariantTraverser {
		/// <summary>
		/// Wraps a tnsname string as a SimpleVal, delegates a detailed payload to its own
		/// traverser, and returns null for the unknown variant, which has no payload.
		/// </summary>
		public virtual SchemaTraverser /*TRAVERSER<schema.runtime.prelude.PRELUDE_any>*/ tryGetValue() {
			if (this.descriptor.isTnsname())  {
				return new SchemaTraverser(SimpleVal.createString(this.descriptor.asTnsname()));
			}
			if (this.descriptor.isDetailed())  {
				return this.descriptor.asDetailed().traverser();
			}
			if (this.descriptor.isUnknownVariant())  {
				return null;
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// These names are the same strings DescriptorVariantConstr accepts, so a traversed value
		/// can be rebuilt through Constr.
		/// </summary>
		public virtual String getVariantName() {
			if (this.descriptor.isTnsname())  {
				return "tnsname";
			}
			if (this.descriptor.isDetailed())  {
				return "detailed";
			}
			if (this.descriptor.isUnknownVariant())  {
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private /*OracleClientDescriptor*/ OracleClientDescriptor descriptor;
		public DescriptorTraverser(OracleClientDescriptor /*genrap.fileformat.types.ufn.OracleClientDescriptor*/ a) {
			this.descriptor = a;
		}

		[JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString((DescriptorTraverser)(this));
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	/// <summary>
	/// Builder used in a fixed order: choose one variant through asUntyped, fill in its payload
	/// constructor, call done(), then read the value with dispose().
	/// </summary>
	[JavaFlags(41)]
	public class Constr { 

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private SimpleConstr /*SimpleConstr<schema.runtime.prelude.PRELUDE_string>*/ tnsnameConstr;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private OracleClientDetailedDescriptor.Constr /*genrap.fileformat.types.ufn.OracleClientDetailedDescriptor.Constr*/ detailedConstr;

		/// <summary>
		/// -1 until a variant is chosen, then the tag of the chosen variant; done() uses it to
		/// decide which payload constructor to read.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private int chosen;

		/// <summary>
		/// Set once by done(); dispose() fails while it is still null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private /*OracleClientDescriptor*/ OracleClientDescriptor resultOrNull;

		[JavaFlags(2)]
		public Constr() {
			this.tnsnameConstr = null;
			this.detailedConstr = null;
			this.chosen =  - 1;
			this.resultOrNull = null;
		}

		public virtual UntypedConstr asUntyped() {
			return new UntypedConstr(new DescriptorVariantConstr(this));
		}

		/// <summary>
		/// Can be called more than once after done() and returns the same instance each time.
		/// </summary>
		public virtual OracleClientDescriptor /*genrap.fileformat.types.ufn.OracleClientDescriptor*/ dispose() {
			SchemaException.ensure(this.resultOrNull != null);
			return this.resultOrNull;
		}

		[JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString((Constr)(this));
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
		[JavaFlags(32)]
		public class DescriptorVariantConstr : VariantConstr {

			/// <summary>
			/// Only for variants with a payload, and only once per builder, since chosen must still
			/// be -1. It records the tag and returns the payload constructor, which the caller must
			/// finish before done(). Any other name, including "unknownVariant", fails.
			/// </summary>
			public virtual UntypedConstr typedVariantConstr(String variantName) {
				SchemaException.ensure(this.owner.chosen ==  - 1);
				if (StringImpl.equals(variantName, "tnsname"))  {
					this.owner.chosen = 0;
					this.owner.tnsnameConstr = /*SimpleConstr<schema.runtime.prelude.PRELUDE_string>*/SimpleConstr.create();
					return new UntypedConstr(this.owner.tnsnameConstr);
				}
				if (StringImpl.equals(variantName, "detailed"))  {
					this.owner.chosen = 1;
					this.owner.detailedConstr = OracleClientDetailedDescriptor.constructor();
					return this.owner.detailedConstr.asUntyped();
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// The payload-free counterpart of typedVariantConstr: only "unknownVariant" is
			/// accepted, and there is nothing to fill in before done().
			/// </summary>
			public virtual void  untypedVariantConstr(String variantName) {
				SchemaException.ensure(this.owner.chosen ==  - 1);
				if (StringImpl.equals(variantName, "unknownVariant"))  {
					this.owner.chosen = 2;
				} else  {
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Fails if run twice, or if no variant was chosen, because -1 reaches the default
			/// case. For tag 0 the string is read from the finished SimpleConstr; for tag 1 the
			/// inner builder's dispose() supplies the record.
			/// </summary>
			public virtual void  done() {
				SchemaException.ensure(this.owner.resultOrNull == null);
				switch (this.owner.chosen) {
				case 0:
					this.owner.resultOrNull = OracleClientDescriptor.createTnsname(this.owner.tnsnameConstr.dispose().asString());
					break;
				case 1:
					this.owner.resultOrNull = OracleClientDescriptor.createDetailed(this.owner.detailedConstr.dispose());
					break;
				case 2:
					this.owner.resultOrNull = OracleClientDescriptor.createUnknownVariant();
					break;
				default:
					throw SchemaException.err();
				}
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private /*OracleClientDescriptor.Constr*/ OracleClientDescriptor.Constr owner;
			public DescriptorVariantConstr(OracleClientDescriptor.Constr /*OracleClientDescriptor.Constr*/ a) {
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
				return ObjectImpl.jloToString((DescriptorVariantConstr)(this));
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
