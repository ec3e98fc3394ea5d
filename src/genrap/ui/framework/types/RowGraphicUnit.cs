/*
 * Immutable wrapper around a single row count. create and setNumRows both build a new instance.
 * Equality compares the count, and the hash code is computed on first use and cached.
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
	public class RowGraphicUnit : ImmObject 
	{
		#region Hash

		private const int TYPE_HASH = 1112685170;
		private int hash;

		#endregion

		#region Fields
		
		private readonly int numRows;
		
		private RowGraphicUnit(int numRows) 
		{
			this.hash = 0;
			this.numRows = numRows;
		}

		#endregion

		#region Factories

		public static RowGraphicUnit create(int numRows) 
		{
			SchemaException.ensure(true);
			return new RowGraphicUnit(numRows);
		}

		#endregion 

		#region Field getters

		public virtual int getNumRows() { return numRows; }

		#endregion

		#region Field setters

		/// <summary>
		/// Returns a new instance holding only the given count; the receiver is not changed.
		/// </summary>
		public virtual RowGraphicUnit setNumRows(int numRows) {
			SchemaException.ensure(true);
			return new RowGraphicUnit(numRows); 
		}

		#endregion

		#region equals

		public override bool Equals(Object obj) 
		{
			return obj is RowGraphicUnit && eq((RowGraphicUnit)obj);
		}

		/// <summary>
		/// The same instance short-circuits to true, and null yields false. Otherwise the counts
		/// are compared.
		/// </summary>
		public virtual bool eq(RowGraphicUnit obj) 
		{
			if(obj == null) return false;
			if(this == obj) return true;
			return eqNumRows(this, obj);
		}

		private static bool eqNumRows(RowGraphicUnit o1, RowGraphicUnit o2) 
		{
			int v1 = o1.getNumRows(),
				v2 = o2.getNumRows();
			return v1 == v2;
		}
		#endregion

		#region toString

		/// <summary>
		/// For example, create(3) prints as "{numRows=3}".
		/// </summary>
		public override string ToString() 
		{
			StringBuffer str = new StringBuffer();
			str.append("{");
			str.append("numRows").append("=").append(getNumRows());
			str.append("}");
			return str.ToString();
		}
		#endregion

		#region hashCode

		/// <summary>
		/// The cache uses 0 to mean "not computed", so a computed 0 is replaced by TYPE_HASH to
		/// keep the cache working. Equal counts always yield equal hashes.
		/// </summary>
		public override int GetHashCode() 
		{
			if(hash == 0) 
			{
				hash = TYPE_HASH;
				hash = hash ^ (numRows + -109686993);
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
