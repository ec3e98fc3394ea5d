/*
 * Represents a parameter's default value as an immutable tagged union with five variants: an
 * expression (0), a literal string (1), and the payload-free cases none (2), notSet (3) and
 * unknownVariant (4). Callers build instances through the create* factories, which reuse one
 * shared instance for each payload-free variant. They then test the variant with the is*
 * predicates and read payloads with the as* accessors, which throw unless the variant matches. The
 * nested Constr builds a value step by step through a generic variant-constructor protocol, and
 * ValueTraverser exposes an existing value to generic schema traversal by variant name and
 * payload.
 */
using System;
using System.ComponentModel;

namespace genrap.fileformat.types.document
{

	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
	using SimpleVal = schema.runtime.accessors.types.SimpleVal;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;
	using Schema = schema.runtime.types.Schema;
	using Err = ocean.common.Err;
	using ValueExpr = genrap.fileformat.types.expr.ValueExpr;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using com.ms.vjsharp.cor;

	public class SingleValueParamDefault : ImmObject
	{

		public static readonly Schema SCHEMA = new Schema(typeof(SingleValueParamDefault));

		public const string TYPE_NAME = "SingleValueParamDefault";

		/// <summary>
		/// Fallback hash that is mixed in for payload-free variants and substituted whenever the
		/// computed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1188823683;

		/// <summary>
		/// Lazily computed hash cache. Zero means not yet computed, which is why GetHashCode never
		/// stores zero.
		/// </summary>
		private int hash;

		/// <summary>
		/// Shared singletons for the three payload-free variants, so createNone, createNotSet and
		/// createUnknownVariant return the same instance on every call; their value is null.
		/// </summary>
		private static readonly SingleValueParamDefault CONST_NONE = new SingleValueParamDefault(2);

		private static readonly SingleValueParamDefault CONST_NOTSET = new SingleValueParamDefault(3);

		private static readonly SingleValueParamDefault CONST_UNKNOWNVARIANT = new SingleValueParamDefault(4);

		/// <summary>
		/// Variant tag from 0 to 4. Every is* predicate, and with them ToString, traversal and
		/// hashing, dispatch on it.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Payload: a ValueExpr for variant 0, a string for variant 1, and null for the other
		/// variants.
		/// </summary>
		private readonly object value;

		/// <summary>
		/// Used only for the payload-free singletons; it leaves value null.
		/// </summary>
		private SingleValueParamDefault(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Payload constructor. It rejects a null payload with a SchemaException, so
		/// createExpr(null) and createVal(null) fail here.
		/// </summary>
		private SingleValueParamDefault(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static SingleValueParamDefault createExpr(ValueExpr value)
		{
			return new SingleValueParamDefault(0, value);
		}

		public static SingleValueParamDefault createVal(string value)
		{
			return new SingleValueParamDefault(1, value);
		}

		/// <summary>
		/// Returns the shared instance rather than allocating, so two none values are also the same
		/// reference.
		/// </summary>
		public static SingleValueParamDefault createNone()
		{
			return CONST_NONE;
		}

		public static SingleValueParamDefault createNotSet()
		{
			return CONST_NOTSET;
		}

		public static SingleValueParamDefault createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		public virtual bool isExpr()
		{
			return variant == 0;
		}

		public virtual ValueExpr asExpr()
		{
			// Throws a SchemaException when called on any other variant, so check isExpr first.
			SchemaException.ensure(isExpr());
			return (ValueExpr) value;
		}

		public virtual bool isVal()
		{
			return variant == 1;
		}

		public virtual string asVal()
		{
			SchemaException.ensure(isVal());
			// Only createVal stores variant 1, so the payload here is the string it was given.
			return System.Convert.ToString(value);
		}

		public virtual bool isNone()
		{
			return variant == 2;
		}

		public virtual bool isNotSet()
		{
			return variant == 3;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 4;
		}

		/// <summary>
		/// Dispatch skeleton with empty branches. It throws through Err.errM only for a tag outside
		/// 0 to 4.
		/// </summary>
		public virtual void match()
		{
			if (isExpr())
			{
			}
			else if (isVal())
			{
			}
			else if (isNone())
			{
			}
			else if (isNotSet())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but for the two payload variants it also calls the matching as* accessor and
		/// discards the result.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isExpr())
			{
				asExpr();
			}
			else if (isVal())
			{
				asVal();
			}
			else if (isNone())
			{
			}
			else if (isNotSet())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Payload variants render as expr(...) or val(...), so createVal("x") prints val(x); the
		/// other variants print as their variant names.
		/// </summary>
		public override string ToString()
		{
			if (isExpr())
			{
				return "expr(" + asExpr() + ")";
			}

			if (isVal())
			{
				return "val(" + asVal() + ")";
			}

			if (isNone())
			{
				return "none";
			}

			if (isNotSet())
			{
				return "notSet";
			}

			if (isUnknownVariant())
			{
				return "unknownVariant";
			}

			throw SchemaException.err();
		}

		/// <summary>
		/// Structural equality: the variant tags must match, and when there is a payload the
		/// payloads must be equal by Equals. Two payload-free instances of one variant compare
		/// equal even if they are different references.
		/// </summary>
		public virtual bool eq(SingleValueParamDefault obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (obj == this)
			{
				return true;
			}

			if (variant != obj.variant)
			{
				return false;
			}

			if (value == null)
			{
				if (obj.value != null)
				{
					return false;
				}
			}
			else
			{
				if (obj.value == null || !value.Equals(obj.value))
				{
					return false;
				}
			}

			return true;
		}

		public override bool Equals(object obj)
		{
			// Delegates to eq after a type check, so null or an object of another type yields
			// false.
			return obj is SingleValueParamDefault && eq((SingleValueParamDefault) obj);
		}

		/// <summary>
		/// Seeds h from the variant tag: variant 0 gives 1601, variant 1 gives 1523, and variant 2
		/// gives 2*(2-79)+1601 = 1447. It then XORs in the payload's hash, using
		/// StringImpl.hashCode for strings, or TYPE_HASH when there is no payload.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object current = value;
					h ^= (current is string ? StringImpl.hashCode((string) current) : ObjectImpl.hashCode(current));
				}
				else
				{
					h ^= TYPE_HASH;
				}

				// A zero result is replaced by TYPE_HASH so the cache check above still sees the
				// value as computed.
				hash = h != 0 ? h : TYPE_HASH;
			}

			return hash;
		}

		/// <summary>
		/// Wraps this value for generic schema traversal through ValueTraverser.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ValueTraverser(this));
		}

		/// <summary>
		/// Returns a fresh builder; each Constr yields at most one result.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Single-use builder. Choose exactly one variant through AnyVariantConstr, fill any
		/// sub-builder it returns, call done, then read the result with dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Sub-builder for the expr payload, created only when the expr variant is chosen.
			/// </summary>
			private ValueExpr.Constr exprConstr;

			/// <summary>
			/// Builder for the string payload of the val variant.
			/// </summary>
			private SimpleConstr valConstr;

			/// <summary>
			/// Selected variant tag. It stays -1 until typedVariantConstr or untypedVariantConstr
			/// picks a variant.
			/// </summary>
			private int chosen;

			/// <summary>
			/// Built value, set once by AnyVariantConstr.done and returned by dispose.
			/// </summary>
			private SingleValueParamDefault resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				exprConstr = null;
				valConstr = null;
				chosen = - 1;
				resultOrNull = null;
			}

			/// <summary>
			/// Each call wraps a new AnyVariantConstr that shares this builder's state, so all such
			/// wrappers see one chosen variant.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new AnyVariantConstr(this));
			}

			/// <summary>
			/// Valid only after done has run; before that it throws a SchemaException.
			/// </summary>
			public virtual SingleValueParamDefault dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			/// <summary>These are not the variant constructors, but instead a single
			/// variant constructor that allows chosing any of the variants. 
			/// </summary>
			
			[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), InnerAttribute]
			public class AnyVariantConstr : VariantConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private Constr outer;

				
				/// <summary>
				/// Picks a payload variant and returns the sub-builder the caller must fill before
				/// done. Only expr and val are accepted here, and a second selection fails the
				/// chosen == -1 check.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(outer.chosen == - 1);
					if (StringImpl.equals(variantName, "expr"))
					{
						outer.chosen = 0;
						outer.exprConstr = ValueExpr.constructor();
						return outer.exprConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "val"))
					{
						outer.chosen = 1;
						outer.valConstr = SimpleConstr.create();
						return new UntypedConstr(outer.valConstr);
					}
					else
					{
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Picks a payload-free variant (none, notSet or unknownVariant). Names of payload
				/// variants such as expr are rejected here and must go through typedVariantConstr.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(outer.chosen == - 1);
					if (StringImpl.equals(variantName, "none"))
					{
						outer.chosen = 2;
					}
					else if (StringImpl.equals(variantName, "notSet"))
					{
						outer.chosen = 3;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						outer.chosen = 4;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Builds the chosen variant, disposing its sub-builder, so that sub-builder must
				/// be complete first. Calling done twice fails the resultOrNull check, and calling
				/// it with no variant chosen reaches the default case and throws.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(outer.resultOrNull == null);
					int chosenVariant = outer.chosen;
					switch (chosenVariant)
					{
						case 0:
							outer.resultOrNull = SingleValueParamDefault.createExpr(outer.exprConstr.dispose());
							break;
						case 1:
						outer.resultOrNull = SingleValueParamDefault.createVal(outer.valConstr.dispose().asString());
						break;
						case 2:
							outer.resultOrNull = SingleValueParamDefault.createNone();
							break;
						case 3:
							outer.resultOrNull = SingleValueParamDefault.createNotSet();
							break;
						case 4:
						outer.resultOrNull = SingleValueParamDefault.createUnknownVariant();
						break;
						default:
						throw SchemaException.err();
					}
				}

				public AnyVariantConstr(Constr owner)
				{
					outer = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		// inner class
		[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), InnerAttribute]
		public class ValueTraverser : VariantTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private SingleValueParamDefault outer;

			/// <summary>
			/// Returns a traverser over the payload: the expression's own traverser for expr, or a
			/// string SimpleVal for val. It returns null for the payload-free variants, meaning
			/// there is no nested value.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (outer.isExpr())
				{
					return outer.asExpr().traverser();
				}
				if (outer.isVal())
				{
					return new SchemaTraverser(SimpleVal.createString(outer.asVal()));
				}
				if (outer.isNone())
				{
					return null;
				}
				if (outer.isNotSet())
				{
					return null;
				}
				if (outer.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// These names are the same ones AnyVariantConstr accepts, so a name read here selects
			/// the same variant when passed back to a Constr.
			/// </summary>
			public virtual string getVariantName()
			{
				if (outer.isExpr())
				{
					return "expr";
				}
				if (outer.isVal())
				{
					return "val";
				}
				if (outer.isNone())
				{
					return "none";
				}
				if (outer.isNotSet())
				{
					return "notSet";
				}
				if (outer.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public ValueTraverser(SingleValueParamDefault owner)
			{
				outer = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
