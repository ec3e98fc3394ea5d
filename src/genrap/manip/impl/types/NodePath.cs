/*
 * Represents a path step as a two-case tagged value. Variant 0 is a loop carrying an int, stored
 * boxed as an Integer, and variant 1 is an edge carrying a NodePathEdge. The factories fix the
 * tag, the as methods check it before casting or unboxing, and mkEdge builds an edge step directly
 * from a RelLink and an index. Equality and the cached hash code follow the same tag-plus-payload
 * scheme as NodeInfoType.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types
{
	
	public class NodePath : schema.runtime.datatypes.ImmObject
	{
		
		
		private NodePath(int variant, Object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		
		
		/// <summary>
		/// The int is boxed so that both cases fit the single Object field, and the constructor's
		/// non-null check always passes for it.
		/// </summary>
		public static NodePath createLoop(int value)
		{
			return new NodePath(0, (Object)new Integer(value));
		}
		
		public static NodePath createEdge(genrap.manip.impl.types.NodePathEdge value)
		{
			return new NodePath(1, (Object)value);
		}
		
		
		/// <summary>
		/// Shorthand for createEdge(NodePathEdge.create(ref, ix)), so a null ref fails inside
		/// NodePathEdge.create.
		/// </summary>
		public static NodePath mkEdge(genrap.odl.intf.types.expr.RelLink @ref, int ix)
		{
			return createEdge(genrap.manip.impl.types.NodePathEdge.create(@ref, ix));
		}
		
		public virtual bool isLoop()
		{
			return variant == 0;
		}
		
		/// <summary>
		/// Unboxes the stored Integer after the tag check; calling it on an edge fails the ensure.
		/// </summary>
		public virtual int asLoop()
		{
			SchemaException.ensure(this.isLoop());
			return ((Integer)value).intValue();
		}
		
		public virtual bool isEdge()
		{
			return variant == 1;
		}
		
		public virtual genrap.manip.impl.types.NodePathEdge asEdge()
		{
			SchemaException.ensure(this.isEdge());
			return (genrap.manip.impl.types.NodePathEdge)value;
		}
		
		public virtual void match()
		{
			if (this.isLoop())
			{
				return;
			}
			if (this.isEdge())
			{
				return;
			}
			throw Err.errM((Object)this);
		}
		
		public virtual void matchUnpack()
		{
			if (this.isLoop())
			{
				
				asLoop();
			}
			else if (this.isEdge())
			{
				
				asEdge();
			}
			else
			{
				throw Err.errM((Object)this);
			}
		}
		
		
		
		public override string ToString()
		{
			if (this.isLoop())
			{
				return new StringBuffer().append("loop(").append(this.asLoop()).append(")").ToString();
			}
			if (this.isEdge())
			{
				return new StringBuffer().append("edge(").append(this.asEdge()).append(")").ToString();
			}
			throw SchemaException.err();
		}
		
		
		public virtual bool eq(NodePath obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (this.variant == obj.variant)
			{
				if (this.value == null)
				{
					return obj.value == null;
				}
				return obj.value != null && this.value.Equals(obj.value);
			}
			return false;
		}
		
		
		public override bool Equals(Object obj)
		{
			return (obj is NodePath) && eq((NodePath)obj);
		}
		
		
		/// <summary>
		/// The seed is 1601 for a loop and 1523 for an edge (variant * (variant - 79) + 1601), and
		/// then the payload hash is XORed in. Zero becomes TYPE_HASH so that the cache test still
		/// works.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					Object obj = this.value;
					hash ^= ((obj is string)?StringImpl.hashCode((string)obj):ObjectImpl.hashCode(obj));
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				this.hash = ((hash != 0)?hash:TYPE_HASH);
			}
			return this.hash;
		}
		
		
		
		private const int TYPE_HASH = 1187584359;
		
		private int hash = 0;
		
		private readonly int variant;
		
		private readonly Object value;
	}
}
