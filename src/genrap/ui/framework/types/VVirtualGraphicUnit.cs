/*
 * Immutable wrapper around one int value. create and setValue each return a new instance, and eq
 * compares the int. ToString and the cached hash code derive from the same int, so equal values
 * hash alike.
 */
using System;
using java.lang;
using genrap.ui.brireRelmpLib.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

#region Imports

using java.awt;
using com.ms.vjsharp.lang;

#endregion

namespace genrap.ui.framework.types 
{
	public class VVirtualGraphicUnit : ImmObject 
	{
		#region Hash

		private const int TYPE_HASH = 606348151;
		private int hash;

		#endregion

		#region Fields
		
		private readonly int value;
		
		private VVirtualGraphicUnit(int value) 
		{
			this.hash = 0;
			this.value = value;
		}

		#endregion

		#region Factories

		public static VVirtualGraphicUnit create(int value) 
		{
			SchemaException.ensure(true);
			return new VVirtualGraphicUnit(value);
		}

		#endregion 

		#region Field getters

		public virtual int getValue() { return value; }

		#endregion

		#region Field setters

		/// <summary>
		/// Builds a fresh instance from the argument alone; the receiver keeps its value.
		/// </summary>
		public virtual VVirtualGraphicUnit setValue(int value) {
			SchemaException.ensure(true);
			return new VVirtualGraphicUnit(value); 
		}

		#endregion

		#region equals

		public override bool Equals(Object obj) 
		{
			return obj is VVirtualGraphicUnit && eq((VVirtualGraphicUnit)obj);
		}

		/// <summary>
		/// Null gives false and the same instance gives true, both before the int comparison.
		/// </summary>
		public virtual bool eq(VVirtualGraphicUnit obj) 
		{
			if(obj == null) return false;
			if(this == obj) return true;
			return eqValue(this, obj);
		}

		private static bool eqValue(VVirtualGraphicUnit o1, VVirtualGraphicUnit o2) 
		{
			int v1 = o1.getValue(),
				v2 = o2.getValue();
			return v1 == v2;
		}
		#endregion

		#region toString

		/// <summary>
		/// For example, create(5) prints as "{value=5}".
		/// </summary>
		public override string ToString() 
		{
			StringBuffer str = new StringBuffer();
			str.append("{");
			str.append("value").append("=").append(getValue());
			str.append("}");
			return str.ToString();
		}
		#endregion

		#region hashCode

		/// <summary>
		/// The int is offset by a constant and XORed with TYPE_HASH. When that result is 0 it is
		/// replaced by TYPE_HASH, because 0 means the hash has not been cached yet.
		/// </summary>
		public override int GetHashCode() 
		{
			if(hash == 0) 
			{
				hash = TYPE_HASH;
				hash = hash ^ (value + -1593319903);
				if(hash==0) { hash = TYPE_HASH; }
			}
			return hash;
		}
		#endregion

		#region Clone

		public virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
