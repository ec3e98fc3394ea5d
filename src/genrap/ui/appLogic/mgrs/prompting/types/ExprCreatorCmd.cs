using System;
using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using ExtendedEnv = genrap.odl.intf.types.query.ExtendedEnv;

using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	/*package*/
	/// <summary>
	///  Implementation of algebraic type ExprCreatorCmd.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprCreatorCmd:ImmObject
	{
		private const int TYPE_HASH = 583712099;
		private const int VARIANT_SHOW = 0;

		override public int GetHashCode()
		{
			if (hash == 0)
			{
				// Mixes the variant into the seed; with the only variant, show, being 0, the seed
				// is 0 * (0 - 79) + 1601 = 1601.
				int h = variant * (variant - 79)+1601;
				if (value != null)
				{
					h ^= value is String ? StringImpl.hashCode((String)value)
					     : ObjectImpl.hashCode(value);
				}
				else
				{
					// Not reached in practice, because the constructor rejects a null value.
					h ^= TYPE_HASH;
				}
				// Zero is reserved for "not cached", so it is mapped to TYPE_HASH.
				this.hash =  h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		///	<summary> Creates new object of type ExprCreatorCmd in variant show. .</summary>
		/*package*/
		/// <returns>  </returns>
		/// <exception cref="SchemaException"> if any component of value is null </exception>
		public static ExprCreatorCmd createShow(ExprCreatorArgs /*!*/ value_0)
		{
			return new ExprCreatorCmd(VARIANT_SHOW, value_0);
		}
		/// <summary>
		///  Makeshift constructor for algebraic type ExprCreatorCmd (in interpretation).<br />
		///  Declared type of the function: (string,genrap.ui.appLogic.mgrs.prompting.types.ExprType,genrap.odl.intf.types.query.ExtendedEnv)-&gt;genrap.ui.appLogic.mgrs.prompting.types.ExprCreatorArgs-&gt;genrap.ui.appLogic.mgrs.prompting.types.ExprCreatorCmd.
		/// </summary>
		/*package*/
		public static ExprCreatorCmd mkShow(String /*!*/ value, ExprType /*!*/ type, ExtendedEnv /*!*/ env)
		{
			return createShow(ExprCreatorArgs.create(value, type, env));
		}
		/// <summary> Test whether this object holds the constructor show. </summary>
		/// <returns>  true if and only if this object holds the constructor with matching name. </returns>
		public virtual bool isShow()
		{
			return variant == VARIANT_SHOW;
		}
		/// <summary>
		/// Retrieve the value of this object as a value of constructor show.
		/// </summary>
		/// <returns>  </returns>
		/// <exception cref="SchemaException"> if this doesn't hold an object of constructor show (use isShow beforehand). </exception>
		public virtual ExprCreatorArgs asShow()
		{
			// Fails unless the variant is show, so the cast on the next line only runs for the
			// show payload.
			SchemaException.ensure(isShow());
			return (ExprCreatorArgs)value;
		}
		public virtual void match()
		{
			if (isShow())
			{
				
				return ;
			}
			
			// There is only one variant, so this throw is reached only if variant holds some other
			// value.
			throw Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if (isShow())
			{
				// The result is discarded; the call only enforces the same variant check as
				// asShow.
				asShow();
				
				return ;
			}
			
			throw Err.errM(this);
		}

        override public String /*!*/ ToString()
        {
            if (isShow())
            {
                return new StringBuffer().append("show(").append(asShow()).append(")").ToString();
            }
            else
                throw SchemaException.err();
        }
		
		public virtual bool eq(ExprCreatorCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			
			// Equal only when both the variant and the payload match; the payload is compared with
			// its own Equals.
			return 
				variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))
			;
		}
		
		/// <summary>
		/// Equality criterion for ExprCreatorCmd.
		/// </summary>
		/// <param name="obj"> null-or-ExprCreatorCmd; object for comparison </param>
		/// <returns>  true if and only if this object is structurally equal to the parameter </returns>
		public  override bool Equals(Object obj)
                { return obj is ExprCreatorCmd && eq((ExprCreatorCmd)obj); }

		private int hash;
		private ExprCreatorCmd(int variant, Object value)
		{
			hash = 0;
			// Every variant must carry a payload, which makes createShow reject null even though
			// it has no check of its own.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		private readonly int variant;
		private readonly Object /*!*/ value;
	}
}
