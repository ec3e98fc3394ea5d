/*
 * Represents a repository state as one of two variants. Variant 0 is closed and has no payload;
 * variant 1 is open and carries an OperationInfo. createClosed returns one shared instance, while
 * createOpen and mkOpen build a new open value on each call. mkOpen first assembles the
 * OperationInfo from a current document and a node command.
 */
namespace genrap.logic.intf.types
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	
	[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;")]
	public class RepositoryState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1147875143;
		/// <summary>
		/// The shared closed instance that createClosed returns.
		/// </summary>
		private static readonly genrap.logic.intf.types.RepositoryState CONST_CLOSED = new RepositoryState(0);
		/// <summary>
		/// 0 for closed and 1 for open; these are the only values the factories here pass to the
		/// constructors.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Null exactly when the state is closed; the two-argument constructor rejects a null
		/// payload, so an open value always has one.
		/// </summary>
		private readonly System.Object value_Renamed;
		private int hash;
		
		private RepositoryState(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value_Renamed = null;
		}
		
		private RepositoryState(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(!((value == null)));
			this.variant = variant;
			this.value_Renamed = value;
		}
		
		public static genrap.logic.intf.types.RepositoryState createClosed()
		{
			return CONST_CLOSED;
		}
		
		public static genrap.logic.intf.types.RepositoryState createOpen(OperationInfo value)
		{
			return new RepositoryState(1, value);
		}
		
		/// <summary>
		/// Wraps the result of OperationInfo.create(currentDocOrNull, operation) in an open state;
		/// any checks on those two arguments happen inside OperationInfo.create.
		/// </summary>
		public static genrap.logic.intf.types.RepositoryState mkOpen(RRepCurrentDoc currentDocOrNull, RRepNodeCmd operation)
		{
			return genrap.logic.intf.types.RepositoryState.createOpen(OperationInfo.create(currentDocOrNull, operation));
		}
		
		public virtual bool isClosed()
		{
			return (this.variant == 0);
		}
		
		public virtual bool isOpen()
		{
			return (this.variant == 1);
		}
		
		public virtual OperationInfo asOpen()
		{
			// Calling this on the closed state fails the ensure instead of returning null.
			schema.runtime.err.SchemaException.ensure(this.isOpen());
			return ((OperationInfo) this.value_Renamed);
		}
		
		public virtual void match()
		{
			if (this.isClosed())
			{
			}
			else if (this.isOpen())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void matchUnpack()
		{
			if (this.isClosed())
			{
			}
			else if (this.isOpen())
			{
				this.asOpen();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (this.isClosed())
			{
				return "closed";
			}
			else if (this.isOpen())
			{
				return "open(" + this.asOpen() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(RepositoryState obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// Open values are equal when their OperationInfo payloads are equal by Equals; two
			// closed values compare equal through their null payloads.
			return ((this.variant == obj.variant) && (((this.value_Renamed == null))?((obj.value_Renamed == null)?1:0):(((obj.value_Renamed == null) || !this.value_Renamed.Equals(obj.value_Renamed))?0:1)) != 0);
		}
		
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.logic.intf.types.RepositoryState) && this.eq(((genrap.logic.intf.types.RepositoryState) obj)));
		}
		
		public override int GetHashCode()
		{
		    unchecked
		    {
		        if ((this.hash == 0))
		        {
		            // Worked example: closed gives 0*(0-79)+1601 = 1601, then XOR TYPE_HASH. Open
		            // gives 1*(1-79)+1601 = 1523, then XOR the OperationInfo hash from
		            // ObjectImpl.hashCode.
		            int result = this.variant * (this.variant - 79) + 1601;
		            System.Object thisValue = this.value_Renamed;
		            String hashString;
		            if (thisValue == null)
		                result ^= TYPE_HASH;
		            else if ((hashString = thisValue as String) != null)
		                result ^= StringImpl.hashCode(hashString);
		            else
		                result ^= ObjectImpl.hashCode(thisValue);
		            // 0 is the empty-cache marker, so a zero result is stored as TYPE_HASH.
		            this.hash = ((result == 0)?TYPE_HASH:result);
		        }
		        return this.hash;
		    }
		}
		
		[JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;")]
		[JavaFlags( 4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
