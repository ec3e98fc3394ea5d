/*
 * Wraps exactly one of five constructor kinds so callers can pass any of them as a single type.
 * Each constructor sets one field and leaves the other four null. The isX methods test which field
 * is set, and the asX methods return it, calling Err.err first when a different kind was wrapped.
 */
using ocean.common;

namespace schema.runtime.accessors.constructors
{
	public class UntypedConstr
	{
		private readonly ArrayConstr acOrNull;
		private readonly DictExtKeyElemConstr dcOrNull;
		private readonly SimpleConstr simpleOrNull;
		private readonly StructConstr scOrNull;
		private readonly VariantConstr vcOrNull;

		/// <summary>
		/// Passing null here leaves every field null, so every isX method then returns false.
		/// </summary>
		public UntypedConstr(ArrayConstr ac)
		{
			acOrNull = ac;
			dcOrNull = null;
			simpleOrNull = null;
			scOrNull = null;
			vcOrNull = null;
		}

		public UntypedConstr(DictExtKeyElemConstr dc)
		{
			acOrNull = null;
			dcOrNull = dc;
			simpleOrNull = null;
			scOrNull = null;
			vcOrNull = null;
		}

		public UntypedConstr(SimpleConstr simple)
		{
			acOrNull = null;
			dcOrNull = null;
			simpleOrNull = simple;
			scOrNull = null;
			vcOrNull = null;
		}

		public UntypedConstr(StructConstr sc)
		{
			acOrNull = null;
			dcOrNull = null;
			simpleOrNull = null;
			scOrNull = sc;
			vcOrNull = null;
		}

		public UntypedConstr(VariantConstr vc)
		{
			acOrNull = null;
			dcOrNull = null;
			simpleOrNull = null;
			scOrNull = null;
			vcOrNull = vc;
		}

		public virtual bool isStruct()
		{
			return scOrNull != null;
		}

		public virtual bool isArray()
		{
			return acOrNull != null;
		}

		public virtual bool isVariant()
		{
			return vcOrNull != null;
		}

		public virtual bool isSimple()
		{
			return simpleOrNull != null;
		}

		public virtual bool isDictExtKey()
		{
			return dcOrNull != null;
		}

		public virtual StructConstr asStruct()
		{
			// Every asX method has this same check: when the wrong kind was wrapped, Err.err is
			// called before the field is returned.
			if (scOrNull == null)
			{
				Err.err();
			}
			return scOrNull;
		}

		public virtual ArrayConstr asArray()
		{
			if (acOrNull == null)
			{
				Err.err();
			}
			return acOrNull;
		}

		public virtual VariantConstr asVariant()
		{
			if (vcOrNull == null)
			{
				Err.err();
			}
			return vcOrNull;
		}

		public virtual SimpleConstr asSimple()
		{
			// Pairs with SimpleConstr.asUntyped, which builds a wrapper through the SimpleConstr
			// constructor.
			if (simpleOrNull == null)
			{
				Err.err();
			}
			return simpleOrNull;
		}

		public virtual DictExtKeyElemConstr asDictExtKey()
		{
			if (dcOrNull == null)
			{
				Err.err();
			}
			return dcOrNull;
		}
	}
}
