/*
 * Represents a value range as an immutable tagged value that is either auto or a range carrying an
 * RSRange. The static factories build values directly, with one shared instance for auto and
 * mkRange wrapping a min and a max. The nested Constr builds a value in steps: the caller picks a
 * variant name through VariantConstrImpl, fills the RSRange constructor returned for range, calls
 * done and then dispose. VariantTraverserImpl reports the variant name and, for range, the
 * payload's traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSValueRange : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSValueRange));

		public const string TYPE_NAME = "RSValueRange";

		private const int TYPE_HASH = -1393967251;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash;

		/// <summary>
		/// Every createAuto call returns this instance, so auto values are reference-equal.
		/// </summary>
		private static readonly RSValueRange CONST_AUTO = new RSValueRange(0);

		/// <summary>
		/// Variant tag: 0 is auto and 1 is range.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private RSValueRange(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private RSValueRange(int variant, object value)
		{
			hash = 0;

			// The range variant must carry a non-null RSRange.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RSValueRange createAuto()
		{
			return CONST_AUTO;
		}

		public static RSValueRange createRange(RSRange value)
		{
			return new RSValueRange(1, value);
		}

		/// <summary>
		/// Passes min and max unchanged to RSRange.create and wraps the result as the range
		/// variant.
		/// </summary>
		public static RSValueRange mkRange(double min, double max)
		{
			return createRange(RSRange.create(min, max));
		}

		public virtual bool isAuto()
		{
			return variant == 0;
		}

		public virtual bool isRange()
		{
			return variant == 1;
		}

		public virtual RSRange asRange()
		{
			SchemaException.ensure(isRange());
			return (RSRange) value;
		}

		public virtual void match()
		{
			if (isAuto() || isRange())
				return;

			throw Err.errM(this);
		}

		/// <summary>
		/// Also calls asRange for the range variant so that its variant check and cast to RSRange
		/// run; the result is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isAuto())
				return;

			if (isRange())
				asRange();
			else
				throw Err.errM(this);
		}

		public override string ToString()
		{
			if (isAuto())
				return "auto";

			if (isRange())
				return new StringBuffer().append((object)"range(").append(asRange()).append((object)")").ToString();

			throw SchemaException.err();
		}

		public virtual bool eq(RSValueRange obj)
		{
			if (obj == null)
				return false;

			if (this == obj)
				return true;

			// Tags must match and payloads compare with Equals; auto has null on both sides, so
			// equal tags decide.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
			if (obj is RSValueRange)
				return eq((RSValueRange) obj);
			return false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed is 1601 for auto and 1523 for range. Auto has no payload, so it mixes
				// in TYPE_HASH, and a result of 0 is replaced by TYPE_HASH so the zero marker for
				// the cache still works.
				int hs = variant*(variant - 79) + 1601;
				if (value != null)
					hs ^= !(value is string) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string) value);
				else
					hs ^= TYPE_HASH;
				hash = hs != 0 ? hs : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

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

		[JavaFlags(41)]
		public class Constr
		{
			private RSRange.Constr rangeConstr;

			/// <summary>
			/// Stays -1 until typedVariantConstr or untypedVariantConstr picks a variant.
			/// </summary>
			private int chosen;

			private RSValueRange resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				rangeConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual RSValueRange dispose()
			{
				// Fails unless done has already stored a result.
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

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				Constr owner;

				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// Only one variant choice is allowed per Constr. Only range takes a payload
					// constructor, which done later disposes.
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "range"))
					{
						owner.chosen = 1;
						owner.rangeConstr = RSRange.constructor();
						return owner.rangeConstr.asUntyped();
					}
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					// auto is the only variant without a payload, so it is the only name accepted
					// here.
					if (StringImpl.equals(variantName, "auto"))
					{
						owner.chosen = 0;
						return;
					}
					throw SchemaException.err();
				}

				public virtual void done()
				{
					// done runs once; if no variant was chosen and chosen is still -1, the default
					// case fails.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = RSValueRange.createAuto();
							break;
						case 1:
							owner.resultOrNull = RSValueRange.createRange(owner.rangeConstr.dispose());
							break;

						default:
							throw SchemaException.err();
					}
				}

				public VariantConstrImpl(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						object o = ObjectImpl.getClass(owner);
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

		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		public class VariantTraverserImpl : VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			RSValueRange owner;

			public virtual SchemaTraverser tryGetValue()
			{
				// auto has no payload, so this returns null.
				if (owner.isAuto())
					return null;
				if (owner.isRange())
					return owner.asRange().traverser();
				throw SchemaException.err();
			}

			/// <summary>
			/// Returns the same names that VariantConstrImpl accepts.
			/// </summary>
			public virtual string getVariantName()
			{
				if (owner.isAuto())
					return "auto";
				if (owner.isRange())
					return "range";
				throw SchemaException.err();
			}

			public VariantTraverserImpl(RSValueRange owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					object o = ObjectImpl.getClass(owner);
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
