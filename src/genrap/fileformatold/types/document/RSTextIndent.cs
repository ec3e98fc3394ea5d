/*
 * Represents a text indent as an immutable tagged value that is either none, a first-line indent
 * or a hanging indent, the last two carrying a Length. The static factories build values directly
 * and share one instance for none. The nested Constr builds a value in steps: the caller picks a
 * variant name through VariantConstrImpl, fills any Length constructor it returns, calls done and
 * then dispose. VariantTraverserImpl works the other way and reports the variant name and the
 * payload's traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.@base;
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
	public class RSTextIndent : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSTextIndent));

		public const string TYPE_NAME = "RSTextIndent";

		private const int TYPE_HASH = -1865116326;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed, so GetHashCode never stores 0 as a
		/// result.
		/// </summary>
		private int hash;

		/// <summary>
		/// Every createNone call returns this instance, so the reference check in eq matches any
		/// two none values.
		/// </summary>
		private static readonly RSTextIndent CONST_NONE = new RSTextIndent(0);

		/// <summary>
		/// Variant tag: 0 is none, 1 is firstLine and 2 is hanging, and the factories pass only
		/// these values.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private RSTextIndent(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private RSTextIndent(int variant, object value)
		{
			hash = 0;

			// A payload variant must carry a Length, so a null fails here and not later in
			// asFirstLine or asHanging.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RSTextIndent createNone()
		{
			return CONST_NONE;
		}

		public static RSTextIndent createFirstLine(Length value)
		{
			return new RSTextIndent(1, value);
		}

		public static RSTextIndent createHanging(Length value)
		{
			return new RSTextIndent(2, value);
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}

		public virtual bool isFirstLine()
		{
			return variant == 1;
		}

		public virtual Length asFirstLine()
		{
			// Reading the payload under the wrong variant fails here instead of returning another
			// variant's Length.
			SchemaException.ensure(isFirstLine());
			return (Length) value;
		}

		public virtual bool isHanging()
		{
			return variant == 2;
		}

		public virtual Length asHanging()
		{
			SchemaException.ensure(isHanging());
			return (Length) value;
		}

		public virtual void match()
		{
			if (isNone() || isFirstLine() || isHanging())
				return;

			throw Err.errM(this);
		}

		/// <summary>
		/// Works like match, but also calls the accessor of the current variant so that its variant
		/// check and cast to Length run; the returned value is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
				return;

			if (isFirstLine())
				asFirstLine();
			else if (isHanging())
				asHanging();
			else
				throw Err.errM(this);
		}

		public override string ToString()
		{
			if (isNone())
				return "none";

			if (isFirstLine())
				return new StringBuffer().append((object)"firstLine(").append(asFirstLine()).append((object)")").ToString();

			if (isHanging())
				return new StringBuffer().append((object)"hanging(").append(asHanging()).append((object)")").ToString();

			throw SchemaException.err();
		}

		public virtual bool eq(RSTextIndent obj)
		{
			if (obj == null)
				return false;

			if (this == obj)
				return true;

			// Tags must match and payloads compare with Equals; for none both payloads are null,
			// so equal tags decide.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
			if (obj is RSTextIndent)
				return eq((RSTextIndent) obj);
			return false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the variant: 0 gives 1601, 1 gives 1523 and 2 gives 1447, so
				// equal payloads under different variants XOR to different results.
				int hs = variant*(variant - 79) + 1601;
				if (value != null)
					hs ^= !(value is string) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string) value);
				else
					hs ^= TYPE_HASH;
				// A computed 0 would look uncached and be recomputed on every call, so TYPE_HASH
				// is stored in its place.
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

		/// <summary>
		/// chosen starts at -1 and is set once by a VariantConstrImpl call; done then turns it into
		/// resultOrNull, which dispose returns.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private Length.Constr firstLineConstr;

			private Length.Constr hangingConstr;

			private int chosen;

			private RSTextIndent resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				firstLineConstr = null;
				hangingConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual RSTextIndent dispose()
			{
				// Calling dispose before done has stored a result fails.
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

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				Constr owner;

				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// A variant can be chosen only once per Constr, so a second choice fails.
					SchemaException.ensure(owner.chosen == -1);
					// For firstLine and hanging the caller gets an untyped Length constructor to
					// fill, and done later disposes it to get the payload.
					if (StringImpl.equals(variantName, "firstLine"))
					{
						owner.chosen = 1;
						owner.firstLineConstr = Length.constructor();
						return owner.firstLineConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "hanging"))
					{
						owner.chosen = 2;
						owner.hangingConstr = Length.constructor();
						return owner.hangingConstr.asUntyped();
					}
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					// none is the only variant without a payload, so it is the only name accepted
					// here.
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "none"))
					{
						owner.chosen = 0;
						return;
					}
					throw SchemaException.err();
				}

				public virtual void done()
				{
					// done can run only once, because a second call finds a result already stored.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = RSTextIndent.createNone();
							return;
						case 1:
							owner.resultOrNull = RSTextIndent.createFirstLine(owner.firstLineConstr.dispose());
							return;
						case 2:
							owner.resultOrNull = RSTextIndent.createHanging(owner.hangingConstr.dispose());
							return;
						default:
							break;
					}
					// Reached when no variant was chosen and chosen is still -1.
					throw SchemaException.err();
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

		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class VariantTraverserImpl : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			RSTextIndent owner;

			public virtual SchemaTraverser tryGetValue()
			{
				// none has no payload, so this returns null.
				if (owner.isNone())
					return null;
				if (owner.isFirstLine())
					return owner.asFirstLine().traverser();
				if (owner.isHanging())
					return owner.asHanging().traverser();
				throw SchemaException.err();
			}

			/// <summary>
			/// These names are the same ones VariantConstrImpl accepts, so a traversed value can be
			/// rebuilt through Constr.
			/// </summary>
			public virtual string getVariantName()
			{
				if (owner.isNone())
					return "none";
				if (owner.isFirstLine())
					return "firstLine";
				if (owner.isHanging())
					return "hanging";
				throw SchemaException.err();
			}

			public VariantTraverserImpl(RSTextIndent owner)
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
