using System;
using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	/*package*/
	/// <summary>
	///  Implementation of aggregated data type ExprCreatorIdCmd.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprCreatorIdCmd:ImmObject
	{
		/// <summary>
		/// Type seed that keeps this record's hashes apart from those of other types with equal
		/// fields.
		/// </summary>
		private const int TYPE_HASH = -1688143864;

		/*package*/
		public static ExprCreatorIdCmd create(ExprCreatorId /*!*/ id, ExprCreatorCmd /*!*/ cmd)
		{
			// Both parts must be non-null; the private constructor relies on these checks.
			SchemaException.ensure(id != null);
			SchemaException.ensure(cmd != null);
			return new ExprCreatorIdCmd(id, cmd);
		}

		private int hash;
		private ExprCreatorIdCmd(ExprCreatorId /*!*/ id, ExprCreatorCmd /*!*/ cmd)
		{
			hash = 0;
			this.id = id;
			this.cmd = cmd;
		}
		private readonly ExprCreatorId /*!*/ id;
		private readonly ExprCreatorCmd /*!*/ cmd;


		/// <summary>Field accessor: getId.</summary>
		/// <returns> Value of field id. </returns>
		public virtual ExprCreatorId /*!*/ getId()
		{
			return id;
		}
		/// <summary>Field accessor: getCmd.</summary>
		/// <returns> Value of field cmd. </returns>
		public virtual ExprCreatorCmd /*!*/ getCmd()
		{
			return cmd;
		}

		/// <summary>Field mutator (wither): setId.</summary>
		/// <param name="id"> New value for field id. </param>
		/// <returns>  new object with some field modified.</returns>
		public virtual ExprCreatorIdCmd /*!*/ setId(ExprCreatorId /*!*/ id_0)
		{
			// Returns a modified copy; the original and its cached hash stay untouched.
			SchemaException.ensure(id_0 != null);
			return new ExprCreatorIdCmd(id_0, cmd);
		}
		/// <summary>Field mutator (wither): setCmd.</summary>
		/// <param name="cmd"> New value for field cmd. </param>
		/// <returns>  new object with some field modified.</returns>
		public virtual ExprCreatorIdCmd /*!*/ setCmd(ExprCreatorCmd /*!*/ cmd_0)
		{
			SchemaException.ensure(cmd_0 != null);
			return new ExprCreatorIdCmd(id, cmd_0);
		}


		/// <summary> Equality criterion for ExprCreatorIdCmd. </summary>
		/// <param name="obj"> object ExprCreatorIdCmd for comparison; it may be null. </param>
		/// <returns>  true, if this is equal (deep structural) to obj. </returns>
		public override bool Equals(Object obj)
				{ return obj is ExprCreatorIdCmd && eq((ExprCreatorIdCmd)obj); }
		/// <summary> Equality criterion for ExprCreatorIdCmd.</summary>
		/// <param name="obj"> object ExprCreatorIdCmd for comparison; it may be null. </param>
		/// <returns>  true, if this is equal (deep structural) to obj. </returns>
		public virtual bool eq(ExprCreatorIdCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The id is compared first because it is the cheaper element-wise check; the result
			// must agree with GetHashCode, which uses the same two fields.
			return eqId(this, obj)
				&& eqCmd(this, obj)
				;
		}
		private static bool eqId(ExprCreatorIdCmd /*!*/ o1, ExprCreatorIdCmd /*!*/ o2)
		{
			ExprCreatorId v1 = o1.getId();
			ExprCreatorId v2 = o2.getId();
			// The null branches are defensive, because the constructor path forbids null fields.
			return v1 == null
				? v2 == null
				: v2 != null && v1.eq(v2);
		}
		private static bool eqCmd(ExprCreatorIdCmd /*!*/ o1, ExprCreatorIdCmd /*!*/ o2)
		{
			ExprCreatorCmd v1 = o1.getCmd();
			ExprCreatorCmd v2 = o2.getCmd();
			return v1 == null
				? v2 == null
				: v2 != null && v1.eq(v2);
		}



		/// <summary> Readable string representation. </summary>
		public override String /*!*/ ToString()
		{
			StringBuffer /*!*/ b = new StringBuffer();
			b.append("{");
			b.append("id=");
			b.append(getId());
			b.append(", ");
			b.append("cmd=");
			b.append(getCmd());
			b.append("}");
			return b.ToString();
		}
        override public int GetHashCode()
        {
            // Computed lazily and cached, with zero meaning "not yet computed".
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= id.GetHashCode() + unchecked((int)0xafc77e6b);
                h ^= cmd.GetHashCode() + unchecked((int)0x492839ea);
                // Keeps the cached value non-zero so the hash is not recomputed on every call.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }

	}
}
