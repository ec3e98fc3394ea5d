/*
 * Immutable wrapper around one non-null name string. It is created through create and replaced
 * through setName, which returns a new instance. Two words are equal when their names are equal by
 * content. The hash mixes the name into TYPE_HASH and is cached after first use.
 */
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfStyleWord : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 651772535;
		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		private int hash;
		private readonly System.String name;
		
		private RtfStyleWord(System.String name)
		{
			hash = 0;
			this.name = name;
		}
		
		public static RtfStyleWord create(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new RtfStyleWord(name);
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual RtfStyleWord setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new RtfStyleWord(name);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfStyleWord && eq((RtfStyleWord) obj);
		}
		
		public virtual bool eq(RtfStyleWord obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqName(this, obj);
		}
		
		private static bool eqName(RtfStyleWord o1, RtfStyleWord o2)
		{
			System.String f1 = o1.getName();
			System.String f2 = o2.getName();
			return f1 == null?f2 == null:f2 != null && f1.Equals(f2);
		}
		
		/// <summary>
		/// Produces "{name=b}" for the name b; RtfStyleElem.ToString embeds this text inside its
		/// own.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("name=");
			s.Append(getName());
			s.Append("}");
			return s.ToString();
		}
		
		/// <summary>
		/// XORs TYPE_HASH with the name's StringImpl hash plus a fixed offset. A zero result is
		/// kept as TYPE_HASH so the cache check does not recompute the hash on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + - 605825061;
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
