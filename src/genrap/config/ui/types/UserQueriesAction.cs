using System;

namespace genrap.config.ui.types
{
	/// <summary> User Queries Action </summary>
	public class UserQueriesAction : schema.runtime.datatypes.ImmObject
	{
		// typ wariantowy z jednym wariantem:
		// addUserQuery - Dodaj zapytanie do listy zapyta∆ w bazie centralnej
		private const int TYPE_HASH = - 1413487855;
        /// <summary>
        /// The only instance of the single variant. Callers get this shared object and never a
        /// fresh one, so reference comparison also works.
        /// </summary>
        private static readonly UserQueriesAction CONST_ADDUSERQUERY = new UserQueriesAction(0);

		private readonly int variant;

		/// <summary>
		/// Private, so the variant number can only come from the factory below and always stays 0.
		/// </summary>
		private UserQueriesAction(int variant)
		{
			this.variant = variant;
		}

		/// <summary> wartoúÊ addUserQuery - Dodaj zapytanie do listy zapyta∆ w bazie centralnej </summary>
		public static UserQueriesAction createAddUserQuery()
		{
			return CONST_ADDUSERQUERY;
		}

		/// <summary> sprawdza, czy zachodzi wariant <code>addUserQuery</code> </summary>
		public virtual void  match()
		{
			if (isAddUserQuery())
			{
				return ;
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary> sprawdza, czy zachodzi wariant <code>addUserQuery</code> </summary>
		public virtual bool isAddUserQuery()
		{
			return (variant == 0);
		}
		
		public override System.String ToString()
		{
			if (isAddUserQuery())
			{
				return ("addUserQuery");
			}
			// This line is reached only if the variant number is not 0, which the private
			// constructor rules out.
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(UserQueriesAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is UserQueriesAction && eq((UserQueriesAction) obj));
		}

		/// <summary>
		/// '+' binds tighter than '^': (0*(0-79)+1601) ^ TYPE_HASH = 1601 ^ TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}


		/// <summary>
		/// Hides the inherited MemberwiseClone. It calls ObjectImpl.clone on this object before the
		/// shallow copy.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
