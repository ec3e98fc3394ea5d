/*
 * Holds one integer position as an immutable value. Creating it or changing the position always
 * builds a new instance, so an existing one is never altered. Equality compares the stored
 * position. The hash code is computed on the first request and then kept in a field.
 */
using System;
using javaf=com.ms.vjsharp.cor.JavaFlags;
using javat=com.ms.vjsharp.cor.JavaThrownExceptions;
using javai=com.ms.vjsharp.cor.JavaInterfaces;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;


namespace genrap.ui.appLogic.layouts
{
	[javai("1;schema/runtime/datatypes/ImmObject;")]
	public class FlowPosition : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -215792489;
		/// <summary>
		/// Lazily filled cache for GetHashCode, where 0 means not yet computed. For that reason
		/// GetHashCode never stores 0 as a real result.
		/// </summary>
		private int hash;
		
		private readonly int pos;
		
		private FlowPosition(int pos)
		{
			hash = 0;
			this.pos = pos;
		}
		
		
		public static FlowPosition create(int pos)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new FlowPosition(pos);
		}
		
		
		public virtual int getPos()
		{
			return pos;
		}
		
		
		/// <summary>
		/// Returns a new instance with the given position and leaves the receiver unchanged, so
		/// callers must use the return value.
		/// </summary>
		public virtual FlowPosition setPos(int pos)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new FlowPosition(pos);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is FlowPosition && eq((FlowPosition) obj);
		}
		
		/// <summary>
		/// Two instances are equal exactly when their positions match. A null argument gives false,
		/// and Equals also gives false for any object that is not a FlowPosition.
		/// </summary>
		public virtual bool eq(FlowPosition obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!(eqPos(this, obj)))
				return false;
			return true;
		}
		
		private static bool eqPos(FlowPosition o1, FlowPosition o2)
		{
			int o1val = o1.getPos();
			int o2val = o2.getPos();
			return (o1val == o2val);
		}

		public override System.String ToString()
		{
			System.Object temp_sb;
			temp_sb = new System.Text.StringBuilder();
			((System.Text.StringBuilder) temp_sb).Append("{");
			((System.Text.StringBuilder) temp_sb).Append("pos=");
			((System.Text.StringBuilder) temp_sb).Append(getPos());
			((System.Text.StringBuilder) temp_sb).Append("}");
			return temp_sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				
				code ^= pos + 1227385604;
				
				// A computed code of 0 would look like an empty cache and be recomputed on every
				// call, so TYPE_HASH is stored in its place.
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}

		[javat("1;java/lang/CloneNotSupportedException;")][javaf(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
