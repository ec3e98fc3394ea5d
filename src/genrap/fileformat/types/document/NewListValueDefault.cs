/*
 * NewListValueDefault is an immutable tagged union with four variants. Variant 0 (expr) holds a
 * ValueExpr and variant 1 (val) holds a string. Variants 2 (notSet) and 3 (unknownVariant) carry
 * no payload and are shared instances created in the static constructor. Values come from the
 * create factories, or step by step through Constr: its VariantConstrImpl picks one variant by
 * name, the caller fills that variant's inner constructor, done builds the value, and
 * Constr.dispose returns it. VariantTraverserImpl works the other way, reporting the variant name
 * and a traverser over the payload. Equality compares the variant and the payload, and the hash is
 * computed on first use and then cached.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NewListValueDefault : ImmObject
	{
		/// <summary>
		/// Built in the static constructor from NewListValueDef's schema under the name
		/// NewListValueDefault.
		/// </summary>
		public static readonly Schema SCHEMA;

		private const int TYPE_HASH = -1602877202;

		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		public new const string TYPE_NAME = "NewListValueDefault";

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the chosen variant, -1 until one is picked; uses the same 0–3 numbering as
			/// the variant field.
			/// </summary>
			private int chosen;

			private genrap.fileformat.types.expr.ValueExpr.Constr exprConstr;
			/// <summary>
			/// Assigned only by done, so dispose fails until done has run.
			/// </summary>
			private NewListValueDefault resultOrNull;
			private SimpleConstr valConstr;
			[JavaFlags(2)]
			public Constr()
			{
				exprConstr = null;
				valConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			/// <summary>
			/// Returns the value built by done and fails its check if done has not run; repeated
			/// calls return the same instance.
			/// </summary>
			public virtual NewListValueDefault dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Opens a variant that carries a payload and returns the constructor the caller
				/// must fill before done. Only one variant may be chosen per Constr, so any second
				/// choice fails the check.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "expr"))
					{
						owner.chosen = 0;
						owner.exprConstr = genrap.fileformat.types.expr.ValueExpr.constructor();
						return owner.exprConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "val"))
					{
						owner.chosen = 1;
						owner.valConstr = SimpleConstr.create();
						return new UntypedConstr(owner.valConstr);
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Payload-free variants need no inner constructor, so choosing one only records
				/// its index; the one-choice rule still applies.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "notSet"))
					{
						owner.chosen = 2;
						return;
					}
					if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 3;
						return;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Disposes the chosen inner constructor, so its payload must be complete first.
				/// Calling done twice fails the check, and if no variant was chosen, chosen is
				/// still -1 and falls through to the error.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
					case 0: 
						owner.resultOrNull = createExpr(owner.exprConstr.dispose());
						return;

					case 1: 
						// The val payload arrives as a generic simple value and is converted with
						// asString.
						owner.resultOrNull = createVal(owner.valConstr.dispose().asString());
						return;

					case 2: 
						owner.resultOrNull = createNotSet();
						return;

					case 3: 
						owner.resultOrNull = createUnknownVariant();
						return;
					}
					throw SchemaException.err();
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}

				[JavaFlags(0)]
				public VariantConstrImpl(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
					return;
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone()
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

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute]
		public class VariantTraverserImpl : VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private NewListValueDefault owner;

			/// <summary>
			/// Returns null for notSet and unknownVariant, so callers must expect null when the
			/// variant has no payload.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (owner.isExpr())
				{
					return owner.asExpr().traverser();
				}
				if (owner.isVal())
				{
					return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.asVal()));
				}
				if (owner.isNotSet())
				{
					return null;
				}
				if (owner.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}

			public virtual string getVariantName()
			{
				if (owner.isExpr())
				{
					return "expr";
				}
				if (owner.isVal())
				{
					return "val";
				}
				if (owner.isNotSet())
				{
					return "notSet";
				}
				if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(0)]
			public VariantTraverserImpl(NewListValueDefault owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
				return;
			}
		}
		/// <summary>
		/// Variant tag: 0 expr, 1 val, 2 notSet, 3 unknownVariant; every is-test, accessor and
		/// traverser branch reads it.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// ValueExpr for variant 0, string for variant 1, null for the two shared payload-free
		/// instances.
		/// </summary>
		private readonly object value;

		private static readonly NewListValueDefault CONST_NOTSET;

		private static readonly NewListValueDefault CONST_UNKNOWNVARIANT;
		static NewListValueDefault()
		{
			SCHEMA = schema.runtime.types.Schema.create(genrap.fileformat.types.document.NewListValueDef.SCHEMA, "NewListValueDefault");
			// createNotSet and createUnknownVariant return these same objects each time, so eq
			// usually matches them on reference.
			CONST_NOTSET = new NewListValueDefault(2);
			CONST_UNKNOWNVARIANT = new NewListValueDefault(3);
			return;
		}

		private NewListValueDefault(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Rejects a null payload, so createExpr(null) or createVal(null) fails here.
		/// </summary>
		private NewListValueDefault(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static NewListValueDefault createExpr(genrap.fileformat.types.expr.ValueExpr value)
		{
			return new NewListValueDefault(0, value);
		}

		public static NewListValueDefault createVal(string value)
		{
			return new NewListValueDefault(1, value);
		}

		public static NewListValueDefault createNotSet()
		{
			return CONST_NOTSET;
		}

		public static NewListValueDefault createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		public virtual bool isExpr()
		{
			return variant == 0;
		}

		/// <summary>
		/// Fails unless the variant is expr; only createExpr builds variant 0, so the stored object
		/// is a ValueExpr.
		/// </summary>
		public virtual genrap.fileformat.types.expr.ValueExpr asExpr()
		{
			SchemaException.ensure(isExpr());
			return (genrap.fileformat.types.expr.ValueExpr)value;
		}

		public virtual bool isVal()
		{
			return variant == 1;
		}

		public virtual string asVal()
		{
			SchemaException.ensure(isVal());
			return (string)value;
		}

		public virtual bool isNotSet()
		{
			return variant == 2;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 3;
		}

		/// <summary>
		/// Checks each variant in turn and reaches Err.errM only when the tag is outside 0–3.
		/// </summary>
		public virtual void match()
		{
			if (isExpr()) return;
			if (isVal()) 
			{
			}
			else 
			{
				if (isNotSet()) return;
				if (isUnknownVariant()) return;
				throw ocean.common.Err.errM(this);
			}
			return;
		}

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
			else 
			{
				if (isNotSet()) return;
				if (isUnknownVariant()) return;
				throw ocean.common.Err.errM(this);
			}
			return;
		}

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
		/// Equal when the variants match and both payloads are null or Equals each other. For
		/// example, two separate createVal("a") results are equal.
		/// </summary>
		public virtual bool eq(NewListValueDefault obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant && (value != null && obj.value != null && value.Equals(obj.value) || value == null && obj.value == null))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public override bool Equals(object obj)
		{
			if (obj is NewListValueDefault && eq((NewListValueDefault)obj))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Mixes the variant into a seed, then XORs in the payload hash, or the type constant when
		/// there is no payload. For notSet: 2 * (2 - 79) + 1601 = 1447, which is then XORed with
		/// the constant. A zero result is replaced by the constant, so the zero test still means
		/// "not computed".
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object o = value;
					num ^= (o is string ? StringImpl.hashCode((string)o) : ObjectImpl.hashCode(o));
				}
				else
				{
					num ^= -1602877202;
				}
				hash = ((num != 0) ? num : -1602877202);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}
		[JavaFlags(25)]
		public static new Constr constructor()
		{
			return new Constr();
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
