/*
 * Represents a three-case enumeration (none, some and unknownVariant) that carries no payload,
 * using one shared instance per case selected by an integer variant. The factories return these
 * shared instances, and equality and hashing depend only on the variant. Constr with its Builder
 * lets the schema runtime pick a case by name and get the matching instance, while Traverser
 * reports the name back. ToString, getVariantName and untypedVariantConstr use the same strings,
 * so a traversed value can be rebuilt from its name.
 */
using System;
using System.ComponentModel;
using java;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace genrap.fileformat.types.@base
{
	/// <summary>Datatype Shade</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Shade : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(((string)("Dalnerix.Genrap.Schema")), ((string)("4.0.10910.0")), ((string)("Shade")), "TUVUQURBVEFfX19oZWFkZXJfXwO+9y2vILhud3J5DoWd2KIWFL04FA2ZGFEl44pcmAxfL7" +
			"je8IXBTvk3f90wOTU5MDM1NjId5ZoP3FqGaMJgQMSTL9uYdZR6BlxDfrWcglvbWN1bkhXjmw4YQrp" +
			"jWtUHxspgkhgIlimbm9uZRhzb21lHXVua25vd25WYXJpYW50GGluZGV4EnJlc3VsdAA=", "Dalnerix.Genrap.Ocean", "4.0.10910.0");

		public const string TYPE_NAME = "Shade";
		private const int TYPE_HASH = 79846925;

		/// <summary>
		/// These three are the only instances ever created, because the constructor is private;
		/// variants 0, 1 and 2 stand for none, some and unknownVariant.
		/// </summary>
		private static readonly Shade CONST_NONE = new Shade(0);
		private static readonly Shade CONST_SOME = new Shade(1);
		private static readonly Shade CONST_UNKNOWNVARIANT = new Shade(2);
		private readonly int variant;
		private Shade(int variant)
		{
			this.variant = variant;
		}
		public static Shade createNone()
		{
			return CONST_NONE;
		}
		public static Shade createSome()
		{
			return CONST_SOME;
		}
		public static Shade createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Returns without effect for each of the three known variants and throws through Err.errM
		/// for any other variant value.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
			}
			else
			{
				if (!(isSome()))
				{
					if (!(isUnknownVariant()))
					{
						throw Err.errM(this);
					}
				}
			}
		}
		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isSome()
		{
			return variant == 1;
		}
		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}
		public override string ToString()
		{
			if (isNone())
				return "none";
			if (isSome())
				return "some";
			if (isUnknownVariant())
				return "unknownVariant";
			throw SchemaException.err();
		}
		/// <summary>
		/// Compares variant numbers only: null gives false, and two values of the same case are
		/// equal.
		/// </summary>
		public virtual bool eq(Shade obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		public override bool Equals(object obj)
		{
			return obj is Shade && eq(((Shade)obj));
		}
		/// <summary>
		/// XOR binds after the arithmetic, so this is (variant*(variant-79)+1601) XOR TYPE_HASH.
		/// For none, some and unknownVariant the left part is 1601, 1523 and 1447.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((VariantTraverser)new Shade.Traverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Shade.Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// chosen starts at -1, meaning no case has been picked, and resultOrNull stays null until
		/// Builder.done runs; each is set at most once.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private int chosen;
			private Shade resultOrNull;
			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((VariantConstr)new Shade.Constr.Builder(this));
			}
			/// <summary>
			/// Fails unless Builder.done has run; otherwise returns the shared instance for the
			/// chosen case.
			/// </summary>
			public virtual Shade dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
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

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			[JavaFlags(32)]
			public class Builder : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Shade.Constr cdx;
				/// <summary>
				/// No case carries a value, so a request for a typed variant always throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Records the case by its exact name; a second call, or an unrecognised name,
				/// throws.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(cdx.chosen == -1);
					if (StringImpl.equals(variantName, "none"))
					{
						cdx.chosen = 0;
					}
					else
					{
						if (StringImpl.equals(variantName, "some"))
						{
							cdx.chosen = 1;
						}
						else
						{
							if (StringImpl.equals(variantName, "unknownVariant"))
							{
								cdx.chosen = 2;
							}
							else
							{
								throw SchemaException.err();
							}
						}
					}
				}
				/// <summary>
				/// Turns chosen into the shared instance. It throws if called twice, or if no case
				/// was chosen, since chosen is then -1 and reaches the default branch.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(cdx.resultOrNull == null);
					switch (cdx.chosen)
					{
						case 0:
						{
							cdx.resultOrNull = Shade.createNone();
							break;
						}

						case 1:
						{
							cdx.resultOrNull = Shade.createSome();
							break;
						}

						case 2:
						{
							cdx.resultOrNull = Shade.createUnknownVariant();
							break;
						}

						default:
						{
							throw SchemaException.err();
						}

					}
				}
				public Builder(Shade.Constr a)
				{
					this.cdx = a;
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

		/// <summary>
		/// Read-side view for the runtime, reporting only the case name.
		/// </summary>
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class Traverser : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private Shade cdy;
			/// <summary>
			/// Returns null because none of the cases holds a value.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}
			/// <summary>
			/// Returns the same names that Builder.untypedVariantConstr accepts.
			/// </summary>
			public virtual string getVariantName()
			{
				if (cdy.isNone())
				{
					return "none";
				}
				if (cdy.isSome())
				{
					return "some";
				}
				if (cdy.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public Traverser(Shade a)
			{
				this.cdy = a;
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
		}
	}
}
