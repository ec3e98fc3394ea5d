/*
 * An immutable one-field wrapper around a StringInput name, built only through create or setName,
 * and both of these test the name against null with SchemaException.ensure. eq compares names with
 * StringInput.eq and Equals adds a type test in front of it. GetHashCode caches an offset hash of
 * the name.
 */
namespace genrap.ui.appLogic.mgrs.types
{

	using StringInput = genrap.ui.appLogic.dialog.types.StringInput;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class AnchorInputs : ImmObject
	{
		private const int TYPE_HASH = - 1097791202;
		
		private readonly StringInput name;
		
		/// <summary>
		/// Cached hash, where zero means not computed yet.
		/// </summary>
		private int hash;
		
		private AnchorInputs(StringInput name)
		{
			this.name = name;
		}
		
		public static AnchorInputs create(StringInput name)
		{
			SchemaException.ensure((name != null));
			return new AnchorInputs(name);
		}
		
		public virtual StringInput getName()
		{
			return name;
		}
		
		/// <summary>
		/// Returns a new instance because the only field is replaced; the receiver is left
		/// untouched.
		/// </summary>
		public virtual AnchorInputs setName(StringInput name)
		{
			SchemaException.ensure((name != null));
			return new AnchorInputs(name);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is AnchorInputs)?eq((AnchorInputs) obj):false;
		}
		
		public virtual bool eq(AnchorInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqName(this, obj);
		}
		
		private static bool eqName(AnchorInputs o1, AnchorInputs o2)
		{
			StringInput v1 = o1.getName();
			StringInput v2 = o2.getName();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				//Start with TYPE_HASH to ensure a different hashCode for an object with all zero hashed-fields
				int h = TYPE_HASH;
				h ^= name.GetHashCode() + - 605825061;
				// Zero maps to TYPE_HASH, so the hash == 0 test above stays a reliable
				// not-computed marker.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
