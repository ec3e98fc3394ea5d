/*
 * Represents an immutable position inside a paragraph as one of four variants. parEnd and
 * unknownVariant carry no payload and are shared singletons, textElem wraps an RSSelTextPtr, and
 * otherElem wraps an int boxed as java.lang.Integer. The number stored in `variant` drives every
 * predicate, accessor, equality test, hash and string form. Constr builds an instance in steps for
 * the schema runtime: a variant is chosen once through its VariantConstrImpl, the payload
 * constructor is filled if that variant has one, done() assembles the result and dispose() hands
 * it out. VariantTraverserImpl reads the same value back as a variant name plus a payload
 * traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.document;
using ocean.common;

namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSelParPtr : schema.runtime.datatypes.ImmObject
	{

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSSelParPtr));
		public const System.String TYPE_NAME = "RSSelParPtr";
		private const int TYPE_HASH = -767015354;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;
		private static readonly RSSelParPtr CONST_PAREND = new RSSelParPtr(0);
		private static readonly RSSelParPtr CONST_UNKNOWNVARIANT = new RSSelParPtr(3);
		/// <summary>
		/// Variant number: 0 is parEnd, 1 textElem, 2 otherElem and 3 unknownVariant, as tested by
		/// the is... predicates.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload: null for parEnd and unknownVariant, an RSSelTextPtr for textElem and a
		/// java.lang.Integer for otherElem.
		/// </summary>
		private readonly System.Object value;

		private RSSelParPtr(int variant/*int*/)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private RSSelParPtr(int variant/*int*/, System.Object value)
		{
			this.hash = 0;
			{
				// Payload-carrying variants must have a non-null value, so eq and GetHashCode can
				// treat null as marking a payload-free variant.
				SchemaException.ensure(value != null);
			}
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Returns the shared instance, so every parEnd is the same object and eq succeeds on
		/// identity.
		/// </summary>
		public static RSSelParPtr createParEnd()
		{
			return CONST_PAREND;
		}

		public static RSSelParPtr createTextElem(RSSelTextPtr value)
		{
			return new RSSelParPtr(1, value);
		}

		public static RSSelParPtr createOtherElem(int value)
		{
			// The int is boxed to fit the Object payload field, and asOtherElem unboxes it.
			return new RSSelParPtr(2, new java.lang.Integer(value));
		}

		public static RSSelParPtr createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Builds the RSSelTextPtr from its two ints and wraps it; for example, mkTextElem(2, 5)
		/// gives a textElem around RSSelTextPtr.create(2, 5).
		/// </summary>
		public static RSSelParPtr mkTextElem(int parElemPos, int charPos)
		{
			return RSSelParPtr.createTextElem(RSSelTextPtr.create(parElemPos, charPos));
		}

		public virtual bool isParEnd()
		{
			return this.variant == 0 /*"parEnd"*/;
		}

		public virtual bool isTextElem()
		{
			return this.variant == 1 /*"textElem"*/;
		}

		public virtual RSSelTextPtr asTextElem()
		{
			{
				// Reading the payload of the wrong variant fails here rather than with an invalid
				// cast.
				SchemaException.ensure(this.isTextElem());
			}
			return (RSSelTextPtr)this.value;
		}

		public virtual bool isOtherElem()
		{
			return this.variant == 2 /*"otherElem"*/;
		}

		public virtual int asOtherElem()
		{
			{
				SchemaException.ensure(this.isOtherElem());
			}
			return ((java.lang.Integer)value).intValue();
		}

		public virtual bool isUnknownVariant()
		{
			return this.variant == 3 /*"unknownVariant"*/;
		}

		/// <summary>
		/// Throws Err.errM with this instance when the variant is none of the four known ones, and
		/// does nothing otherwise.
		/// </summary>
		public virtual void match()
		{
			if (!this.isParEnd() && !this.isTextElem() && !this.isOtherElem() && !this.isUnknownVariant())
			{
				throw Err.errM((System.Object)this);
			}
		}

		/// <summary>
		/// Visits the variant and reads its payload through the checked accessors, discarding the
		/// results; it throws only if the variant is none of the four.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isParEnd())
			{
			}
			else if (this.isTextElem())
			{
				asTextElem();
			}
			else if (this.isOtherElem())
			{
				asOtherElem();
			}
			else if (!this.isUnknownVariant())
			{
				throw Err.errM((System.Object)this);
			}
		}

		/// <summary>
		/// Output is the variant name, with the payload in parentheses for textElem and otherElem,
		/// e.g. otherElem(7).
		/// </summary>
		public override System.String ToString()
		{
			if (this.isParEnd())
			{
				return "parEnd";
			}
			if (this.isTextElem())
			{
				return "textElem" + "(" + asTextElem() + ")";
			}
			if (this.isOtherElem())
			{
				return "otherElem" + "(" + asOtherElem() + ")";
			}
			if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Two instances are equal when they have the same variant and either both payloads are
		/// null or the payloads are Equals. For textElem that rests on RSSelTextPtr.Equals, and for
		/// otherElem on Integer equality. Two payload-free instances of the same variant are always
		/// equal.
		/// </summary>
		public virtual bool eq(RSSelParPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (this.variant == obj.variant)
			{
				if (this.value == null)
				{
					if (obj.value == null)
					{
						return true;
					}
				}
				else
				{
					if (obj.value != null && this.value.Equals(obj.value))
					{
						return true;
					}
				}
			}
			return false;
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RSSelParPtr) && eq((RSSelParPtr)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seed per variant: parEnd gives 0*(0-79)+1601 = 1601, textElem 1*(-78)+1601 =
				// 1523, otherElem 2*(-77)+1601 = 1447 and unknownVariant 3*(-76)+1601 = 1373.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					System.Object value = this.value;
					// String payloads hash through StringImpl, and all other payloads through
					// ObjectImpl.hashCode.
					h ^= (value is System.String ? StringImpl.hashCode((System.String)value) : ObjectImpl.hashCode(value));
				}
				else
				{
					h ^= -767015354;
				}
				// A result of 0 is replaced so that the cache test at the top does not recompute
				// it on every call.
				hash = h != 0 ? h : -767015354;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSSelParPtr.VariantTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static RSSelParPtr.Constr constructor()
		{
			return new RSSelParPtr.Constr();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Step-by-step builder, used in this order: choose a variant once through asUntyped(),
		/// fill the payload constructor it returns if there is one, call done(), then dispose().
		/// chosen stays -1 until a variant is picked, and resultOrNull stays null until done()
		/// runs.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private RSSelTextPtr.Constr textElemConstr;
			private SimpleConstr otherElemConstr;
			private int chosen;
			private RSSelParPtr resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				this.textElemConstr = null;
				this.otherElemConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				// Each call wraps a new VariantConstrImpl around this same Constr, so all of them
				// share chosen and the payload constructors.
				return new UntypedConstr(new RSSelParPtr.Constr.VariantConstrImpl(this));
			}

			public virtual RSSelParPtr dispose()
			{
				{
					// Calling dispose before done fails here.
					SchemaException.ensure(this.resultOrNull != null);
				}
				return this.resultOrNull;
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32), InnerAttribute(-1, "genrap.fileformat.types.document.RSSelParPtr")]
			public class VariantConstrImpl : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private RSSelParPtr.Constr constr;

				/// <summary>
				/// Handles the variants that carry a payload: records the choice and returns an
				/// untyped view of a fresh payload constructor for the caller to fill. A second
				/// choice, a payload-free name or an unknown name throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					{
						SchemaException.ensure(this.constr.chosen == -1);
					}
					if (StringImpl.equals(variantName, "textElem"))
					{
						{
							this.constr.chosen = 1;
							this.constr.textElemConstr = RSSelTextPtr.constructor();
						}
						return this.constr.textElemConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "otherElem"))
					{
						{
							this.constr.chosen = 2;
							this.constr.otherElemConstr = SimpleConstr.create();
						}
						return new UntypedConstr(this.constr.otherElemConstr);
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Handles the payload-free variants parEnd and unknownVariant, and only sets
				/// chosen; any other name, including textElem, throws.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					{
						SchemaException.ensure(this.constr.chosen == -1);
					}
					if (StringImpl.equals(variantName, "parEnd"))
					{
						{
							this.constr.chosen = 0;
						}
					}
					else
					{
						if (StringImpl.equals(variantName, "unknownVariant"))
						{
							{
								this.constr.chosen = 3;
							}
						}
						else
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Builds the result from chosen and disposes the payload constructor. For example,
				/// after typedVariantConstr("otherElem") is given the int 4, chosen is 2 and the
				/// result is createOtherElem(4). With no variant chosen, chosen is -1 and the
				/// default case throws, and a second done() fails the first check.
				/// </summary>
				public virtual void done()
				{
					{
						SchemaException.ensure(this.constr.resultOrNull == null);
					}
					switch (this.constr.chosen)
					{
						case 0/*parEnd*/: 
						{
							this.constr.resultOrNull = RSSelParPtr.createParEnd();
							break;
						}

						case 1/*textElem*/: 
						{
							this.constr.resultOrNull = RSSelParPtr.createTextElem(this.constr.textElemConstr.dispose());
							break;
						}

						case 2/*otherElem*/: 
						{
							// The simple constructor's value is read back as an int.
							this.constr.resultOrNull = RSSelParPtr.createOtherElem(this.constr.otherElemConstr.dispose().asInt());
							break;
						}

						case 3/*unknownVariant*/: 
						{
							this.constr.resultOrNull = RSSelParPtr.createUnknownVariant();
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				public VariantConstrImpl(RSSelParPtr.Constr a)
				{
					this.constr = a;
					if (this.constr == null)
					{
						ObjectImpl.getClass(a);
					}
				}

				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), JavaFlags(32), InnerAttribute(-1, "genrap.fileformat.types.document.RSSelParPtr")]
		public class VariantTraverserImpl : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private RSSelParPtr target;

			/// <summary>
			/// Returns null for the payload-free variants, the payload's own traverser for
			/// textElem, and a traverser over a simple int value for otherElem.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.target.isParEnd())
				{
					return null;
				}
				if (this.target.isTextElem())
				{
					return this.target.asTextElem().traverser();
				}
				if (this.target.isOtherElem())
				{
					return new SchemaTraverser(SimpleVal.createInt(this.target.asOtherElem()));
				}
				if (this.target.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// These names match the ones Constr's variant methods accept, so a value read here can
			/// be rebuilt through Constr.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (this.target.isParEnd())
				{
					return "parEnd";
				}
				if (this.target.isTextElem())
				{
					return "textElem";
				}
				if (this.target.isOtherElem())
				{
					return "otherElem";
				}
				if (this.target.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public VariantTraverserImpl(RSSelParPtr a)
			{
				this.target = a;
				if (this.target == null)
				{
					ObjectImpl.getClass(a);
				}
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
