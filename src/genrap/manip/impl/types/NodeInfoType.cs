/*
 * Represents a two-case tagged value: variant 0 holds an EnvRef ("initial") and variant 1 holds an
 * Enters ("node"), both stored in one Object field. The factories fix the tag and the private
 * constructor rejects a null payload. The as methods check the tag before casting, so reading the
 * wrong case fails through SchemaException.ensure. Equality needs the same tag and Equals
 * payloads, and the hash code is derived from the tag and payload once and then cached.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.manip.impl.types
{
	
	public class NodeInfoType : schema.runtime.datatypes.ImmObject
	{
		
		
		/// <summary>
		/// Private, so createInitial and createNode are the only sources of the variant values 0
		/// and 1.
		/// </summary>
		private NodeInfoType(int variant, Object value)
		{
			
			SchemaException.ensure(value != null);
            
			this.variant = variant;
			this.value = value;
		}
		
		
		
		public static genrap.manip.impl.types.NodeInfoType createInitial(genrap.odl.intf.types.expr.EnvRef value)
		{
			return new NodeInfoType(0, (Object)value);
		}
		
		public static genrap.manip.impl.types.NodeInfoType createNode(genrap.manip.impl.types.Enters value)
		{
			return new NodeInfoType(1, (Object)value);
		}
		
		public virtual bool isInitial()
		{
			return variant == 0;
		}
		
		public virtual genrap.odl.intf.types.expr.EnvRef asInitial()
		{
			SchemaException.ensure(this.isInitial());
			return (genrap.odl.intf.types.expr.EnvRef)value;
		}
		
		public virtual bool isNode()
		{
			return variant == 1;
		}
		
		public virtual genrap.manip.impl.types.Enters asNode()
		{
			SchemaException.ensure(this.isNode());
			return (genrap.manip.impl.types.Enters)value;
		}
		
		/// <summary>
		/// Only checks that the tag is one of the known cases; Err.errM is reached only for any
		/// other variant.
		/// </summary>
		public virtual void match()
		{
			if (this.isInitial())
			{
				return;
			}
			if (this.isNode())
			{
				return;
			}
			throw Err.errM((Object)this);
		}
		
		/// <summary>
		/// Calls the matching as method for its tag check and discards the payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isInitial())
			{
				
				asInitial();
			}
			else if (this.isNode())
			{
				
				asNode();
			}
			else
			{
				throw Err.errM((Object)this);
			}
		}
		
		
		
		public override string ToString()
		{
			if (this.isInitial())
			{
				return new StringBuffer().append("initial(").append(this.asInitial()).append(")").ToString();
			}
			if (this.isNode())
			{
				return new StringBuffer().append("node(").append(this.asNode()).append(")").ToString();
			}
			throw SchemaException.err();
		}
		
		
		/// <summary>
		/// Different tags are never equal, even if the payloads compare equal.
		/// </summary>
		public virtual bool eq(genrap.manip.impl.types.NodeInfoType obj)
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
			return (obj is genrap.manip.impl.types.NodeInfoType) && eq((NodeInfoType)obj);
		}
		
		
		/// <summary>
		/// The tag seed is variant * (variant - 79) + 1601, which gives 1601 for initial and 1 *
		/// -78 + 1601 = 1523 for node. The payload's hash is XORed in, and a zero result becomes
		/// TYPE_HASH.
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
		
		
		
		private const int TYPE_HASH = -512776886;
		
		private int hash = 0;
		
		private readonly int variant;
		
		private readonly Object value;
	}
}
