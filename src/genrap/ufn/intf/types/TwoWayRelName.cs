/*
 * An immutable pair of two strings, a forward name and a backward name. create and both setters
 * reject null with SchemaException.ensure and return a new instance, so no instance changes after
 * it is built. eq and Equals compare both strings by value. GetHashCode mixes the same two strings
 * and caches the result in hash, so equal instances hash alike.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TwoWayRelName : ImmObject
	{
		/// <summary>
		/// Cache for GetHashCode; zero means "not computed yet", and GetHashCode never stores zero
		/// here.
		/// </summary>
		private int hash;
		private readonly string nameFwd;
		private readonly string nameBkw;
		
		private TwoWayRelName(string nameFwd, string nameBkw)
		{
			this.nameFwd = nameFwd;
			this.nameBkw = nameBkw;
		}
		
		public static TwoWayRelName create(string nameFwd, string nameBkw)
		{
			SchemaException.ensure(nameFwd != null);
			SchemaException.ensure(nameBkw != null);
			return new TwoWayRelName(nameFwd, nameBkw);
		}
		
		public virtual string getNameFwd()
		{
			return nameFwd;
		}
		public virtual string getNameBkw()
		{
			return nameBkw;
		}
		
		/// <summary>
		/// Returns a new instance that keeps the current backward name; the receiver is left
		/// unchanged.
		/// </summary>
		public virtual TwoWayRelName setNameFwd(string nameFwd)
		{
			SchemaException.ensure(nameFwd != null);
			return new TwoWayRelName(nameFwd, nameBkw);
		}
		/// <summary>
		/// Returns a new instance that keeps the current forward name; the receiver is left
		/// unchanged.
		/// </summary>
		public virtual TwoWayRelName setNameBkw(string nameBkw)
		{
			SchemaException.ensure(nameBkw != null);
			return new TwoWayRelName(nameFwd, nameBkw);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is TwoWayRelName && eq((TwoWayRelName) obj);
		}
		
		public virtual bool eq(TwoWayRelName obj)
		{
			if (obj == null)
				return false;
			// An identity match skips both string comparisons.
			if ((System.Object) this == (System.Object) obj)
				return true;
			
			// The && short-circuits, so the backward names are compared only when the forward
			// names match.
			return eqNameFwd(this, obj) && eqNameBkw(this, obj);
		}
		
		private static bool eqNameFwd(TwoWayRelName o1, TwoWayRelName o2)
		{
			String tempObj = o1.getNameFwd();
			String tempObj2 = o2.getNameFwd();
			return (tempObj == null?tempObj2 == null:StringImpl.equals(tempObj, tempObj2));
		}
		private static bool eqNameBkw(TwoWayRelName o1, TwoWayRelName o2)
		{
			String tempObj3 = o1.getNameBkw();
			String tempObj4 = o2.getNameBkw();
			return (tempObj3 == null?tempObj4 == null:StringImpl.equals(tempObj3, tempObj4));
		}
		
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("nameFwd=");
			sb.append(getNameFwd());
			sb.append(", ");
			sb.append("nameBkw=");
			sb.append(getNameBkw());
			sb.append("}");
			return sb.ToString();
		}
		
		private const int TYPE_HASH = 1446806561;
		public override int GetHashCode()
		{
			// The hash is computed once and reused, which works because both name fields are
			// readonly.
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				hc ^= StringImpl.hashCode(nameFwd) + - 681743400;
				hc ^= StringImpl.hashCode(nameBkw) + - 681747597;
				// A mix that comes out as exactly zero is replaced by TYPE_HASH, so the zero
				// sentinel still means "not computed" and later calls don't recompute.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
