/*
 * A two-valued tag for the active tab panel, either expr (variant 0) or fields (variant 1), held
 * as two shared instances handed out by createExpr and createFields. Equality and hashing depend
 * only on variant, while match and ToString reject any other variant value.
 */
namespace genrap.ui.appLogic.mgrs.types
{

	using ImmObject = schema.runtime.datatypes.ImmObject;

	/// <summary>
	/// the tab panel marked as active by the user
	/// </summary>
	
	public class ActivePanel : ImmObject
	{
		private const int TYPE_HASH = 602125950;
		
		private static readonly ActivePanel CONST_EXPR = new ActivePanel(0);
		private static readonly ActivePanel CONST_FIELDS = new ActivePanel(1);
		
		private readonly int variant;
		
		private ActivePanel(int variant)
		{
			this.variant = variant;
		}
		
		public static ActivePanel createExpr()
		{
			return CONST_EXPR;
		}
		
		public static ActivePanel createFields()
		{
			return CONST_FIELDS;
		}
		
		public virtual void  match()
		{
			if (!isExpr() && !isFields())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		virtual public bool isExpr()
		{
			return variant == 0;
		}
		
		virtual public bool isFields()
		{
			return variant == 1;
		}

		public override System.String ToString()
		{
			if (isExpr())
				return "expr";
			else if (isFields())
				return "fields";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(ActivePanel obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ActivePanel?eq((ActivePanel) obj):false;
		}
		
        public override int GetHashCode()
		{
			// Because + binds tighter than ^, variant 0 gives 1601 ^ TYPE_HASH, and variant 1
			// gives (1 * -78 + 1601) = 1523 ^ TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
	}
}
