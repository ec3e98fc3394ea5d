/*
 * A tagged union of five variants kept in variant: 0 scalar holds a string, 1 ident holds a
 * DataValueArray, 2 arr holds an ArrData, and 3 null and 4 error hold nothing. Create methods set
 * the tag, is methods test it, and as methods check it with SchemaException.ensure before casting
 * value. Constr lets a schema constructor pick one variant by name, fill its payload through the
 * matching sub-constructor, then finish with done and read the result through dispose.
 * VariantsTraverser goes the other way, reporting the variant name and a traverser over the
 * payload.
 */
namespace genrap.fileformatold.types.datatypes
{
	using System;
	using System.ComponentModel;
	using global::com.ms.vjsharp.cor;
	using global::com.ms.vjsharp.lang;
	using global::java.lang;
	using global::schema.runtime.accessors.constructors;
	using global::schema.runtime.accessors.traversers;
	using global::schema.runtime.accessors.types;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;
	using global::schema.runtime.types;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FieldData : ImmObject
	{
		public static readonly global::schema.runtime.types.Schema SCHEMA = new global::schema.runtime.types.Schema(typeof(FieldData));

		public const string TYPE_NAME = "FieldData";

		/// <summary>
		/// Fallback hash mixed in for the payload-free variants and substituted when the computed
		/// hash comes out as 0.
		/// </summary>
		private const int TYPE_HASH = -1026287708;

		/// <summary>
		/// Lazily cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;

		/// <summary>
		/// Shared instances, so createNull and createError always return the same object for their
		/// variant.
		/// </summary>
		private static readonly FieldData CONST_NULL = new FieldData(3);

		private static readonly FieldData CONST_ERROR = new FieldData(4);

		private readonly int variant;

		private readonly object value;

		private FieldData(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used for the three payload variants; a null payload is rejected here, so only variants 3
		/// and 4 ever have a null value.
		/// </summary>
		private FieldData(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static FieldData createScalar(string value)
		{
			return new FieldData(0, value);
		}

		public static FieldData createIdent(DataValueArray value)
		{
			return new FieldData(1, value);
		}

		public static FieldData createArr(ArrData value)
		{
			return new FieldData(2, value);
		}

		public static FieldData createNull()
		{
			return FieldData.CONST_NULL;
		}

		public static FieldData createError()
		{
			return FieldData.CONST_ERROR;
		}

		/// <summary>
		/// Each is test compares the tag only; the matching as method is the one that casts the
		/// payload.
		/// </summary>
		public virtual bool isScalar()
		{
			return this.variant == 0;
		}

		public virtual string asScalar()
		{
			SchemaException.ensure(this.isScalar());
			return global::com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
		}

		public virtual bool isIdent()
		{
			return this.variant == 1;
		}

		public virtual DataValueArray asIdent()
		{
			SchemaException.ensure(this.isIdent());
			return (DataValueArray)this.value;
		}

		public virtual bool isArr()
		{
			return this.variant == 2;
		}

		public virtual ArrData asArr()
		{
			SchemaException.ensure(this.isArr());
			return (ArrData)this.value;
		}

		public virtual bool isNull()
		{
			return this.variant == 3;
		}

		public virtual bool isError()
		{
			return this.variant == 4;
		}

		/// <summary>
		/// Succeeds for tags 0 through 4 and throws Err.errM for any other tag; no accessor is
		/// called.
		/// </summary>
		public virtual void match()
		{
			if (!this.isScalar())
			{
				if (!this.isIdent())
				{
					if (!this.isArr())
					{
						if (!this.isNull())
						{
							if (!this.isError())
							{
								throw global::ocean.common.Err.errM(this);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Like match, but also calls the accessor for the payload variants, which reruns its
		/// ensure check; the results are discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isScalar())
			{
				this.asScalar();
			}
			else if (this.isIdent())
			{
				this.asIdent();
			}
			else if (!this.isArr())
			{
				if (!this.isNull())
				{
					if (!this.isError())
					{
						throw global::ocean.common.Err.errM(this);
					}
				}
			}
			else
			{
				this.asArr();
			}
		}

		/// <summary>
		/// Wraps the payload's own text, e.g. a scalar holding x gives scalar(x) and an ident
		/// holding a and b gives ident([a, b]); the payload-free variants print null or error.
		/// </summary>
		public override string ToString()
		{
			if (this.isScalar())
			{
				return new StringBuffer("scalar(").append(this.asScalar()).append(")")
					.ToString();
			}
			if (this.isIdent())
			{
				return new StringBuffer("ident(").append(this.asIdent()).append(")")
					.ToString();
			}
			if (this.isArr())
			{
				return new StringBuffer("arr(").append(this.asArr()).append(")")
					.ToString();
			}
			if (this.isNull())
			{
				return "null";
			}
			if (!this.isError())
			{
				throw SchemaException.err();
			}
			return "error";
		}

		/// <summary>
		/// Equal when the tags match and the payloads are both null or Equals each other, so two
		/// null variants are always equal and a scalar never equals an ident even with matching
		/// text.
		/// </summary>
		public virtual bool eq(FieldData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			if (this.variant == obj.variant)
			{
				if (this.value == null)
				{
					return obj.value == null;
				}
				return obj.value != null && this.value.Equals(obj.value);
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			return obj is FieldData && this.eq((FieldData)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds from the tag: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives 1373 and 4
				// gives 1301.
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object obj = this.value;
					// Strings hash through StringImpl.hashCode and other payloads through
					// ObjectImpl.hashCode.
					num ^= obj is string ? global::com.ms.vjsharp.lang.StringImpl.hashCode((string)obj) : global::com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);
				}
				else
				{
					num ^= TYPE_HASH;
				}
				// A result of 0 is replaced by TYPE_HASH so the cache check above does not treat
				// it as uncomputed.
				this.hash = (num == 0) ? TYPE_HASH : num;
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Only the sub-constructor for the chosen variant gets set; the others stay null.
			/// </summary>
			private SimpleConstr scalarConstr;

			private DataValueArray.Constr identConstr;

			private ArrData.Constr arrConstr;

			/// <summary>
			/// Holds -1 until a variant is picked, then the tag that done turns into a FieldData.
			/// </summary>
			private int chosen;

			/// <summary>
			/// Set once by done; dispose fails while it is null.
			/// </summary>
			private FieldData resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				this.scalarConstr = null;
				this.identConstr = null;
				this.arrConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantsConstr : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;

				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// A variant can be chosen only once per Constr; a second choice through either
					// method fails.
					SchemaException.ensure(this.owner.chosen == -1);
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, "scalar"))
					{
						this.owner.chosen = 0;
						this.owner.scalarConstr = SimpleConstr.create();
						return new UntypedConstr(this.owner.scalarConstr);
					}
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, "ident"))
					{
						this.owner.chosen = 1;
						this.owner.identConstr = DataValueArray.constructor();
						return this.owner.identConstr.asUntyped();
					}
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, "arr"))
					{
						this.owner.chosen = 2;
						this.owner.arrConstr = ArrData.constructor();
						return this.owner.arrConstr.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// For null and error, which carry no payload, only the tag is recorded; any other
				/// name throws.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, "null"))
					{
						this.owner.chosen = 3;
						return;
					}
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, "error"))
					{
						this.owner.chosen = 4;
						return;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Builds the result from the chosen sub-constructor, so the payload must be
				/// complete by now; with no variant chosen, chosen is -1 and the switch falls
				/// through to the throw.
				/// </summary>
				public virtual void done()
				{
					// Guards against a second done on the same Constr.
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						case 0:
							// The scalar sub-constructor yields a simple value whose string form
							// becomes the payload.
							this.owner.resultOrNull = FieldData.createScalar(this.owner.scalarConstr.dispose().asString());
							return;
						case 1:
							this.owner.resultOrNull = FieldData.createIdent(this.owner.identConstr.dispose());
							return;
						case 2:
							this.owner.resultOrNull = FieldData.createArr(this.owner.arrConstr.dispose());
							return;
						case 3:
							this.owner.resultOrNull = FieldData.createNull();
							return;
						case 4:
							this.owner.resultOrNull = FieldData.createError();
							return;
					}
					throw SchemaException.err();
				}

				public VariantsConstr(Constr a)
				{
					this.owner = a;
					if (a == null)
					{
						global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			public virtual UntypedConstr asUntyped()
			{
				// Every wrapper shares this Constr's fields, so the single-choice and single-done
				// rules hold across all wrappers.
				return new UntypedConstr(new VariantsConstr(this));
			}

			public virtual FieldData dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class VariantsTraverser : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private FieldData owner;

			/// <summary>
			/// Scalar payloads come back wrapped as a string value, ident and arr payloads as their
			/// own traversers, and null and error as null.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.owner.isScalar())
				{
					return new SchemaTraverser(SimpleVal.createString(this.owner.asScalar()));
				}
				if (this.owner.isIdent())
				{
					return this.owner.asIdent().traverser();
				}
				if (this.owner.isArr())
				{
					return this.owner.asArr().traverser();
				}
				if (this.owner.isNull())
				{
					return null;
				}
				if (!this.owner.isError())
				{
					throw SchemaException.err();
				}
				return null;
			}

			/// <summary>
			/// Returns the same names that typedVariantConstr and untypedVariantConstr accept, so a
			/// traversed value can be fed back through Constr.
			/// </summary>
			public virtual string getVariantName()
			{
				if (this.owner.isScalar())
				{
					return "scalar";
				}
				if (this.owner.isIdent())
				{
					return "ident";
				}
				if (this.owner.isArr())
				{
					return "arr";
				}
				if (this.owner.isNull())
				{
					return "null";
				}
				if (!this.owner.isError())
				{
					throw SchemaException.err();
				}
				return "error";
			}

			public VariantsTraverser(FieldData a)
			{
				this.owner = a;
				if (a == null)
				{
					global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
