/*
 * Represents an immutable tagged union that says how a client reaches an Oracle database: a
 * tnsname string, a detailed address/database descriptor, or an unknown variant with no payload.
 * An integer tag selects the case, and one object slot holds the payload, which is read back only
 * through the is/as accessor pairs. The nested Constr builds an instance through the schema
 * runtime's variant-constructor protocol, in this order: choose one variant, fill its
 * sub-constructor, call done, then dispose. VariantTraverserImpl walks an existing instance the
 * other way, reporting the variant name and a traverser over its payload.
 */
using System;

using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.config
{
	public class OracleClientDescriptor : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(OracleClientDescriptor));
		public const String TYPE_NAME = "OracleClientDescriptor";
		private const int TYPE_HASH = -323234984;
		/// <summary>
		/// Cached hash code; 0 means not yet computed, so GetHashCode fills it lazily on the first
		/// call.
		/// </summary>
		int hash;
		/// <summary>
		/// Shared instance for the payload-free unknown variant; createUnknownVariant always
		/// returns it, so every unknown variant built that way is the same object.
		/// </summary>
		static readonly OracleClientDescriptor CONST_UNKNOWNVARIANT = new OracleClientDescriptor(2);
		/// <summary>
		/// Tag for the case held: 0 is tnsname, 1 is detailed and 2 is unknownVariant; the is*
		/// methods test against these numbers.
		/// </summary>
		private readonly int variant;
		private readonly Object value;

		OracleClientDescriptor(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		OracleClientDescriptor(int variant, Object value)
		{
			hash = 0;
			// Payload-carrying variants must have a non-null value; a null tnsname or detailed
			// descriptor raises a SchemaException here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static OracleClientDescriptor createTnsname(String value)
		{
			return new OracleClientDescriptor(0, value);
		}

		public static OracleClientDescriptor createDetailed(OracleClientDetailedDescriptor value)
		{
			return new OracleClientDescriptor(1, value);
		}

		public static OracleClientDescriptor createUnknownVariant()
		{
			return OracleClientDescriptor.CONST_UNKNOWNVARIANT;
		}

		public static OracleClientDescriptor mkDetailed(String address, String database)
		{
			return createDetailed(OracleClientDetailedDescriptor.create(address, database));
		}

		public virtual bool isTnsname()
		{
			return variant == 0;
		}

		/// <summary>
		/// Throws through SchemaException.ensure when called on another variant, so callers test
		/// isTnsname first.
		/// </summary>
		public virtual String asTnsname()
		{
			SchemaException.ensure(isTnsname());
			return System.Convert.ToString(value);
		}

		public virtual bool isDetailed()
		{
			return variant == 1;
		}

		public virtual OracleClientDetailedDescriptor asDetailed()
		{
			SchemaException.ensure(isDetailed());
			return (OracleClientDetailedDescriptor) value;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}

		/// <summary>
		/// Only checks that the tag is one of the three known cases, and otherwise throws the error
		/// built by Err.errM; it extracts nothing.
		/// </summary>
		public virtual void match()
		{
			if (isTnsname())
			{
				return;
			}
			if (isDetailed())
			{
				return;
			}
			if (isUnknownVariant())
			{
				return;
			}
			throw Err.errM(this);
		}

		/// <summary>
		/// Like match, but also calls the accessor for the held case, so the as* tag check runs as
		/// well; the results are discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isTnsname())
			{
				asTnsname();
				return;
			}
			else if (isDetailed())
			{
				asDetailed();
				return;
			}
			else if (isUnknownVariant())
			{
				return;
			}
			throw Err.errM(this);
		}

		/// <summary>
		/// Renders the payload inside the variant name, for example a tnsname of ORCL gives
		/// tnsname(ORCL).
		/// </summary>
		public override String ToString()
		{
			if (isTnsname())
			{
				return (("tnsname(" + asTnsname()) + ")");
			}
			if (isDetailed())
			{
				return (("detailed(" + asDetailed()) + ")");
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(OracleClientDescriptor obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// Requires the same tag and equal payloads; for the unknown variant both payloads
				// are null, so any two unknown instances compare equal.
				if (value == null ? obj.value == null : ((((Object) value)).Equals((Object)obj.value)))
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals(Object obj)
		{
			return (obj is OracleClientDescriptor) && eq((OracleClientDescriptor) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag-dependent seed: variant 0 gives 1601, variant 1 gives 1*(-78)+1601 = 1523,
				// and variant 2 gives 2*(-77)+1601 = 1447.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					Object v = value;
					h ^= (v is String) ? StringImpl.hashCode((String) v) : (((Object) (v)).GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed 0 would look uncached and be recomputed on every call, so it is
				// replaced by TYPE_HASH.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		public class Constr
		{
			SimpleConstr tnsnameConstr;
			OracleClientDetailedDescriptor.Constr detailedConstr;
			/// <summary>
			/// Stays -1 until a variant is picked, then holds the same 0/1/2 tag codes as the outer
			/// class.
			/// </summary>
			int chosen;
			OracleClientDescriptor resultOrNull;

			public Constr()
			{
				tnsnameConstr = null;
				detailedConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			/// <summary>
			/// Returns the instance built by done; calling it before done raises a SchemaException.
			/// </summary>
			public virtual OracleClientDescriptor dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			public class VariantConstrImpl : VariantConstr
			{
				Constr outer;

				/// <summary>
				/// Accepts only tnsname and detailed, the cases that carry payloads, and returns an
				/// untyped constructor the caller must fill before done. A second choice on the
				/// same Constr fails the chosen == -1 check.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					SchemaException.ensure(outer.chosen == -1);
					if (variantName.Equals((Object)"tnsname"))
					{
						outer.chosen = 0;
						outer.tnsnameConstr = SimpleConstr.create();
						return new UntypedConstr(outer.tnsnameConstr);
					}
					else if (variantName.Equals((Object)"detailed"))
					{
						outer.chosen = 1;
						outer.detailedConstr = OracleClientDetailedDescriptor.constructor();
						return outer.detailedConstr.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Selects the payload-free unknownVariant; any other name, including a payload
				/// variant, is rejected.
				/// </summary>
				public virtual void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure(outer.chosen == -1);
					if (variantName.Equals((Object)"unknownVariant"))
					{
						outer.chosen = 2;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					// done may run only once, because a second call finds resultOrNull already
					// set; with no variant chosen, the default branch throws.
					SchemaException.ensure(outer.resultOrNull == null);
					switch (outer.chosen)
					{
						case 0:
							outer.resultOrNull = OracleClientDescriptor.createTnsname(outer.tnsnameConstr.dispose().asString());
							break;
						case 1:
							outer.resultOrNull = OracleClientDescriptor.createDetailed(outer.detailedConstr.dispose());
							break;
						case 2:
							outer.resultOrNull = OracleClientDescriptor.createUnknownVariant();
							break;
						default:
							throw SchemaException.err();
					}
				}

				public VariantConstrImpl(Constr outer)
				{
					this.outer = outer;
				}
			}
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		public class VariantTraverserImpl : VariantTraverser
		{
			OracleClientDescriptor outer;

			/// <summary>
			/// Returns null for the unknown variant, which has no payload to traverse; payload
			/// variants give a string value or the descriptor's own struct traverser.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (outer.isTnsname())
				{
					return new SchemaTraverser(SimpleVal.createString(outer.asTnsname()));
				}
				else if (outer.isDetailed())
				{
					return outer.asDetailed().traverser();
				}
				else if (outer.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// These names match the ones Constr.VariantConstrImpl accepts, so a traversed value
			/// can be rebuilt through the constructor.
			/// </summary>
			public virtual String getVariantName()
			{
				if (outer.isTnsname())
				{
					return "tnsname";
				}
				else if (outer.isDetailed())
				{
					return "detailed";
				}
				else if (outer.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public VariantTraverserImpl(OracleClientDescriptor outer)
			{
				this.outer = outer;
			}
		}
	}
}
