/*
 * Wraps a single RegistrationKey as an immutable value. create and setData check with
 * SchemaException.ensure that the key is non-null. Equality delegates to the key's eq method, and
 * the hash is the key's GetHashCode mixed with this type's seed and cached after the first call.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
#pragma warning disable 109
#pragma warning disable 219
#pragma warning disable 162
namespace genrap.logic.intf.appliers{
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AddRegistrationKey:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 878369829;
		private int hash;
		private readonly genrap.registration.types.RegistrationKey data;
		
		private AddRegistrationKey(genrap.registration.types.RegistrationKey data)		{
			
			hash = 0;
			this.data = data;
		}
		
		/// <summary>
		/// The only public way in besides setData; the wrapped key is stored as given.
		/// </summary>
		public static genrap.logic.intf.appliers.AddRegistrationKey create(genrap.registration.types.RegistrationKey data)		{
			
			schema.runtime.err.SchemaException.ensure(data != null);
			return new AddRegistrationKey(data);
		}
		
		public virtual genrap.registration.types.RegistrationKey getData()		{
			
			return data;
		}
		
		/// <summary>
		/// Does not use this instance's state; the result is the same as create(data).
		/// </summary>
		public virtual genrap.logic.intf.appliers.AddRegistrationKey setData(genrap.registration.types.RegistrationKey data)		{
			
			schema.runtime.err.SchemaException.ensure(data != null);
			return new AddRegistrationKey(data);
		}
		
		public override bool Equals(System.Object obj)		{
			
			return obj is genrap.logic.intf.appliers.AddRegistrationKey && eq((genrap.logic.intf.appliers.AddRegistrationKey) obj);
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.AddRegistrationKey obj)		{
			
			if (obj == null)				return false;
			if ((System.Object) this == (System.Object) obj)				return true;
			return AddRegistrationKey.eqData(this, obj);
		}
		
		private static bool eqData(genrap.logic.intf.appliers.AddRegistrationKey o1, genrap.logic.intf.appliers.AddRegistrationKey o2)		{
			
			genrap.registration.types.RegistrationKey a = o1.getData();
			genrap.registration.types.RegistrationKey b = o2.getData();
			// Two null keys count as equal. Otherwise the comparison is RegistrationKey.eq, so two
			// wrappers are equal whenever their keys are.
			return a == null?b == null:b != null && a.eq(b);
		}
		
		/// <summary>
		/// Appends the key's ToString between braces, as {data=...}.
		/// </summary>
		public override System.String ToString()		{
			
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("data=");
			b.Append(getData());
			b.Append("}");
			
			return b.ToString();
		}
		
		public override int GetHashCode()		{
			
			if (hash == 0)			{
				int h__ = TYPE_HASH;
				// Calls data.GetHashCode directly, relying on the non-null check in create and
				// setData; the offset and seed are then folded in by addition and XOR.
				h__ = h__ ^ (data.GetHashCode() + -606122758);
				// A zero result is replaced by TYPE_HASH so the cache check can tell computed from
				// uncomputed.
				hash = h__ != 0?h__:TYPE_HASH;
			}
			
			return hash;
		}
		/// <summary>
		/// Public replacement for the protected Object.MemberwiseClone. The shallow copy shares the
		/// same RegistrationKey object and cached hash.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()		{
			
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
