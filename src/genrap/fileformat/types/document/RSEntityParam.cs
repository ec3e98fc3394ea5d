/*
 * Represents an immutable parameter made of a required title string, a required EntityRef and an
 * optional ValueExpr display expression. The static create and the set methods check the required
 * fields and build new instances. Equality compares the three fields, and the hash is computed
 * once and cached. Constr with SubStructConstr fills the fields in the fixed order title, ref,
 * displayExpr, each through its own sub-constructor that is disposed when the following field
 * starts or at done. dispose finally passes the collected values through create, and
 * SubStructTraverser exposes the same three fields by index.
 */
#pragma warning disable 1718
namespace genrap.fileformat.types.document
{

	using com.ms.vjsharp.cor;
	using System.ComponentModel;
	using Err = ocean.common.Err;
	using SchemaException = schema.runtime.err.SchemaException;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using SimpleVal = schema.runtime.accessors.types.SimpleVal;
	using EntityRef = genrap.fileformat.types.expr.EntityRef;
	using ValueExpr = genrap.fileformat.types.expr.ValueExpr;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSEntityParam : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSEntityParam));
		public const string TYPE_NAME = "RSEntityParam";
		private const int TYPE_HASH = -1820093079;

		/// <summary>
		/// Cached hash where 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly string title;
		private readonly EntityRef @ref;
		private readonly ValueExpr displayExpr;

		/// <summary>
		/// Does no null checks itself. It is called only from create and the set methods, which
		/// check title and ref, so every instance has both non-null.
		/// </summary>
		private RSEntityParam(string title, EntityRef @ref, ValueExpr displayExpr)
		{
			hash = 0;
			this.title = title;
			this.@ref = @ref;
			this.displayExpr = displayExpr;
		}

		/// <summary>
		/// displayExprOrNull may be null, meaning the display expression is absent.
		/// </summary>
		public static RSEntityParam create(string title, EntityRef @ref, ValueExpr displayExprOrNull)
		{
			SchemaException.ensure(title != null);
			SchemaException.ensure(@ref != null);
			return new RSEntityParam(title, @ref, displayExprOrNull);
		}

		public virtual string getTitle()
		{
			return title;
		}

		public virtual EntityRef getRef()
		{
			return @ref;
		}

		public virtual ValueExpr tryGetDisplayExpr()
		{
			return displayExpr;
		}

		public virtual RSEntityParam setTitle(string title)
		{
			SchemaException.ensure(title != null);
			return new RSEntityParam(title, @ref, displayExpr);
		}

		public virtual RSEntityParam setRef(EntityRef @ref)
		{
			SchemaException.ensure(@ref != null);
			return new RSEntityParam(title, @ref, displayExpr);
		}

		/// <summary>
		/// Passing null clears the display expression, the only field that may be cleared.
		/// </summary>
		public virtual RSEntityParam setDisplayExpr(ValueExpr displayExprOrNull)
		{
			return new RSEntityParam(title, @ref, displayExprOrNull);
		}

		public override bool Equals(object obj)
		{
            return obj is RSEntityParam && eq((RSEntityParam) obj);
		}

		public virtual bool eq(RSEntityParam obj)
		{
            if (obj == null)
            {
                return false;
            }
            // Shortcut for the same object that skips the field comparisons.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
		    return eqTitle(this, obj) && eqRef(this, obj) && eqDisplayExpr(this, obj);
		}

	    /// <summary>
	    /// Each eq helper treats two nulls as equal and a single null as unequal. Since title and
	    /// ref are non-null on every instance, that branch can only be taken for displayExpr.
	    /// </summary>
	    private static bool eqTitle(RSEntityParam o1, RSEntityParam o2)
		{
			string f1 = o1.getTitle();
			string f2 = o2.getTitle();
            return f1 != null ? f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2) : f2 == null;
		}

		private static bool eqRef(RSEntityParam o1, RSEntityParam o2)
		{
			EntityRef f1 = o1.getRef();
			EntityRef f2 = o2.getRef();
            return f1 != null ? f2 != null && f1.eq(f2) : f2 == null;
		}

		private static bool eqDisplayExpr(RSEntityParam o1, RSEntityParam o2)
		{
            var f1 = o1.tryGetDisplayExpr();
            var f2 = o2.tryGetDisplayExpr();
            return f1 != null ? f2 != null && f1.eq(f2) : f2 == null;
		}

		/// <summary>
		/// Produces the form {title=..., ref=..., displayExpr=...}, using each field's own string
		/// form.
		/// </summary>
		public override string ToString()
		{
			var sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("title=");
			sb.append(getTitle());
			sb.append(", ");
			sb.append("ref=");
			sb.append((object)getRef());
			sb.append(", ");
			sb.append("displayExpr=");
			sb.append((object)tryGetDisplayExpr());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each line parses as h ^ (fieldHash + constant), because + binds tighter than ^.
				// An absent displayExpr contributes the bare constant.
				h = h ^ com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
				h = h ^ @ref.GetHashCode() + 1227387203;
				h = h ^ (displayExpr != null ? displayExpr.GetHashCode() + 1210261127 : 1210261127);
				// If the mix comes out as exactly 0, TYPE_HASH is stored instead, so the
				// zero-means-uncomputed marker keeps working and the hash is not recomputed on
				// every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new SchemaTraverser(new SubStructTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor() => new Constr();

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder fed through asUntyped. nextFieldConstr or skipNextOptField is called once per
		/// field in index order, then done, then dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start. After the third field has been started or skipped
			/// it is 3, which done requires.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// These sub-constructors hold the field currently being filled, and the matching Val
			/// fields receive their disposed results.
			/// </summary>
			private SimpleConstr titleConstrOrNull;
			private EntityRef.Constr refConstrOrNull;
			private ValueExpr.Constr displayExprConstrOrNull;
			private string titleVal;
			private EntityRef refVal;
			private ValueExpr displayExprVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				titleConstrOrNull = null;
				refConstrOrNull = null;
                displayExprConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new SubStructConstr(this));
			}

			public virtual RSEntityParam dispose()
			{
				SchemaException.ensure(isDone);
				// The collected values pass through create, so the rule that title and ref must be
				// non-null is checked again here.
				return RSEntityParam.create(titleVal, refVal, displayExprVal);
			}

            [JavaFlags(32), InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class SubStructConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private RSEntityParam.Constr owner;

				/// <summary>
				/// Finalizes the field started by the previous step, at index next - 1, and clears
				/// its sub-constructor. A value of -1 means no field has been started yet.
				/// </summary>
				private void disposePrevious()
				{
					int t = owner.next - 1;
					switch (t)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(owner.titleConstrOrNull != null);
						owner.titleVal = owner.titleConstrOrNull.dispose().asString();
						owner.titleConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(owner.refConstrOrNull != null);
						owner.refVal = owner.refConstrOrNull.dispose();
						owner.refConstrOrNull = null;
						break;
					case 2:
						// Null when field 2 was skipped through skipNextOptField, in which case
						// displayExprVal keeps the null set by the skip.
						if (owner.displayExprConstrOrNull != null)
						{
							owner.displayExprVal = owner.displayExprConstrOrNull.dispose();
							owner.displayExprConstrOrNull = null;
						}
						break;
					default:
						throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment means the switch sees the current index while next already
					// points past it. Three calls return title, ref and displayExpr constructors
					// in turn, leaving next at 3.
					switch (owner.next++)
					{
					case 0:
						return new UntypedConstr(owner.titleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create());
					case 1:
						return (owner.refConstrOrNull = genrap.fileformat.types.expr.EntityRef.constructor()).asUntyped();
					case 2:
						return (owner.displayExprConstrOrNull = genrap.fileformat.types.expr.ValueExpr.constructor()).asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					// Only field 2 is optional, so skipping fields 0 or 1 throws.
					switch (owner.next++)
					{
					case 2:
						owner.displayExprVal = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// No field has a default value, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done(){
					SchemaException.ensure((!owner.isDone));
					// All three fields must have been started or skipped before done.
					// disposePrevious then finalizes field 2.
					SchemaException.ensure(owner.next == 3);
                    disposePrevious();
                    owner.isDone = true;
				}

				public SubStructConstr(Constr a){
					owner = a;
					if (a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), InnerAttribute]
		public class SubStructTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private RSEntityParam entityParam;

			/// <summary>
			/// Indices follow the construction order. Field 2 returns null when the display
			/// expression is absent, and any index outside 0 to 2 throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(entityParam.getTitle()));
				case 1:
					return entityParam.getRef().traverser();
				case 2:
					if (entityParam.tryGetDisplayExpr() == null)
					{
						return null;
					}
					return entityParam.tryGetDisplayExpr().traverser();
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// No field has a default, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public SubStructTraverser(RSEntityParam a){
				entityParam = a;
				if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}

}
