using System;
namespace genrap.logic.intf.appliers
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using Err = ocean.common.Err;
	using OpenContextMenuState = genrap.logic.intf.types.OpenContextMenuState;
	
	/// <summary> Typed arguments: variant, value. 
	/// Pattern: Enum.
	/// </summary>
	public class ContextMenuState:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// This is used as the hash seed when there is no payload, and as the fallback when the
		/// result comes out as zero.
		/// </summary>
		private const int TYPE_HASH = - 1051368029;

		private int hash;

		/// <summary>
		/// This is the shared Closed instance returned by createClosed. Closed carries no payload,
		/// so one object serves every caller.
		/// </summary>
		private static readonly ContextMenuState CONST_CLOSED = new ContextMenuState(0);

		private readonly int variant;

		private readonly System.Object value;

		private ContextMenuState(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Every Opened state must carry a non-null payload. The one-argument constructor is the
		/// only way to get a null value.
		/// </summary>
		private ContextMenuState(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> Implementation of variant Closed constructor with <i>no</i> argument.</summary>
		public static ContextMenuState createClosed()
		{
			return CONST_CLOSED;
		}
		
		/// <summary> Implementation of variant Opened constructor.
		/// Consider as constructor with typed argument 'OpenContextMenuState'.
		/// </summary>
		public static ContextMenuState createOpened(genrap.logic.intf.types.OpenContextMenuState value)
		{
			// Variant 1 means Opened and variant 0 means Closed. isClosed, isOpened and the hash
			// all depend on these numbers.
			return new ContextMenuState(1, value);
		}
		
		
		public virtual bool isClosed()
		{
			return variant == 0;
		}

		public virtual bool isOpened()
		{
			return variant == 1;
		}
		
		public virtual OpenContextMenuState asOpened()
		{
			// This fails unless the state is Opened, so callers must check isOpened first.
			SchemaException.ensure(isOpened());
			return (OpenContextMenuState) value;
		}
		
		/// <summary> Run time check for exhausted cases.
		/// The compiler ensures that all the cases are present if there is no 'default' case.
		/// </summary>
		public virtual void  match()
		{
			if (isClosed())
			{
				return ;
			}
			else if (isOpened())
			{
				return ;
			}
			else
			{
				// This is reached only if variant is neither 0 nor 1.
				throw Err.errM(this);
			}
		}
		
		/// <summary> Run time check for exhausted cases and unpack the variant.
		/// The compiler ensures that all the cases are present if there is no 'default' case.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isClosed())
			{
				return ;
			}
			else if (isOpened())
			{
				// The result is discarded. The call only runs the Opened check on the payload.
				asOpened();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary> String representation.</summary>
		public  override System.String ToString()
		{
			if (isClosed())
			{
				return "closed";
			}
			else if (isOpened())
			{
				return "opened(" + asOpened() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(ContextMenuState obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Equality needs the same variant and an equal payload. Closed states have a null
			// value and compare equal to each other.
			return (variant == obj.variant) && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is ContextMenuState) && eq((ContextMenuState) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// This seeds the hash by variant: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= ((System.Object) value is System.String?((System.String) (System.Object) value).GetHashCode():value.GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed zero is replaced by TYPE_HASH so the zero meaning "not cached" is
				// never stored.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
