/*
 * Represents a tree node of exactly one of three kinds: a selection element carrying UFTreeData
 * (tag 0), a schema element with property (tag 1), or an entity element (tag 2). Each create
 * method wraps a non-null payload with its tag. Callers test the kind with the is methods and read
 * the payload with the matching as method, which checks the tag. matchUnpack visits the same three
 * cases while reading the payload. Equality compares tag and payload, and the hash is computed
 * once and cached.
 */
namespace genrap.ufscomp.types
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSTreeNode : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1532280638;
		/// <summary>
		/// Cached hash, which stays 0 until the first GetHashCode call.
		/// </summary>
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private UFSTreeNode(int variant, System.Object value)
		{
			this.hash = 0;
			// All three variants carry a payload, so a null value is rejected here for every
			// create method.
			schema.runtime.err.SchemaException.ensure(!(value == null));
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Each call allocates a new node, and nodes are compared by value through eq, not by
		/// reference.
		/// </summary>
		public static UFSTreeNode createSelElem(UFTreeData value)
		{
			return new UFSTreeNode(0, value);
		}
		public static UFSTreeNode createSchemaWithProperty(genrap.ufn.intf.types.UFSchemaElemWithProperty value)
		{
			return new UFSTreeNode(1, value);
		}
		public static UFSTreeNode createEntity(genrap.ufn.intf.types.UFEntityElem value)
		{
			return new UFSTreeNode(2, value);
		}
		public virtual bool isSelElem()
		{
			return (variant == 0);
		}
		public virtual UFTreeData asSelElem()
		{
			// Asking a node of another kind for its selection data fails this check instead of
			// attempting the cast.
			schema.runtime.err.SchemaException.ensure(isSelElem());
			return (UFTreeData) value;
		}
		public virtual bool isSchemaWithProperty()
		{
			return (variant == 1);
		}
		public virtual genrap.ufn.intf.types.UFSchemaElemWithProperty asSchemaWithProperty()
		{
			schema.runtime.err.SchemaException.ensure(isSchemaWithProperty());
			return (genrap.ufn.intf.types.UFSchemaElemWithProperty) value;
		}
		public virtual bool isEntity()
		{
			return (variant == 2);
		}
		public virtual genrap.ufn.intf.types.UFEntityElem asEntity()
		{
			schema.runtime.err.SchemaException.ensure(isEntity());
			return (genrap.ufn.intf.types.UFEntityElem) value;
		}
		
		/// <summary>
		/// Only checks that the tag is one of the three kinds. An unknown tag throws the error from
		/// Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isSelElem())
			{
			}
			else if (isSchemaWithProperty())
			{
			}
			else if (isEntity())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Reads the payload through the tag-checked accessor for the node's kind, and the result
		/// is not kept.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isSelElem())
			{
				this.asSelElem();
			}
			else if (isSchemaWithProperty())
			{
				this.asSchemaWithProperty();
			}
			else if (isEntity())
			{
				this.asEntity();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isSelElem())
			{
				// Each variant prints its name followed by the payload's ToString in parentheses.
				return new System.Text.StringBuilder().Append("selElem(").Append(this.asSelElem()).Append(")").ToString();
			}
			else if (isSchemaWithProperty())
			{
				return new System.Text.StringBuilder().Append("schemaWithProperty(").Append(this.asSchemaWithProperty()).Append(")").ToString();
			}
			else if (isEntity())
			{
				return new System.Text.StringBuilder().Append("entity(").Append(this.asEntity()).Append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(UFSTreeNode obj)
		{
			if (obj == null)
				return false;
			if (((System.Object) this) == ((System.Object) obj))
				return true;
			// Tags must match and payloads must be Equals. The value == null arm is not taken
			// here, because the constructor rejects null.
			if (variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is UFSTreeNode && this.eq((UFSTreeNode) obj));
		}
		
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The tag term differs by kind: 1601 for selElem, 1523 for schemaWithProperty and
				// 1447 for entity. It is then XORed with the payload's hash, using
				// StringImpl.hashCode when the payload is a string.
				int h = variant * (variant-79) + 1601;
				if (value != null)
				{
					h ^= (value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A zero result would look uncomputed, so it is cached as TYPE_HASH instead.
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
