/*
 * RemoveCondSelCmd is an immutable pair of integers, ix and ixx, built the same way as Rect. It
 * has a static create, setters that return new copies, field-by-field equality and a lazily cached
 * hash.
 */
using System;
using System.Runtime.CompilerServices;
using genrap.logic.intf.appliers;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RemoveCondSelCmd : ImmObject
	{
		private const int TYPE_HASH = - 1382140922;
		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;
		private readonly int ix;
		private readonly int ixx;
		
		private RemoveCondSelCmd(int ix, int ixx)
		{
			this.hash = 0;
			this.ix = ix;
			this.ixx = ixx;
		}
		
		public static RemoveCondSelCmd create(int ix, int ixx)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RemoveCondSelCmd(ix, ixx);
		}
		
		public virtual int getIx()
		{
			return this.ix;
		}
		
		public virtual int getIxx()
		{
			return this.ixx;
		}
		
		/// <summary>
		/// Builds a new command with ix replaced. This instance keeps its old value, and the new
		/// one starts with an empty hash cache.
		/// </summary>
		public virtual RemoveCondSelCmd setIx(int ix)
		{
			SchemaException.ensure(true);
			return new RemoveCondSelCmd(ix, this.ixx);
		}
		
		public virtual RemoveCondSelCmd setIxx(int ixx)
		{
			SchemaException.ensure(true);
			return new RemoveCondSelCmd(this.ix, ixx);
		}
		
		public override bool Equals(object obj)
		{
			return obj is RemoveCondSelCmd && this.eq((RemoveCondSelCmd)obj);
		}
		
		/// <summary>
		/// Equal when both ix and ixx match. Null gives false, and the same reference gives true
		/// before any field is read.
		/// </summary>
		public virtual bool eq(RemoveCondSelCmd obj)
		{
			if (null == obj)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return RemoveCondSelCmd.eqIx(this, obj) && RemoveCondSelCmd.eqIxx(this, obj);
		}
		
		private static bool eqIx(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
		{
			int o1Ix = o1.getIx();
			int o2Ix = o2.getIx();
			return o1Ix == o2Ix;
		}
		
		private static bool eqIxx(RemoveCondSelCmd o1, RemoveCondSelCmd o2)
		{
			int o1Ixx = o1.getIxx();
			int o2Ixx = o2.getIxx();
			return o1Ixx == o2Ixx;
		}
		
		/// <summary>
		/// For create(2, 5) this yields "{ix=2, ixx=5}".
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer strBuf = new StringBuffer();
			strBuf.append("{");
			strBuf.append("ix=");
			strBuf.append(this.getIx());
			strBuf.append(", ");
			strBuf.append("ixx=");
			strBuf.append(this.getIxx());
			strBuf.append("}");
			return strBuf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= ix + - 1345880449;
				hash ^= ixx + 1227379161;
				// A zero result is swapped for TYPE_HASH so the hash == 0 check above keeps
				// meaning not computed.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
