/*
 * Pairs two one-dimensional grid constraints, one vertical and one horizontal, into an immutable
 * value. create and the two set methods require non-null arguments. Each set method returns a new
 * pair with one side replaced and the other kept. Equality delegates to GridOneDimConstrain.eq on
 * each side, and the hash, cached on first use, mixes both sides' hashes.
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
	public class GridCompConstrain : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 1305735522;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. An instance returned by a set method starts
		/// at 0 again.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Vertical constraint, non-null in every instance built through create or the set methods.
		/// </summary>
		private readonly GridOneDimConstrain vConstrain;
		
		
		private readonly GridOneDimConstrain hConstrain;
		
		private GridCompConstrain(GridOneDimConstrain vConstrain, GridOneDimConstrain hConstrain)
		{
			hash = 0;
			this.vConstrain = vConstrain;
			this.hConstrain = hConstrain;
		}
		
		
		public static GridCompConstrain create(GridOneDimConstrain vConstrain, GridOneDimConstrain hConstrain)
		{
            bool condition = vConstrain != null;
			SchemaException.ensure(condition);
            condition = hConstrain != null;
			SchemaException.ensure(condition);
			return new GridCompConstrain(vConstrain, hConstrain);
		}
		
		
		public virtual GridOneDimConstrain getVConstrain()
		{
			return vConstrain;
		}
		
		
		public virtual GridOneDimConstrain getHConstrain()
		{
			return hConstrain;
		}
		
		
		/// <summary>
		/// Keeps the current horizontal constraint and puts the given vertical one into a new
		/// instance.
		/// </summary>
		public virtual GridCompConstrain setVConstrain(GridOneDimConstrain vConstrain)
		{
            bool condition = vConstrain != null;
			SchemaException.ensure(condition);
			return new GridCompConstrain(vConstrain, hConstrain);
		}
		
		
		public virtual GridCompConstrain setHConstrain(GridOneDimConstrain hConstrain)
		{
            bool condition = hConstrain != null;
			SchemaException.ensure(condition);
			return new GridCompConstrain(vConstrain, hConstrain);
		}
		
		
		public override bool Equals(System.Object obj)
		{
			return obj is GridCompConstrain && eq((GridCompConstrain) obj);
		}
		
		
		public virtual bool eq(GridCompConstrain obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!(eqVConstrain(this, obj)))
				return false;
			if (!(eqHConstrain(this, obj)))
				return false;
			return true;
		}
		
		
		/// <summary>
		/// Tolerates null even though the factory and setters admit no null sides: both null counts
		/// as equal, and one null counts as unequal.
		/// </summary>
		private static bool eqVConstrain(GridCompConstrain o1, GridCompConstrain o2)
		{
            GridOneDimConstrain o1val = o1.getVConstrain();
            GridOneDimConstrain o2val = o2.getVConstrain();

			return (o1val == null) ? o2val == null : (o2val != null && o1val.eq(o2val));
		}
		
		
		private static bool eqHConstrain(GridCompConstrain o1, GridCompConstrain o2)
		{
            GridOneDimConstrain o1val = o1.getHConstrain();
            GridOneDimConstrain o2val = o2.getHConstrain();

			return (o1val == null) ? o2val == null : (o2val != null && o1val.eq(o2val));
		}


		/// <summary>
		/// Produces text such as {vConstrain=..., hConstrain=...}, with each side written by its
		/// own ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Object temp_sb;
			temp_sb = new System.Text.StringBuilder();
			((System.Text.StringBuilder) temp_sb).Append("{");
			((System.Text.StringBuilder) temp_sb).Append("vConstrain=");
			((System.Text.StringBuilder) temp_sb).Append((GridOneDimConstrain) getVConstrain());
			((System.Text.StringBuilder) temp_sb).Append(", ");
			((System.Text.StringBuilder) temp_sb).Append("hConstrain=");
			((System.Text.StringBuilder) temp_sb).Append((GridOneDimConstrain) getHConstrain());
			((System.Text.StringBuilder) temp_sb).Append("}");
			return temp_sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				
				// Each side's hash gets its own offset before the XOR, so swapping the vertical
				// and horizontal constraints generally changes the code.
				code ^= vConstrain.GetHashCode() + 2068938481;
				code ^= hConstrain.GetHashCode() + 525160255;
				
				// Stores TYPE_HASH instead of 0 so the cache test above does not treat a real
				// result as missing.
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}
		
		[javaf(4227077)][javat("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
