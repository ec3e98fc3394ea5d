/*
 * Represents a two-valued dialog outcome, OK or CANCEL, with the shared instances CONST_OK and
 * CONST_CANCEL returned by createOK and createCANCEL. Equality compares only the variant number,
 * so a copy made by MemberwiseClone still equals the shared instance.
 */
#region SCHEMA
using System;
using schema.runtime;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.dialog.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DialogResult : global::schema.runtime.datatypes.ImmObject
	{
		private readonly int variant;
		
		private const int TYPE_HASH = 514256805;
		
		/// <summary>
		/// The constructor is private, so these two are the only instances created apart from
		/// clones.
		/// </summary>
		private static readonly DialogResult CONST_OK = new DialogResult(0);
		
		private static readonly DialogResult CONST_CANCEL = new DialogResult(1);
		
		private DialogResult(int variant)
		{
			this.variant = variant;
		}
		
		public static global::genrap.ui.appLogic.dialog.types.DialogResult createOK()
		{
			return CONST_OK;
		}
		
		public static global::genrap.ui.appLogic.dialog.types.DialogResult createCANCEL()
		{
			return CONST_CANCEL;
		}
		
		public virtual void match()
		{
			if (isOK())
			{
			}
			else if (isCANCEL())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public virtual bool isOK()
		{
			return (variant == 0)?true:false;
		}
		
		public virtual bool isCANCEL()
		{
			return (variant == 1)?true:false;
		}
		
		public override System.String ToString()
		{
			if (isOK())
				return "OK";
			if (isCANCEL())
				return "CANCEL";
			throw SchemaException.err();
		}
		
		/// <summary>
		/// There is no reference shortcut here; comparing the variant number is enough to decide
		/// equality.
		/// </summary>
		public virtual bool eq(global::genrap.ui.appLogic.dialog.types.DialogResult obj)
		{
			if (obj == null)
				return false;
			return this.variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ui.appLogic.dialog.types.DialogResult) && this.eq((ui.appLogic.dialog.types.DialogResult) obj);
		}
		
		/// <summary>
		/// Recomputed on every call: OK yields 1601 ^ TYPE_HASH and CANCEL yields (1*(1-79)+1601) =
		/// 1523 ^ TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			return ((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
#endregion
