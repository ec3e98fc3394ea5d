/*
 * Pairs a RelLink with an int index as an immutable value used as the payload of an edge NodePath.
 * create and setRef reject a null link, and every setter returns a new instance with one field
 * replaced. Equality compares the link with RelLink.eq and the index with ==. The hash code mixes
 * both parts once and caches the result.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.lang;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types
{
	
	public class NodePathEdge : schema.runtime.datatypes.ImmObject
	{
		
		
		private NodePathEdge(genrap.odl.intf.types.expr.RelLink @ref, int ix)
		{
			this.@ref = @ref;
			this.ix = ix;
		}
		
		
		
		/// <summary>
		/// The public entry point; the private constructor does not check its arguments itself.
		/// </summary>
		public static genrap.manip.impl.types.NodePathEdge create(genrap.odl.intf.types.expr.RelLink @ref, int ix)
		{
			SchemaException.ensure(@ref != null);
			SchemaException.ensure(true);
			return new NodePathEdge(@ref, ix);
		}
		
		public virtual genrap.odl.intf.types.expr.RelLink getRef()
		{
			return @ref;
		}
		
		public virtual int getIx()
		{
			return ix;
		}
		
		
		
		public virtual genrap.manip.impl.types.NodePathEdge setRef(genrap.odl.intf.types.expr.RelLink @ref)
		{
			SchemaException.ensure(@ref != null);
			return new NodePathEdge(@ref, this.ix);
		}
		
		
		
		public virtual genrap.manip.impl.types.NodePathEdge setIx(int ix)
		{
			SchemaException.ensure(true);
			return new NodePathEdge(this.@ref, ix);
		}
		
		
		
		public override bool Equals(Object obj)
		{
			return (obj is genrap.manip.impl.types.NodePathEdge) && eq((NodePathEdge)obj);
		}
		
		public virtual bool eq(genrap.manip.impl.types.NodePathEdge obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqRef(this, obj) && eqIx(this, obj);
		}
		
		/// <summary>
		/// Two null links count as equal and a null on one side only as unequal; otherwise
		/// RelLink.eq decides.
		/// </summary>
		private static bool eqRef(genrap.manip.impl.types.NodePathEdge o1, genrap.manip.impl.types.NodePathEdge o2)
		{
			genrap.odl.intf.types.expr.RelLink obj = o1.getRef();
			genrap.odl.intf.types.expr.RelLink obj2 = o2.getRef();
			if (obj == null)
			{
				if (obj2 != null)
				{
					return false;
				}
			}
			else if (obj2 == null || !obj.eq(obj2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqIx(genrap.manip.impl.types.NodePathEdge o1, genrap.manip.impl.types.NodePathEdge o2)
		{
			int i = o1.getIx();
			int i2 = o2.getIx();
			return i == i2;
		}
		
		
		/// <summary>
		/// Renders as {ref=..., ix=...}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("ref=");
			sb.append(this.getRef());
			sb.append(", ");
			sb.append("ix=");
			sb.append(this.getIx());
			sb.append("}");
			return sb.ToString();
		}
		
		
		/// <summary>
		/// TYPE_HASH is XORed with the link's hash plus one offset and with ix plus another. A zero
		/// result is stored as TYPE_HASH so that the zero check on the field still means the hash
		/// has not been computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= this.@ref.GetHashCode() + 1227387203;
				hash ^= (this.ix + -1345880449);
				this.hash = ((hash != 0)?hash:TYPE_HASH);
			}
			return this.hash;
		}
		
		
		
		private const int TYPE_HASH = 543223748;
		
		private int hash = 0;
		
		
		private readonly genrap.odl.intf.types.expr.RelLink @ref;
		
		
		private readonly int ix;
	}
}
