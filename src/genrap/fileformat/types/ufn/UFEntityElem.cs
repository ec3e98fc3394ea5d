/*
 * Represents a tagged union with five variants: attr, ufExpr, link, userdefRel, and
 * unknownVariant, which has no payload. Each value is stored as an int tag in variant plus an
 * object value. Static create methods build each case, and the typed accessors check the tag
 * before casting. The unknown case is one shared instance. Constr lets the schema runtime build a
 * value: a VariantConstrImpl picks one variant by name, records its tag in chosen and creates that
 * variant's inner constructor, and done disposes that constructor into the final element.
 * VariantTraverserImpl maps the tag back to the same names and to a traverser over the payload.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.erschema;
using genrap.fileformat.types.expr;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;

namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFEntityElem : ImmObject
	{
		[JavaFlags(41)]
		public class Constr
		{
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			[Inner]
			public class VariantConstrImpl : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private UFEntityElem.Constr owner;

				/// <summary>
				/// Only one variant may be chosen per builder. The name selects the tag and the
				/// inner constructor that done will later dispose; any other name fails.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, "attr"))
					{
						this.owner.chosen = 0;
						this.owner.attrConstr = EntityAttrRef.constructor();
						return this.owner.attrConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "ufExpr"))
					{
						this.owner.chosen = 1;
						// ufExpr carries the same payload type as attr, so it uses the same
						// constructor and is told apart only by chosen being 1.
						this.owner.ufExprConstr = EntityAttrRef.constructor();
						return this.owner.ufExprConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "link"))
					{
						this.owner.chosen = 2;
						this.owner.linkConstr = UFRelLinkWithDirection.constructor();
						return this.owner.linkConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "userdefRel"))
					{
						this.owner.chosen = 3;
						this.owner.userdefRelConstr = UserDefRelWithExcludeDirection.constructor();
						return this.owner.userdefRelConstr.asUntyped();
					}
					throw SchemaException.err();
				}
				/// <summary>
				/// For variants without a payload; only unknownVariant is accepted, and it needs no
				/// inner constructor.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, "unknownVariant"))
					{
						this.owner.chosen = 4;
						return;
					}
					throw SchemaException.err();
				}
				public virtual void done()
				{
					int valid;
					// done may run once per builder: a second call finds resultOrNull already set
					// and fails.
					if (this.owner.resultOrNull == null)
					{
						valid = 1;
					}
					else
					{
						valid = 0;
					}
					SchemaException.ensure(valid != 0);
					// Dispatches on the tag that typedVariantConstr or untypedVariantConstr
					// recorded. If chosen is still -1, no variant was picked and control falls
					// through to the error.
					int chosen = this.owner.chosen;
					if (chosen != 0)
					{
						if (chosen != 1)
						{
							if (chosen != 2)
							{
								if (chosen != 3)
								{
									if (chosen != 4)
									{
										throw SchemaException.err();
									}
									this.owner.resultOrNull = UFEntityElem.createUnknownVariant();
								}
								else
								{
									this.owner.resultOrNull = UFEntityElem.createUserdefRel(this.owner.userdefRelConstr.dispose());
								}
							}
							else
							{
								this.owner.resultOrNull = UFEntityElem.createLink(this.owner.linkConstr.dispose());
							}
						}
						else
						{
							this.owner.resultOrNull = UFEntityElem.createUfExpr(this.owner.ufExprConstr.dispose());
						}
					}
					else
					{
						this.owner.resultOrNull = UFEntityElem.createAttr(this.owner.attrConstr.dispose());
					}
				}

				public VariantConstrImpl(UFEntityElem.Constr a) : base()
				{
					this.owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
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
			private EntityAttrRef.Constr attrConstr;

			private EntityAttrRef.Constr ufExprConstr;

			private UFRelLinkWithDirection.Constr linkConstr;

			private UserDefRelWithExcludeDirection.Constr userdefRelConstr;

			/// <summary>
			/// Tag of the picked variant, or -1 until one is chosen. The values 0 to 4 match the
			/// variant field of UFEntityElem.
			/// </summary>
			private int chosen;

			/// <summary>
			/// Set by done. dispose requires it, so calling dispose before done fails.
			/// </summary>
			private UFEntityElem resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				this.attrConstr = null;
				this.ufExprConstr = null;
				this.linkConstr = null;
				this.userdefRelConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((VariantConstr)new UFEntityElem.Constr.VariantConstrImpl(this));
			}
			public virtual UFEntityElem dispose()
			{
				int valid;
				if (this.resultOrNull != null)
				{
					valid = 1;
				}
				else
				{
					valid = 0;
				}
				SchemaException.ensure(valid != 0);
				return this.resultOrNull;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[Inner]
		public class VariantTraverserImpl : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private UFEntityElem elem;

			/// <summary>
			/// Returns a traverser over the payload, or null for unknownVariant, which has no
			/// payload.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.elem.isAttr())
				{
					return this.elem.asAttr().traverser();
				}
				if (this.elem.isUfExpr())
				{
					return this.elem.asUfExpr().traverser();
				}
				if (this.elem.isLink())
				{
					return this.elem.asLink().traverser();
				}
				if (this.elem.isUserdefRel())
				{
					return this.elem.asUserdefRel().traverser();
				}
				if (this.elem.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// These names mirror the ones the constructor accepts, so a traversed value can be
			/// rebuilt through typedVariantConstr or untypedVariantConstr.
			/// </summary>
			public virtual string getVariantName()
			{
				if (this.elem.isAttr())
				{
					return "attr";
				}
				if (this.elem.isUfExpr())
				{
					return "ufExpr";
				}
				if (this.elem.isLink())
				{
					return "link";
				}
				if (this.elem.isUserdefRel())
				{
					return "userdefRel";
				}
				if (this.elem.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public VariantTraverserImpl(UFEntityElem a) : base()
			{
				this.elem = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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
		public static readonly Schema SCHEMA = new Schema(typeof(UFEntityElem));

		public const string TYPE_NAME = "UFEntityElem";

		/// <summary>
		/// Replaces a computed hash of zero and is XORed into the hash of values with no payload.
		/// </summary>
		private const int TYPE_HASH = 1659559811;

		/// <summary>
		/// Cached hash where zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;

		/// <summary>
		/// Tag meaning 0 attr, 1 ufExpr, 2 link, 3 userdefRel, 4 unknownVariant; it decides how
		/// value is cast.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		/// <summary>
		/// The single instance that createUnknownVariant returns, so eq's reference check matches
		/// it against itself at once.
		/// </summary>
		private static readonly UFEntityElem CONST_UNKNOWNVARIANT = new UFEntityElem(4);

		[JavaFlags(25)]
		public static UFEntityElem.Constr constructor()
		{
			return new UFEntityElem.Constr();
		}
		/// <summary>
		/// Used only for the variant with no payload, so value stays null.
		/// </summary>
		private UFEntityElem(int variant2) : base()
		{
			this.hash = 0;
			this.variant = variant2;
			this.value = null;
		}
		/// <summary>
		/// Variants that carry a payload must have a non-null value.
		/// </summary>
		private UFEntityElem(int variant2, object value) : base()
		{
			this.hash = 0;
			int valid;
			if (value != null)
			{
				valid = 1;
			}
			else
			{
				valid = 0;
			}
			SchemaException.ensure(valid != 0);
			this.variant = variant2;
			this.value = value;
		}
		public static UFEntityElem createAttr(EntityAttrRef value)
		{
			return new UFEntityElem(0, value);
		}
		public static UFEntityElem createUfExpr(EntityAttrRef value)
		{
			return new UFEntityElem(1, value);
		}
		public static UFEntityElem createLink(UFRelLinkWithDirection value)
		{
			return new UFEntityElem(2, value);
		}
		public static UFEntityElem createUserdefRel(UserDefRelWithExcludeDirection value)
		{
			return new UFEntityElem(3, value);
		}
		public static UFEntityElem createUnknownVariant()
		{
			return UFEntityElem.CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Convenience builders: they assemble the payload first, then wrap it in the matching
		/// variant.
		/// </summary>
		public static UFEntityElem mkLink(RelRef relRef, EntityRef start, EntityRef target, ExcludeDirection excludeDirection)
		{
			return UFEntityElem.createLink(UFRelLinkWithDirection.create(relRef, start, target, excludeDirection));
		}
		public static UFEntityElem mkUserdefRel(string ident, ExcludeDirection excludeDirection)
		{
			return UFEntityElem.createUserdefRel(UserDefRelWithExcludeDirection.create(ident, excludeDirection));
		}
		public virtual bool isAttr()
		{
			return this.variant == 0;
		}
		public virtual EntityAttrRef asAttr()
		{
			// Fails on a tag mismatch rather than casting to the wrong type, so callers should
			// test isAttr first; the other accessors follow the same rule.
			SchemaException.ensure(this.isAttr());
			return (EntityAttrRef)this.value;
		}
		public virtual bool isUfExpr()
		{
			return this.variant == 1;
		}
		public virtual EntityAttrRef asUfExpr()
		{
			SchemaException.ensure(this.isUfExpr());
			return (EntityAttrRef)this.value;
		}
		public virtual bool isLink()
		{
			return this.variant == 2;
		}
		public virtual UFRelLinkWithDirection asLink()
		{
			SchemaException.ensure(this.isLink());
			return (UFRelLinkWithDirection)this.value;
		}
		public virtual bool isUserdefRel()
		{
			return this.variant == 3;
		}
		public virtual UserDefRelWithExcludeDirection asUserdefRel()
		{
			SchemaException.ensure(this.isUserdefRel());
			return (UserDefRelWithExcludeDirection)this.value;
		}
		public virtual bool isUnknownVariant()
		{
			return this.variant == 4;
		}
		/// <summary>
		/// Checks only that the tag is one of the five known values; any other tag raises the error
		/// from Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (!this.isAttr() && !this.isUfExpr() && !this.isLink() && !this.isUserdefRel())
			{
				if (!this.isUnknownVariant())
				{
					throw Err.errM(this);
				}
			}
		}
		/// <summary>
		/// Like match, but also calls the accessor for the chosen variant, whose ensure checks the
		/// tag again. The returned payload is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isAttr())
			{
				this.asAttr();
				return;
			}
			if (this.isUfExpr())
			{
				this.asUfExpr();
				return;
			}
			if (this.isLink())
			{
				this.asLink();
				return;
			}
			if (this.isUserdefRel())
			{
				this.asUserdefRel();
				return;
			}
			if (!this.isUnknownVariant())
			{
				throw Err.errM(this);
			}
		}
		public override string ToString()
		{
			// Writes the variant name with the payload in parentheses, e.g. attr(...); the variant
			// with no payload prints only its name.
			if (this.isAttr())
			{
				return new StringBuffer().append("attr(").append((object)this.asAttr()).append(")").ToString();
			}
			if (this.isUfExpr())
			{
				return new StringBuffer().append("ufExpr(").append((object)this.asUfExpr()).append(")").ToString();
			}
			if (this.isLink())
			{
				return new StringBuffer().append("link(").append((object)this.asLink()).append(")").ToString();
			}
			if (this.isUserdefRel())
			{
				return new StringBuffer().append("userdefRel(").append((object)this.asUserdefRel()).append(")").ToString();
			}
			if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(UFEntityElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal only when the tags match and the values are both null or equal by Equals. The
			// null branch covers the tag that has no payload.
			if (this.variant == obj.variant)
			{
				int same;
				if (this.value == null)
				{
					if (obj.value != null)
					{
						same = 0;
					}
					else
					{
						same = 1;
					}
				}
				else if (obj.value == null || !this.value.Equals(obj.value))
				{
					same = 0;
				}
				else
				{
					same = 1;
				}
				if (same != 0)
				{
					return true;
				}
			}
			return false;
		}
		public override bool Equals(object obj)
		{
			return obj is UFEntityElem && this.eq((UFEntityElem)obj);
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed depends only on the tag: tag 0 gives 0*(0-79)+1601 = 1601, and tag 2
				// gives 2*(2-79)+1601 = 1447. It is then XORed with the payload's hash, using the
				// string hash when the payload is a string.
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int current = num;
					object obj = this.value;
					num = (current ^ ((!(obj is string)) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)obj)));
				}
				else
				{
					num ^= 1659559811;
				}
				// A zero result is replaced so that the cached value is never read as not yet
				// computed.
				this.hash = ((num != 0) ? num : 1659559811);
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((VariantTraverser)new UFEntityElem.VariantTraverserImpl(this));
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
