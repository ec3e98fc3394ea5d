/*
 * Represents one of four fixed language tags, pl, en, fr and de, as an immutable value holding an
 * int variant from 0 to 3. The static constructor builds one shared instance per tag, and the
 * createXx factories return those instances. VariantTraverserImpl reads a value back as its tag
 * name. Constr builds a value in three steps: its VariantConstrImpl takes a tag name, done
 * resolves the name to the shared instance, and dispose hands that instance out.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.erschema;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;

namespace genrap.fileformatold.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class WordyLang : ImmObject
	{
		/// <summary>
		/// Pairs each tag name with AttrCompact.SCHEMA, listed in the same order as the variant
		/// numbers 0 to 3. The accessors below still carry no nested value for any tag.
		/// </summary>
		public static readonly Schema SCHEMA = Schema.create(new string [] {"pl","en","fr","de"}, new Schema [] {AttrCompact.SCHEMA, AttrCompact.SCHEMA, AttrCompact.SCHEMA, AttrCompact.SCHEMA});
		public const System.String TYPE_NAME = "WordyLang";
		private const int TYPE_HASH = -1378070243;
		private static readonly genrap.fileformatold.types.document.WordyLang CONST_PL;
		private static readonly genrap.fileformatold.types.document.WordyLang CONST_EN;
		private static readonly genrap.fileformatold.types.document.WordyLang CONST_FR;
		private static readonly genrap.fileformatold.types.document.WordyLang CONST_DE;

		/// <summary>
		/// Holds 0 to 3 in the order pl, en, fr, de, matching the SCHEMA names. The isXx checks,
		/// ToString, equality and hashing read only this field.
		/// </summary>
		private readonly int variant;
		private WordyLang(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the instance built once in the static constructor, so repeated calls give the
		/// same object; the other three factories work the same way.
		/// </summary>
		public static genrap.fileformatold.types.document.WordyLang createPl()
		{
			return CONST_PL;
		}

		public static genrap.fileformatold.types.document.WordyLang createEn()
		{
			return CONST_EN;
		}

		public static genrap.fileformatold.types.document.WordyLang createFr()
		{
			return CONST_FR;
		}

		public static genrap.fileformatold.types.document.WordyLang createDe()
		{
			return CONST_DE;
		}

		/// <summary>
		/// Only checks that the variant is one of the four known tags, because every matching
		/// branch is empty. Any other value throws Err.errM with this instance.
		/// </summary>
		public virtual void match()
		{
			if (isPl())
			{
			}
			else if (isEn())
			{
			}
			else if (isFr())
			{
			}
			else if (isDe())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isPl()
		{
			return variant == 0;
		}

		public virtual bool isEn()
		{
			return variant == 1;
		}

		public virtual bool isFr()
		{
			return variant == 2;
		}

		public virtual bool isDe()
		{
			return variant == 3;
		}

		/// <summary>
		/// Gives the same name that getVariantName reports and that untypedVariantConstr accepts,
		/// so the text maps back to the same shared instance.
		/// </summary>
		public override System.String ToString()
		{
			if (isPl())
			{
				return "pl";
			}
			else if (isEn())
			{
				return "en";
			}
			else if (isFr())
			{
				return "fr";
			}
			else if (isDe())
			{
				return "de";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Compares by variant only, so two distinct objects with the same tag are equal; a null
		/// argument gives false.
		/// </summary>
		public virtual bool eq(genrap.fileformatold.types.document.WordyLang obj)
		{
			if (obj == null)
			{
				return false;
			}
			return this.variant == obj.variant;
		}

		public  override bool Equals(object obj)
		{
			return obj is genrap.fileformatold.types.document.WordyLang && eq((genrap.fileformatold.types.document.WordyLang) obj);
		}

		/// <summary>
		/// C# adds before it xors, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. The left
		/// side is 1601 for pl (0), 1*(-78)+1601 = 1523 for en, 1447 for fr and 1373 for de, so the
		/// four tags differ.
		/// </summary>
		public  override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new WordyLang.VariantTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static genrap.fileformatold.types.document.WordyLang.Constr constructor()
		{
			return new WordyLang.Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}

		static WordyLang()
		{
			CONST_PL = new WordyLang(0);
			CONST_EN = new WordyLang(1);
			CONST_FR = new WordyLang(2);
			CONST_DE = new WordyLang(3);
		}

		/// <summary>
		/// Builds a WordyLang through asUntyped, then done, then dispose; each Constr yields at
		/// most one result.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Stays -1 until untypedVariantConstr records a choice, then holds 0 to 3 in the same
			/// order as variant.
			/// </summary>
			private int chosen;
			private WordyLang resultOrNull;
			[JavaFlags(2)]
			public Constr()
			{
				chosen = - 1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new WordyLang.Constr.VariantConstrImpl(this));
			}

			public virtual WordyLang dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantConstrImpl : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private WordyLang.Constr owner;
				/// <summary>
				/// Throws for every name, so a tag can only be chosen without a value, through
				/// untypedVariantConstr.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// The ensure rejects a second choice on the same Constr. An unknown name, for
				/// example "es", throws and leaves chosen at -1.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "pl"))
					{
						owner.chosen = 0;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "en"))
					{
						owner.chosen = 1;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "fr"))
					{
						owner.chosen = 2;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "de"))
					{
						owner.chosen = 3;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// The ensure allows done only once. A chosen of -1, meaning no name was given,
				/// falls to default and throws.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0: 
							owner.resultOrNull = WordyLang.createPl();
							break;

						case 1: 
							owner.resultOrNull = WordyLang.createEn();
							break;

						case 2: 
							owner.resultOrNull = WordyLang.createFr();
							break;

						case 3: 
							owner.resultOrNull = WordyLang.createDe();
							break;

						default: 
							throw SchemaException.err();
					}
				}

				public VariantConstrImpl(WordyLang.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
				}
			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private WordyLang owner;
			/// <summary>
			/// Returns null because no tag carries a nested value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			public virtual System.String getVariantName()
			{
				if (owner.isPl())
				{
					return "pl";
				}
				else if (owner.isEn())
				{
					return "en";
				}
				else if (owner.isFr())
				{
					return "fr";
				}
				else if (owner.isDe())
				{
					return "de";
				}
				else
				{
					throw SchemaException.err();
				}
			}

			public VariantTraverserImpl(WordyLang owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
	}
}
