using System;
using System.ComponentModel;
using schema;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.expr
{
	/// <summary>@since 1.5.1</summary>
	public class DomainExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>@since 1.5.1</summary>
		public static readonly schema.runtime.types.Schema SCHEMA = SchemaManager.getInstance().currentSchemaModel().typeForName("DomainExpr");
		/// <summary>@since 1.5.1
		///     Nazwa typu w SCHEMA.</summary>
		public const string TYPE_NAME = "DomainExpr";
		/// <summary>
		/// Seed mixed into the hash when the payload is null, and used as the substitute when the
		/// computed hash comes out as 0.
		/// </summary>
		private const int TYPE_HASH = 749133049;
		/// <summary>
		/// Cached hash code. 0 means "not computed yet", so GetHashCode never stores 0. The field
		/// is not readonly, but every thread computes the same value, so a race only repeats the
		/// work.
		/// </summary>
		private int hash;
		private static readonly genrap.fileformat.types.expr.DomainExpr CONST_UNKNOWNVARIANT = new DomainExpr(4);
		/// <summary>
		/// Variant tag: 0 link, 1 all, 2 where, 3 userFunct, 4 unknownVariant. The is... methods,
		/// ToString, the traverser and the constructor all rely on this numbering, so it must not
		/// be renumbered in only one place.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload of the variant. It is a LinkExpr, EntityRef, WhereDomain or UserFunct for tags 0
		/// to 3, and null only for the payload-free tag 4.
		/// </summary>
		private readonly Object value;
		/// <summary>
		/// Used only for the payload-free variant, so value stays null.
		/// </summary>
		private DomainExpr(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private DomainExpr(int variant, Object value)
		{
			hash = 0;
			// Every variant that carries a payload must have a non-null one. Passing null to a
			// create... method fails here instead of producing a value that asX would later return
			// as null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>@since 1.5.1
		///     Stała dla wariantu <code>link</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr createLink(genrap.fileformat.types.expr.LinkExpr value)
		{
			// The tag passed here must match the check in isLink. The same rule holds for the
			// other create methods.
			return new genrap.fileformat.types.expr.DomainExpr(0, value);
		}

		/// <summary>@since 1.5.1
		///     Stała dla wariantu <code>all</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr createAll(genrap.fileformat.types.expr.EntityRef value)
		{
			return new genrap.fileformat.types.expr.DomainExpr(1, value);
		}

		/// <summary>@since 1.5.1
		///     Stała dla wariantu <code>where</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr createWhere(genrap.fileformat.types.expr.WhereDomain value)
		{
			return new genrap.fileformat.types.expr.DomainExpr(2, value);
		}

		/// <summary>@since 1.5.1
		///     Stała dla wariantu <code>userFunct</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr createUserFunct(genrap.fileformat.types.expr.UserFunct value)
		{
			return new genrap.fileformat.types.expr.DomainExpr(3, value);
		}

		/// <summary>@since 1.5.1
		///     Stała dla wariantu <code>unknownVariant</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>@since 1.5.1
		///     Tworzy wartość wariantu <code>link</code>. To jest wygodniejsza alternatywa dla
		///     tych <code>"create..."</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr mkLink(genrap.fileformat.types.expr.EnvRef envRef, genrap.fileformat.types.expr.LinkPath linkPath)
		{
			// Builds the LinkExpr first, so any check LinkExpr.create makes on envRef or linkPath
			// runs before this value exists.
			return createLink(LinkExpr.create(envRef, linkPath));
		}

		/// <summary>@since 1.5.1
		///     Tworzy wartość wariantu <code>all</code>. To jest wygodniejsza alternatywa dla
		///     tych <code>"create..."</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr mkAll(string entityName)
		{
			return createAll(EntityRef.create(entityName));
		}

		/// <summary>@since 1.5.1
		///     Tworzy wartość wariantu <code>where</code>. To jest wygodniejsza alternatywa dla
		///     tych <code>"create..."</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr mkWhere(EntityRef entity, genrap.fileformat.types.expr.ValueExpr condition)
		{
			return createWhere(WhereDomain.create(entity, condition));
		}

		/// <summary>@since 1.5.1
		///     Tworzy wartość wariantu <code>userFunct</code>. To jest wygodniejsza alternatywa dla
		///     tych <code>"create..."</code>.</summary>
		public static genrap.fileformat.types.expr.DomainExpr mkUserFunct(FunctionRef name, genrap.fileformat.types.expr.ValueExprs args)
		{
			return createUserFunct(UserFunct.create(name, args));
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest wariantem <code>link</code>. Jeżeli tak, to wolno wywołać
		///     <code>asLink</code>.</summary>
		public virtual bool isLink()
		{
			return variant == 0;
		}

		/// <summary>@since 1.5.1
		///     Jeżeli ta wartość jest wariantem <code>link</code>, to zwraca ją. W przeciwnym
		///     przypadku wyrzuca wyjątek.</summary>
		public virtual genrap.fileformat.types.expr.LinkExpr asLink()
		{
			// Asking for the wrong variant throws instead of returning a wrongly cast payload.
			// Callers should test isLink first or go through match.
			SchemaException.ensure(isLink());
			return (genrap.fileformat.types.expr.LinkExpr)value;
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest wariantem <code>all</code>. Jeżeli tak, to wolno
		///     wywołać <code>asAll</code>.</summary>
		public virtual bool isAll()
		{
			return variant == 1;
		}

		/// <summary>@since 1.5.1
		///     Jeżeli ta wartość jest wariantem <code>all</code>, to zwraca ją. W przeciwnym
		///     przypadku wyrzuca wyjątek.</summary>
		public virtual genrap.fileformat.types.expr.EntityRef asAll()
		{
			SchemaException.ensure(isAll());
			return (genrap.fileformat.types.expr.EntityRef)value;
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest wariantem <code>where</code>. Jeżeli tak, to wolno
		///     wywołać <code>asWhere</code>.</summary>
		public virtual bool isWhere()
		{
			return variant == 2;
		}

		/// <summary>@since 1.5.1
		///     Jeżeli ta wartość jest wariantem <code>where</code>, to zwraca ją. W przeciwnym
		///     przypadku wyrzuca wyjątek.</summary>
		public virtual genrap.fileformat.types.expr.WhereDomain asWhere()
		{
			SchemaException.ensure(isWhere());
			return (genrap.fileformat.types.expr.WhereDomain)value;
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest wariantem <code>userFunct</code>. Jeżeli tak, to
		///     wolno wywołać <code>asUserFunct</code>.</summary>
		public virtual bool isUserFunct()
		{
			return variant == 3;
		}

		/// <summary>@since 1.5.1
		///     Jeżeli ta wartość jest wariantem <code>userFunct</code>, to zwraca ją. W przeciwnym
		///     przypadku wyrzuca wyjątek.</summary>
		public virtual genrap.fileformat.types.expr.UserFunct asUserFunct()
		{
			SchemaException.ensure(isUserFunct());
			return (genrap.fileformat.types.expr.UserFunct)value;
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest wariantem <code>unknownVariant</code>.</summary>
		public virtual bool isUnknownVariant()
		{
			return variant == 4;
		}

		/// <summary>@since 1.5.1
		///     Umożliwia użycie <code>DomainExpr</code> w konstrukcji <code>case</code>.</summary>
		public virtual void match()
		{
			// The branches are empty on purpose. The call only verifies that the tag is one of the
			// five known variants and throws for any other tag.
			if (isLink())
			{
			}
			else if (isAll())
			{
			}
			else if (isWhere())
			{
			}
			else if (isUserFunct())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>@since 1.5.1
		///     Sprawdza, czy ta wartość jest zdefiniowana za pomocą oczekiwanego wariantu.</summary>
		public virtual void matchUnpack()
		{
			// Like match, but each branch also calls the accessor, so a value whose payload cast
			// would fail is detected as well.
			if (isLink())
			{
				asLink();
			}
			else if (isAll())
			{
				asAll();
			}
			else if (isWhere())
			{
				asWhere();
			}
			else if (isUserFunct())
			{
				asUserFunct();
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>@since 1.5.1
		///     Zwraca tekstową reprezentację tej wartości.</summary>
		public override string ToString()
		{
			if (isLink())
			{
				// Text form is the variant name followed by the payload's own text in parentheses,
				// for example "all(" + entity + ")". unknownVariant prints as the bare name.
				return "link(" + asLink() + ')';
			}
			if (isAll())
			{
				return "all(" + asAll() + ')';
			}
			if (isWhere())
			{
				return "where(" + asWhere() + ')';
			}
			if (isUserFunct())
			{
				return "userFunct(" + asUserFunct() + ')';
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		/// <summary>@since 1.5.1
		///     Porównuje wartość z podaną.</summary>
		public virtual bool eq(genrap.fileformat.types.expr.DomainExpr obj)
		{
			// Values are equal only when both the tag and the payload match. The payload is
			// compared with Equals, so two separately built values with equal payloads are equal.
			// Identical references short-circuit to true, and null compares as false.
			return obj == null ? false : ((this == obj) ? true : (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))));
		}

		public override bool Equals(Object obj)
		{
			// Any object that is not a DomainExpr, including null, compares as unequal.
			return obj is genrap.fileformat.types.expr.DomainExpr && eq((genrap.fileformat.types.expr.DomainExpr)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// dostajemy 0 tylko jak wynik obliczenia wszedł przypadkiem 0.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// String payloads are hashed with the J# runtime string hash instead of the
					// .NET one. Other payloads use their own GetHashCode, which keeps hashing
					// consistent with the Equals-based eq.
					h = h ^ (value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode());
				}
				else
				{
					// Zabezpieczenie, żeby jak ktoś trzymał w tych typach wewn. null,
					// to żeby zważył taką wartość tego typu.
					h = h ^ 749133049;
				}
				// Hash musi być różny od 0, bo inaczej będziemy liczyć hash
				// następnym razem.
				hash = h == 0 ? 749133049 : h;
			}
			return hash;
		}

		/// <summary>@since 1.5.1
		///     Umożliwia dostęp do wartości reprezentującej wartość tego typu.</summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// The traverser exposes the variant name and the payload's own traverser, as shown in
			// VariantTraverserImpl.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.expr.DomainExpr.VariantTraverserImpl(this));
		}

		/// <summary>@since 1.5.1
		///     Umożliwia dostęp do konstruktora wartości tego typu.</summary>
		public static genrap.fileformat.types.expr.DomainExpr.Constr constructor()
		{
			return new genrap.fileformat.types.expr.DomainExpr.Constr();
		}

		/// <summary>@since 1.5.1
		///     Obiekt konstruktora <code>DomainExpr</code></summary>
		public class Constr
		{
			private genrap.fileformat.types.expr.LinkExpr.Constr linkConstr;
			private genrap.fileformat.types.expr.EntityRef.Constr allConstr;
			private genrap.fileformat.types.expr.WhereDomain.Constr whereConstr;
			private genrap.fileformat.types.expr.UserFunct.Constr userFunctConstr;
			/// <summary>
			/// Index of the variant picked so far, using the same numbering as DomainExpr.variant.
			/// -1 means none has been picked, and a variant may be picked only once.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Finished value. It stays null until done has run, and done may run only once.
			/// </summary>
			private genrap.fileformat.types.expr.DomainExpr resultOrNull;
			public Constr()
			{
				linkConstr = null;
				allConstr = null;
				whereConstr = null;
				userFunctConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.DomainExpr.Constr.VariantConstrImpl(this));
			}

			public virtual genrap.fileformat.types.expr.DomainExpr dispose()
			{
				// dispose is valid only after done has produced a result. Calling it earlier
				// throws.
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			/// <exclude />
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private genrap.fileformat.types.expr.DomainExpr.Constr owner;
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// The variant is chosen once. A second call, for any name, throws.
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("link"))
					{
						owner.chosen = 0;
						// A fresh child constructor is created for the payload. The caller fills
						// it through the returned untyped view, and done later disposes it.
						owner.linkConstr = genrap.fileformat.types.expr.LinkExpr.constructor();
						return owner.linkConstr.asUntyped();
					}
					else if (variantName.Equals("all"))
					{
						owner.chosen = 1;
						owner.allConstr = genrap.fileformat.types.expr.EntityRef.constructor();
						return owner.allConstr.asUntyped();
					}
					else if (variantName.Equals("where"))
					{
						owner.chosen = 2;
						owner.whereConstr = genrap.fileformat.types.expr.WhereDomain.constructor();
						return owner.whereConstr.asUntyped();
					}
					else if (variantName.Equals("userFunct"))
					{
						owner.chosen = 3;
						owner.userFunctConstr = genrap.fileformat.types.expr.UserFunct.constructor();
						return owner.userFunctConstr.asUntyped();
					}
					else
					{
						// unknownVariant has no payload, so it is not accepted here. It must go
						// through untypedVariantConstr.
						throw SchemaException.err();
					}
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					// Only the payload-free variant may be chosen here.
					if (variantName.Equals("unknownVariant"))
					{
						owner.chosen = 4;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					// Guards against finishing the same constructor twice.
					SchemaException.ensure(owner.resultOrNull == null);
					if (owner.chosen == 0)
					{
						// The child constructor must already be complete. Its dispose throws if
						// its own done has not run.
						owner.resultOrNull = genrap.fileformat.types.expr.DomainExpr.createLink(owner.linkConstr.dispose());
					}
					else if (owner.chosen == 1)
					{
						owner.resultOrNull = genrap.fileformat.types.expr.DomainExpr.createAll(owner.allConstr.dispose());
					}
					else if (owner.chosen == 2)
					{
						owner.resultOrNull = genrap.fileformat.types.expr.DomainExpr.createWhere(owner.whereConstr.dispose());
					}
					else if (owner.chosen == 3)
					{
						owner.resultOrNull = genrap.fileformat.types.expr.DomainExpr.createUserFunct(owner.userFunctConstr.dispose());
					}
					else if (owner.chosen == 4)
					{
						owner.resultOrNull = genrap.fileformat.types.expr.DomainExpr.createUnknownVariant();
					}
					else
					{
						// Reached when done is called before any variant was chosen (chosen is
						// still -1).
						throw SchemaException.err();
					}
				}

				public VariantConstrImpl(genrap.fileformat.types.expr.DomainExpr.Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		/// <exclude />
		public class VariantTraverserImpl : VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private genrap.fileformat.types.expr.DomainExpr owner;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				if (owner.isLink())
				{
					return owner.asLink().traverser();
				}
				if (owner.isAll())
				{
					return owner.asAll().traverser();
				}
				if (owner.isWhere())
				{
					return owner.asWhere().traverser();
				}
				if (owner.isUserFunct())
				{
					return owner.asUserFunct().traverser();
				}
				if (owner.isUnknownVariant())
				{
					// unknownVariant carries no payload, so there is nothing to traverse. Callers
					// must handle a null traverser.
					return null;
				}
				throw SchemaException.err();
			}

			public virtual string getVariantName()
			{
				if (owner.isLink())
				{
					return "link";
				}
				if (owner.isAll())
				{
					return "all";
				}
				if (owner.isWhere())
				{
					return "where";
				}
				if (owner.isUserFunct())
				{
					return "userFunct";
				}
				if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public VariantTraverserImpl(genrap.fileformat.types.expr.DomainExpr owner)
			{
				this.owner = owner;
			}
		}
	}
}
