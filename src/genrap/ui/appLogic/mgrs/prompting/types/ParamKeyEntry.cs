/*
 * Immutable value holding one parameter name, stored as the element type of ParameterKeySet, which
 * files each entry under that name. Instances come only from create or setName, and both reject a
 * null name through SchemaException.ensure. Equality and hashing depend on the name alone.
 */
using java.lang;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParamKeyEntry : ImmObject
	{
		private const int TYPE_HASH = -1839698720;
		
		private int hash;
		private readonly System.String name;
		
		private ParamKeyEntry(System.String name)
		{
			this.hash = 0;
			this.name = name;
		}
		
		public static ParamKeyEntry create(System.String name)
		{
			SchemaException.ensure(name != null);
			return new ParamKeyEntry(name);
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		/// <summary>
		/// Returns a new entry and leaves this one unchanged, so existing holders and the cached
		/// hash stay valid.
		/// </summary>
		public virtual ParamKeyEntry setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new ParamKeyEntry(name);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ParamKeyEntry && eq(((ParamKeyEntry) obj));
		}
		
		public virtual bool eq(ParamKeyEntry obj)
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
		
		private static bool eqName(ParamKeyEntry o1, ParamKeyEntry o2)
		{
			System.String o1N = o1.getName();
			System.String o2N = o2.getName();
			
			return o1N == null?o2N == null:!(o2N == null) && StringImpl.equals(o1N, o2N);
		}
		
		public  override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("name=");
			buf.append(getName());
			buf.append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()   
		{
			// Zero means the hash has not been computed yet; a result that comes out zero is
			// stored as TYPE_HASH so the cached value is kept instead of being recomputed on every
			// call.
			if (hash == 0)
			{
				int r = TYPE_HASH;
				r ^= StringImpl.hashCode(name) + -605825061;
				hash = r != 0?r:TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
