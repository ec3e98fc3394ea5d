/*
 * Tagged union for a tree node's children: none, collapsed, or a children case that carries a
 * TreeNodes payload. The two cases without a payload are shared static instances, while
 * createChildren builds a new instance around its value. Callers test the case with the is-methods
 * before calling asChildren, which fails on the other cases. Equality compares the tag and the
 * payload's Equals, and the hash is cached after its first computation.
 */
using System;
using System.Text;

namespace seeshell.tree.intf.types
{
	public class TreeChildren : 
		schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 450890717;
		
		/// <summary>
		/// Cached hash; zero marks it as not yet computed.
		/// </summary>
		private int hash;
		
		private static readonly TreeChildren CONST_NONE = new
			TreeChildren(0);
		
		private static readonly TreeChildren CONST_COLLAPSED = new
			TreeChildren(1);
		
		private readonly int variant;
		/// <summary>
		/// Null for none and collapsed; the two-argument constructor requires it to be non-null for
		/// children.
		/// </summary>
		private readonly object value;
		
		private TreeChildren(int variant)
			
		{
			this.variant = variant;
			this.value = null;
		}
		
		private TreeChildren(int variant, object value)
			
		{
			// Rejects a null payload, so createChildren(null) fails here instead of yielding a
			// children value with nothing inside.
			schema.runtime.err.SchemaException.ensure((value != null));
			
			this.variant = variant;
			this.value = value;
		}

		public static TreeChildren createNone()
		{
			return CONST_NONE;
		}

		public static TreeChildren createCollapsed()
		{
			return CONST_COLLAPSED;
		}

		public static TreeChildren createChildren(TreeNodes value)
		{
			return new TreeChildren(2, value);
		}

		public virtual bool isNone()
		{
			return ((this.variant == 0)? 1: 0) != 0;
		}

		public virtual bool isCollapsed()
		{
			return ((this.variant == 1)? 1: 0) != 0;
		}

		public virtual bool isChildren()
		{
			return ((this.variant == 2)? 1: 0) != 0;
		}

		public virtual TreeNodes asChildren()
		{
			// Calling this on none or collapsed fails the ensure check rather than returning null.
			schema.runtime.err.SchemaException.ensure((isChildren()));
			
			return (TreeNodes) value;
		}

		public virtual void match()
		{
			if(isNone())
			{
			}
			else  if(isCollapsed())
			{
				
			}
			else  if(isChildren())
			{
				
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
			
			
		}

		public virtual void matchUnpack()
		{
			if(isNone())
			{
			}
			else  if(isCollapsed())
			{
				
			}
			else  if(isChildren())
			{
				// Unpacks the payload, which runs the asChildren check; the result is discarded.
				this.asChildren(); 
				
				
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
			
			
		}

		public override String ToString()
		{
			if(isNone())
			{
				return "none";
			}
			else  if(isCollapsed())
			{
				return "collapsed";
			}
			else  if(isChildren())
			{
				return new StringBuilder(String.Empty).Append("children(").Append(asChildren()).Append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			
		}

		public virtual bool eq(TreeChildren obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == obj)
			{
				return true;
			}
			
			// Requires the same tag and equal payloads; for none and collapsed both payloads are
			// null, so the tag alone decides.
			return (this.variant == obj.variant &&
				(this.value != null? this.value.Equals(obj.value): obj.value == null)? 1: 0) != 0;
		}

		public override bool Equals(object obj)
		{
			return (obj is TreeChildren) && eq((TreeChildren) obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Tag mix: none gives 1601, collapsed gives 1 * -78 + 1601 = 1523, and children
				// gives 2 * -77 + 1601 = 1447, before the payload hash or TYPE_HASH is XORed in.
				int h = this.variant * (this.variant - 79) + 1601;
				
				if(this.value != null)
				{
					Object o = this.value;
					h ^= (o is String? o.GetHashCode(): o.GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				
				// A zero result would read as not computed and be recalculated on every call, so
				// TYPE_HASH is stored instead.
				this.hash = h != 0? h: TYPE_HASH;
			}
			
			return this.hash;
		}

        public new virtual Object MemberwiseClone(){
            return base.MemberwiseClone();
        }
	}
}
