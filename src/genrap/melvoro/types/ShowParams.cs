/*
 * ShowParams is an immutable two-case value: its factories hand out one shared instance per case,
 * and its tests, text form, equality and hash all read the single variant field.
 */
namespace genrap.melvoro.types
{
	
	/// <summary>
	/// How parameters appear in the tree: 0 is none, 1 is folder. CustomOptions requires a non-null
	/// value of this type.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ShowParams : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into GetHashCode by XOR, so changing it changes the hash of both cases.
		/// </summary>
		private const int TYPE_HASH = -1621841149;
		private readonly static genrap.melvoro.types.ShowParams CONST_NONE = new genrap.melvoro.types.ShowParams(0);
		private readonly static genrap.melvoro.types.ShowParams CONST_FOLDER = new genrap.melvoro.types.ShowParams(1);
		private readonly int variant;
		
		/// <summary>
		/// Private, so outside code gets instances only through the two factories or a clone; a
		/// variant other than 0 or 1 would make match and ToString throw.
		/// </summary>
		private ShowParams(int variant)
		{
			this.variant = variant;
		}
		
		public static genrap.melvoro.types.ShowParams createNone()
		{
			return genrap.melvoro.types.ShowParams.CONST_NONE;
		}
		
		public static genrap.melvoro.types.ShowParams createFolder()
		{
			return genrap.melvoro.types.ShowParams.CONST_FOLDER;
		}
		
		/// <summary>
		/// Throws when the variant is neither none nor folder.
		/// </summary>
		public virtual void match()
		{
			if (this.isNone())
			{
			}
			else
			{
				if (this.isFolder())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}
		
		public virtual bool isNone()
		{
			return this.variant == 0;
		}
		
		public virtual bool isFolder()
		{
			return this.variant == 1;
		}
		
		public override string ToString()
		{
			if (this.isNone())
			{
				return "none";
			}
			else
			{
				if (this.isFolder())
				{
					return "folder";
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
		}
		
		/// <summary>
		/// Compares variants rather than references, so a clone from MemberwiseClone equals the
		/// shared instance it came from, and null gives false.
		/// </summary>
		public virtual bool eq(genrap.melvoro.types.ShowParams obj)
		{
			return ((obj == null)?false:(this.variant == obj.variant));
		}
		
		public override bool Equals(object obj)
		{
			return obj is genrap.melvoro.types.ShowParams && this.eq((genrap.melvoro.types.ShowParams) obj);
		}
		
		public override int GetHashCode()
		{
			// none gives 1601 ^ TYPE_HASH and folder gives 1523 ^ TYPE_HASH, so the two cases hash
			// differently.
			return this.variant * (this.variant - 79) + 1601 ^ genrap.melvoro.types.ShowParams.TYPE_HASH;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// The runtime clone check runs first and can throw before base.MemberwiseClone copies
			// any field.
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
