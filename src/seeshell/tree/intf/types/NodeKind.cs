/*
 * Closed set of four tree-node kinds (expander, icon, checkbox and label), each held as one shared
 * static instance tagged by an integer variant from 0 to 3. The factories return those instances,
 * the is-methods test the variant, and ToString maps it to a lowercase name. Equality and hashing
 * depend on the variant alone.
 */
using System;

namespace seeshell.tree.intf.types
{
	public class NodeKind : 
		schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1187442902;
		
		
		private static readonly NodeKind CONST_EXPANDER = new NodeKind(0);
		
		private static readonly NodeKind CONST_ICON = new NodeKind(1);
		
		private static readonly NodeKind CONST_CHECKBOX = new NodeKind(2);
		
		private static readonly NodeKind CONST_LABEL = new NodeKind(3);
		
		/// <summary>
		/// Variant tag; since the constructor is private, only the values 0 to 3 from the static
		/// instances occur.
		/// </summary>
		private readonly int variant;
		
		private NodeKind(int variant)
			
		{
			this.variant = variant;
		}

		public static NodeKind createExpander()
		{
			return CONST_EXPANDER;
		}

		public static NodeKind createIcon()
		{
			return CONST_ICON;
		}

		public static NodeKind createCheckbox()
		{
			return CONST_CHECKBOX;
		}

		public static NodeKind createLabel()
		{
			return CONST_LABEL;
		}

		/// <summary>
		/// Walks the variant through the if chain, where each matched branch does nothing, and
		/// throws through ocean.common.Err.errM for a value outside 0 to 3.
		/// </summary>
		public virtual void match()
		{
			if(isExpander())
			{
			}
			else  if(isIcon())
			{
				
			}
			else  if(isCheckbox())
			{
				
			}
			else  if(isLabel())
			{
				
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
			
			
		}

		public virtual bool isExpander()
		{
			return ((this.variant == 0)? 1: 0) != 0;
		}

		public virtual bool isIcon()
		{
			return ((this.variant == 1)? 1: 0) != 0;
		}

		public virtual bool isCheckbox()
		{
			return ((this.variant == 2)? 1: 0) != 0;
		}

		public virtual bool isLabel()
		{
			return ((this.variant == 3)? 1: 0) != 0;
		}

		public override String ToString()
		{
			if(isExpander())
			{
				return "expander";
			}
			else  if(isIcon())
			{
				return "icon";
			}
			else  if(isCheckbox())
			{
				return "checkbox";
			}
			else  if(isLabel())
			{
				return "label";
			}
			else
			{
				// Reached only for a variant outside the four known values.
				throw schema.runtime.err.SchemaException.err();
			}
			
		}

		public virtual bool eq(NodeKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			return ((this.variant == obj.variant)? 1: 0) != 0;
		}

		public override bool Equals(object obj)
		{
			return (obj is NodeKind) && eq((NodeKind) obj);
		}

		public override int GetHashCode()
		{
			// Evaluates as ((variant * (variant - 79)) + 1601) ^ TYPE_HASH; for example, label (3)
			// gives 3 * -76 + 1601 = 1373, then XOR with TYPE_HASH. Nothing is cached.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

        public new virtual Object MemberwiseClone(){
            return base.MemberwiseClone();
        }
	}
}
