/*
 * Defines an immutable tagged union over seven kinds of "for" expression: four carry a payload (a
 * single entity, a join, a group-by, an extended iteration group) and three carry none (iteration
 * group, error, unknown). Instances come from the static create/mk factories. Callers test the tag
 * with the is* methods and read the payload with the matching as* method. VariantTraverserImpl
 * exposes an instance to generic schema traversal as a variant name plus an optional child
 * traverser. Constr rebuilds an instance from those same variant names: choose a variant once,
 * fill the sub-constructor, call done, then dispose.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.fileformat.types.expr;
using java.io;
using java.lang;
namespace genrap.fileformat.types.expr
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForExpr
	: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Schema descriptor for this type, created once when the class is initialised from
		/// typeof(ForExpr).
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ForExpr));
		public const string TYPE_NAME = "ForExpr";
		private const int TYPE_HASH = 986039870;
		/// <summary>
		/// Lazily cached hash code, where 0 means "not yet computed"; GetHashCode never stores 0,
		/// so a value is computed at most once per instance.
		/// </summary>
		private int hash = 0;
		/// <summary>
		/// Shared instances for the three payload-less variants, so createIterGroup, createError
		/// and createUnknownVariant return the same object on every call.
		/// </summary>
		private static readonly ForExpr CONST_ITERGROUP = new ForExpr(3);
		private static readonly ForExpr CONST_ERROR = new ForExpr(5);
		private static readonly ForExpr CONST_UNKNOWNVARIANT = new ForExpr(6);
		/// <summary>
		/// Tag: 0 forEntity, 1 forJoin, 2 groupBy, 3 iterGroup, 4 iterGroupExt, 5 error, 6
		/// unknownVariant; every is*, ToString, traverser and Constr.done branch relies on this
		/// numbering.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload: null exactly for tags 3, 5 and 6; otherwise the object handed to the matching
		/// create method, whose static type the as* accessor casts back to.
		/// </summary>
		private readonly object value;

		private ForExpr(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// A null payload fails here with a SchemaException, so payload-carrying variants never
		/// hold null and eq/GetHashCode can use value == null to tell the two kinds apart.
		/// </summary>
		private ForExpr(int variant, object value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Each payload factory pairs its argument type with one fixed tag; the private
		/// constructors keep callers from building a tag with a mismatched payload.
		/// </summary>
		public static ForExpr createForEntity(ForEntity value)
		{
			return new ForExpr(0, value);
		}

		public static ForExpr createForJoin(ForEntities value)
		{
			return new ForExpr(1, value);
		}

		public static ForExpr createGroupBy(GroupByExpr value)
		{
			return new ForExpr(2, value);
		}

		public static ForExpr createIterGroup()
		{
			return CONST_ITERGROUP;
		}

		public static ForExpr createIterGroupExt(IterGroupExpr value)
		{
			return new ForExpr(4, value);
		}

		public static ForExpr createError()
		{
			return CONST_ERROR;
		}

		public static ForExpr createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Convenience builders that construct the payload from its parts and then wrap it with the
		/// corresponding create method.
		/// </summary>
		public static ForExpr mkForEntity(DomainExpr domain, ValueExprWithText filter)
		{
			return createForEntity(ForEntity.create(domain, filter));
		}

		public static ForExpr mkGroupBy(ForEntity iter, GroupByForExpr iterExtOrNull, GroupItem group, GroupItems groupItems, ValueExpr filter)
		{
			return createGroupBy(GroupByExpr.create(iter, iterExtOrNull, group, groupItems, filter));
		}

		public static ForExpr mkIterGroupExt(int @ref, ValueExpr filter)
		{
			return createIterGroupExt(IterGroupExpr.create(@ref, filter));
		}

		public virtual bool isForEntity()
		{
			return this.variant == 0;
		}

		/// <summary>
		/// Each as* accessor checks the tag first, so asking for the wrong variant raises a
		/// SchemaException instead of returning a wrongly typed cast.
		/// </summary>
		public virtual ForEntity asForEntity()
		{
			schema.runtime.err.SchemaException.ensure(this.isForEntity());
			return (ForEntity)this.value;
		}

		public virtual bool isForJoin()
		{
			return this.variant == 1;
		}

		public virtual ForEntities asForJoin()
		{
			schema.runtime.err.SchemaException.ensure(this.isForJoin());
			return (ForEntities)this.value;
		}

		public virtual bool isGroupBy()
		{
			return this.variant == 2;
		}

		public virtual GroupByExpr asGroupBy()
		{
			schema.runtime.err.SchemaException.ensure(this.isGroupBy());
			return (GroupByExpr)this.value;
		}

		public virtual bool isIterGroup()
		{
			return this.variant == 3;
		}

		public virtual bool isIterGroupExt()
		{
			return this.variant == 4;
		}

		public virtual IterGroupExpr asIterGroupExt()
		{
			schema.runtime.err.SchemaException.ensure(this.isIterGroupExt());
			return (IterGroupExpr)this.value;
		}

		public virtual bool isError()
		{
			return this.variant == 5;
		}

		public virtual bool isUnknownVariant()
		{
			return this.variant == 6;
		}

		/// <summary>
		/// Empty dispatch skeleton over all tags; the final else is reached only by a tag outside
		/// 0–6, which none of the factories here produce.
		/// </summary>
		public virtual void match()
		{
			if (this.isForEntity())
			{
			}
			else if (this.isForJoin())
			{
			}
			else if (this.isGroupBy())
			{
			}
			else if (this.isIterGroup())
			{
			}
			else if (this.isIterGroupExt())
			{
			}
			else if (this.isError())
			{
			}
			else if (this.isUnknownVariant())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Same dispatch as match but also calls each payload accessor, so a payload variant runs
		/// its tag check and cast.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isForEntity())
			{
				this.asForEntity();
			}
			else if (this.isForJoin())
			{
				this.asForJoin();
			}
			else if (this.isGroupBy())
			{
				this.asGroupBy();
			}
			else if (this.isIterGroup())
			{
			}
			else if (this.isIterGroupExt())
			{
				this.asIterGroupExt();
			}
			else if (this.isError())
			{
			}
			else if (this.isUnknownVariant())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Renders payload variants as name(payload) using the payload's own string form, e.g.
		/// "forEntity(...)", and the payload-less ones as the bare variant name.
		/// </summary>
		public override string ToString()
		{
			if (this.isForEntity())
				return (new StringBuffer()).append("forEntity(").append((object)this.asForEntity()).append(")").ToString();
			else if (this.isForJoin())
				return (new StringBuffer()).append("forJoin(").append((object)this.asForJoin()).append(")").ToString();
			else if (this.isGroupBy())
				return (new StringBuffer()).append("groupBy(").append((object)this.asGroupBy()).append(")").ToString();
			else if (this.isIterGroup())
				return "iterGroup";
			else if (this.isIterGroupExt())
				return (new StringBuffer()).append("iterGroupExt(").append((object)this.asIterGroupExt()).append(")").ToString();
			else if (this.isError())
				return "error";
			else if (this.isUnknownVariant())
				return "unknownVariant";
			else
				throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Structural equality: the same tag plus payloads that are both null or Equals-equal. The
		/// reference check is only a shortcut; two separately built forEntity values with equal
		/// payloads compare equal.
		/// </summary>
		public virtual bool eq(ForExpr obj)
		{
			if (obj == null)
				return false;
			if ((object)this == (object)obj)
				return true;
			return 
						
				this.variant == obj.variant
				&& 
						
				(this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
		}

		public override bool Equals(object obj)
		{
			return obj is ForExpr && this.eq((ForExpr)obj);
		}

		/// <summary>
		/// Mixes a per-tag constant with the payload hash, or with TYPE_HASH when there is no
		/// payload, so equal values under eq hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Tag-dependent seed, e.g. tag 0 gives 0*(0-79)+1601 = 1601 and tag 3 gives
				// 3*(3-79)+1601 = 1373.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int previous = result;
					object current = this.value;
					result = previous ^ (current is string ? StringImpl.hashCode((string)current) : ObjectImpl.hashCode(current));
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH so the cache test above does not treat it
				// as "not computed" and recompute it on every call.
				this.hash = result == 0 ? TYPE_HASH : result;
			}
			return this.hash;
		}

        /// <summary>
        /// Wraps this value for generic schema traversal; the traverser reads the tag live from
        /// this instance on each call.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }
		
		#region Inner Class: VariantTraverserImpl
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(0x20)]
        [InnerAttribute]
        public class VariantTraverserImpl: schema.runtime.accessors.traversers.VariantTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(0x8002)]
            private ForExpr _this;

            /// <summary>
            /// Returns the payload's own traverser for payload variants and null for iterGroup,
            /// error and unknownVariant, which is how a generic walker tells that there is nothing
            /// beneath the name.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {
                if (this._this.isForEntity())
                    return this._this.asForEntity().traverser();
                else if (this._this.isForJoin())
                    return this._this.asForJoin().traverser();
                else if (this._this.isGroupBy())
                    return this._this.asGroupBy().traverser();
                else if (this._this.isIterGroup())
                    return null;
                else if (this._this.isIterGroupExt())
                    return this._this.asIterGroupExt().traverser();
                else if (this._this.isError())
                    return null;
                else if (this._this.isUnknownVariant())
                    return null;
                else
                    throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// Returns the same variant names that Constr's VariantConstrImpl accepts, so a value
            /// walked with this traverser can be rebuilt through Constr.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this._this.isForEntity())
                    return "forEntity";
                else if (this._this.isForJoin())
                    return "forJoin";
                else if (this._this.isGroupBy())
                    return "groupBy";
                else if (this._this.isIterGroup())
                    return "iterGroup";
                else if (this._this.isIterGroupExt())
                    return "iterGroupExt";
                else if (this._this.isError())
                    return "error";
                else if (this._this.isUnknownVariant())
                    return "unknownVariant";
                else
                    throw schema.runtime.err.SchemaException.err();
            }

            
            /// <summary>
            /// Binds the traverser to the value it reports on; every method reads _this, so outer
            /// must be a live ForExpr.
            /// </summary>
            public VariantTraverserImpl(ForExpr outer)
            {
                _this = outer;
                if (outer == null)
			        ObjectImpl.getClass(outer);
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

		}
		#endregion
		#region Inner Class: Constr
		/// <summary>
		/// Mutable, single-use builder driven by name: exactly one typedVariantConstr or
		/// untypedVariantConstr call, then filling of any returned sub-constructor, then done, then
		/// dispose.
		/// </summary>
		[JavaFlags(0x29)]
		public class Constr
		{
			/// <summary>
			/// Sub-constructors for the payload variants; only the one matching chosen is ever
			/// created, and the others stay null.
			/// </summary>
			private genrap.fileformat.types.expr.ForEntity.Constr forEntityConstr;
			private genrap.fileformat.types.expr.ForEntities.Constr forJoinConstr;
			private genrap.fileformat.types.expr.GroupByExpr.Constr groupByConstr;
			private genrap.fileformat.types.expr.IterGroupExpr.Constr iterGroupExtConstr;
			/// <summary>
			/// Selected tag, using the same numbering as ForExpr.variant; -1 means no variant
			/// chosen yet, and the selection methods require that state.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Result set once by done; its being non-null is what dispose checks.
			/// </summary>
			private genrap.fileformat.types.expr.ForExpr resultOrNull;

			[JavaFlags(0x2)]
			public Constr()
			{
				this.forEntityConstr = null;
				this.forJoinConstr = null;
				this.groupByConstr = null;
				this.iterGroupExtConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}

			/// <summary>
			/// Returns the built value and fails with a SchemaException if done has not run yet.
			/// </summary>
			public virtual ForExpr dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			#region Inner Class: VariantConstrImpl
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [JavaFlags(0x20)]
            [InnerAttribute]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(0x8002)]
                private ForExpr.Constr _this;

                /// <summary>
                /// Selects a payload variant and returns the sub-constructor the caller must fill
                /// before done. A second selection, or a payload-less name such as "iterGroup",
                /// raises a SchemaException.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
                {
                    schema.runtime.err.SchemaException.ensure(this._this.chosen == -1);
                    if (StringImpl.equals(variantName, "forEntity"))
                    {
                        this._this.chosen = 0;
                        this._this.forEntityConstr = ForEntity.constructor();
                        return this._this.forEntityConstr.asUntyped();
                    }
                    else if (StringImpl.equals(variantName, "forJoin"))
                    {
                        this._this.chosen = 1;
                        this._this.forJoinConstr = ForEntities.constructor();
                        return this._this.forJoinConstr.asUntyped();
                    }
                    else if (StringImpl.equals(variantName, "groupBy"))
                    {
                        this._this.chosen = 2;
                        this._this.groupByConstr = GroupByExpr.constructor();
                        return this._this.groupByConstr.asUntyped();
                    }
                    else if (StringImpl.equals(variantName, "iterGroupExt"))
                    {
                        this._this.chosen = 4;
                        this._this.iterGroupExtConstr = IterGroupExpr.constructor();
                        return this._this.iterGroupExtConstr.asUntyped();
                    }
                    else
                        throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Selects a payload-less variant, for which no sub-constructor is needed; payload
                /// names such as "forEntity" are rejected here and belong to typedVariantConstr.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    schema.runtime.err.SchemaException.ensure(this._this.chosen == -1);
                    if (StringImpl.equals(variantName, "iterGroup"))
                        this._this.chosen = 3;
                    else if (StringImpl.equals(variantName, "error"))
                        this._this.chosen = 5;
                    else if (StringImpl.equals(variantName, "unknownVariant"))
                        this._this.chosen = 6;
                    else
                        throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Builds the result from the chosen tag, disposing the chosen sub-constructor, so
                /// that sub-constructor must already be complete. It may run only once, because
                /// resultOrNull must still be null.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(this._this.resultOrNull == null);
                    switch (this._this.chosen)
                    {
                        case 0:
                            this._this.resultOrNull = ForExpr.createForEntity(this._this.forEntityConstr.dispose());
                            break;
                        case 1:
                            this._this.resultOrNull = ForExpr.createForJoin(this._this.forJoinConstr.dispose());
                            break;
                        case 2:
                            this._this.resultOrNull = ForExpr.createGroupBy(this._this.groupByConstr.dispose());
                            break;
                        case 3:
                            this._this.resultOrNull = ForExpr.createIterGroup();
                            break;
                        case 4:
                            this._this.resultOrNull = ForExpr.createIterGroupExt(this._this.iterGroupExtConstr.dispose());
                            break;
                        case 5:
                            this._this.resultOrNull = ForExpr.createError();
                            break;
                        case 6:
                            this._this.resultOrNull = ForExpr.createUnknownVariant();
                            break;
                        // Reached when no variant was selected (chosen still -1), so done without
                        // a prior selection fails.
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                public VariantConstrImpl(ForExpr.Constr outer)
                {
                    _this = outer;
                    if (outer == null)
					    ObjectImpl.getClass(outer);
                }
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x408001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
			}
			#endregion

		}
		#endregion
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Entry point for the name-driven construction path; each call yields a fresh Constr with
		/// nothing chosen.
		/// </summary>
		[JavaFlags(0x19)]
		public static Constr constructor()
		{
			return new Constr();
		}
	}
}
