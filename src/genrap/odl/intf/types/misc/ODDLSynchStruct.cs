/*
 * Groups three ODDLSynchDict collections, ents, funcs and rels, into one record held in readonly
 * fields. create and setEnts, setFuncs and setRels check their arguments against null, and each
 * setter builds a new struct that shares the two unchanged dicts. eq delegates to ODDLSynchDict.eq
 * part by part, so two structs match when each pair of dicts holds eq items under the same keys.
 * GetHashCode combines the dicts' order-independent hashes and caches the result.
 */
using System;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.misc
{
	public class ODDLSynchStruct : ImmObject
	{
		private const int TYPE_HASH = 222637573;
		/// <summary>
		/// Cached hash code; 0 means not yet computed.
		/// </summary>
		private int hash = 0;

		private readonly ODDLSynchDict ents;
		private readonly ODDLSynchDict funcs;
		private readonly ODDLSynchDict rels;

		private ODDLSynchStruct(ODDLSynchDict ents, ODDLSynchDict funcs, ODDLSynchDict rels)
		{
			hash = 0;
			this.ents = ents;
			this.funcs = funcs;
			this.rels = rels;
		}

		/// <summary>
		/// Checks ents, funcs and rels against null in that order before building the struct.
		/// </summary>
		public static ODDLSynchStruct create(ODDLSynchDict ents, ODDLSynchDict funcs, ODDLSynchDict rels)
		{
			if (ents == null)
			{
				SchemaException.ensure(false);
			}
			if (funcs == null)
			{
				SchemaException.ensure(false);
			}
			if (rels == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSynchStruct(ents, funcs, rels);
		}

		public virtual ODDLSynchDict getEnts()
		{
			return this.ents;
		}

		public virtual ODDLSynchDict getFuncs()
		{
			return this.funcs;
		}

		public virtual ODDLSynchDict getRels()
		{
			return this.rels;
		}

		/// <summary>
		/// Returns a copy with ents replaced and funcs and rels shared; this instance is not
		/// changed. setFuncs and setRels work the same way.
		/// </summary>
		public virtual ODDLSynchStruct setEnts(ODDLSynchDict ents)
		{
			if (ents == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSynchStruct(ents, funcs, rels);
		}

		public virtual ODDLSynchStruct setFuncs(ODDLSynchDict funcs)
		{
			if (funcs == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSynchStruct(ents, funcs, rels);
		}

		public virtual ODDLSynchStruct setRels(ODDLSynchDict rels)
		{
			if (rels == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSynchStruct(ents, funcs, rels);
		}

		public  override bool Equals(System.Object obj)
		{
			if (!(obj is ODDLSynchStruct) || !eq((ODDLSynchStruct) obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The reference check is a shortcut. After it, ents, funcs and rels are compared in that
		/// order, returning false at the first mismatch.
		/// </summary>
		public virtual bool eq(ODDLSynchStruct obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			if (!eqEnts(this, obj))
			{
				return false;
			}
			if (!eqFuncs(this, obj))
			{
				return false;
			}
			if (!eqRels(this, obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null-tolerant comparison: two nulls match, one null does not, and otherwise
		/// ODDLSynchDict.eq decides by key lookups.
		/// </summary>
		private static bool eqEnts(ODDLSynchStruct o1, ODDLSynchStruct o2)
		{
			ODDLSynchDict t1 = o1.getEnts();
			ODDLSynchDict t2 = o2.getEnts();
			return (t1 == null)?(t2 == null):(t2 != null && t1.eq(t2));
		}

		private static bool eqFuncs(ODDLSynchStruct o1, ODDLSynchStruct o2)
		{
			ODDLSynchDict t1 = o1.getFuncs();
			ODDLSynchDict t2 = o2.getFuncs();
			return (t1 == null)?(t2 == null):(t2 != null && t1.eq(t2));
		}

		private static bool eqRels(ODDLSynchStruct o1, ODDLSynchStruct o2)
		{
			ODDLSynchDict t1 = o1.getRels();
			ODDLSynchDict t2 = o2.getRels();
			return (t1 == null)?(t2 == null):(t2 != null && t1.eq(t2));
		}

		public override System.String ToString()
		{
			// Because each dict prints as a bracketed list, a struct with three empty dicts prints
			// as {ents=[], funcs=[], rels=[]}.
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("ents=");
			buffer.append((System.Object) this.getEnts());
			buffer.append(", ");
			buffer.append("funcs=");
			buffer.append((System.Object) this.getFuncs());
			buffer.append(", ");
			buffer.append("rels=");
			buffer.append((System.Object) this.getRels());
			buffer.append("}");
			return buffer.ToString();
		}

		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each dict's hash gets its own fixed offset before the XOR, so equal dict hashes
				// in two parts do not cancel to zero.
				int aggrHash = TYPE_HASH;
				aggrHash ^= (this.ents.GetHashCode() + -606080456);
				aggrHash ^= (this.funcs.GetHashCode() + -1607499041);
				aggrHash ^= (this.rels.GetHashCode() + -605702070);
				// A computed 0 would read as "not cached", so TYPE_HASH is stored instead.
				hash = (aggrHash != 0)?aggrHash:TYPE_HASH;
			}
			return (int) hash;
		}
	}
}
