/*
 * Holds an immutable triple of an entity reference, an environment reference and a link path, all
 * required to be non-null. create and each set method check their argument with
 * SchemaException.ensure and build a fresh node, leaving the original untouched. eq compares the
 * three fields through their own eq methods, and Equals wraps eq for any object. GetHashCode mixes
 * the three field hashes once and caches the result.
 */
namespace genrap.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityRefNode : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 766617522;

		/// <summary>
		/// Cached hash, with 0 meaning not yet computed; caching holds because the other fields are
		/// readonly.
		/// </summary>
		private int hash;

		private readonly genrap.odl.intf.types.expr.EntityRef type;

		private readonly genrap.odl.intf.types.expr.EnvRef envRef;

		private readonly genrap.odl.intf.types.expr.LinkPath link;

		private EntityRefNode(genrap.odl.intf.types.expr.EntityRef type, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath link) : base()
		{
			this.hash = 0;
			this.type = type;
			this.envRef = envRef;
			this.link = link;
		}

		/// <summary>
		/// Rejects a null in any slot; GetHashCode depends on this, as it calls GetHashCode on each
		/// field without a null test.
		/// </summary>
		public static EntityRefNode create(genrap.odl.intf.types.expr.EntityRef type, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath link)
		{
			bool tmp = type != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			bool tmp1 = envRef != null;
			schema.runtime.err.SchemaException.ensure(tmp1);
			bool tmp2 = link != null;
			schema.runtime.err.SchemaException.ensure(tmp2);
			return new EntityRefNode(type, envRef, link);
		}

		public virtual genrap.odl.intf.types.expr.EntityRef getType()
		{
			return this.type;
		}

		public virtual genrap.odl.intf.types.expr.EnvRef getEnvRef()
		{
			return this.envRef;
		}

		public virtual genrap.odl.intf.types.expr.LinkPath getLink()
		{
			return this.link;
		}

		/// <summary>
		/// Returns a new node with type replaced and the other two fields carried over, starting
		/// with an uncomputed hash; setEnvRef and setLink work the same way.
		/// </summary>
		public virtual EntityRefNode setType(genrap.odl.intf.types.expr.EntityRef type)
		{
			bool tmp = type != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new EntityRefNode(type, this.envRef, this.link);
		}

		public virtual EntityRefNode setEnvRef(genrap.odl.intf.types.expr.EnvRef envRef)
		{
			bool tmp = envRef != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new EntityRefNode(this.type, envRef, this.link);
		}

		public virtual EntityRefNode setLink(genrap.odl.intf.types.expr.LinkPath link)
		{
			bool tmp = link != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new EntityRefNode(this.type, this.envRef, link);
		}

		public override bool Equals(object obj)
		{
			bool tmp = obj is EntityRefNode;
			if (tmp)
			{
				bool tmp1 = this.eq((EntityRefNode)obj);
				if (tmp1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public virtual bool eq(EntityRefNode obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference short-circuits. Otherwise type, envRef and link must all match,
			// compared in that order and stopping at the first mismatch.
			bool tmp = this == obj;
			return tmp || EntityRefNode.eqType(this, obj) && EntityRefNode.eqEnvRef(this, obj) && EntityRefNode.eqLink(this, obj);
		}

		/// <summary>
		/// Two nulls count as equal and one null as unequal; nodes built through create hold no
		/// nulls, so the field's eq decides.
		/// </summary>
		private static bool eqType(EntityRefNode o1, EntityRefNode o2)
		{
			genrap.odl.intf.types.expr.EntityRef f1 = o1.getType();
			genrap.odl.intf.types.expr.EntityRef f2 = o2.getType();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				return f1.eq(f2);
			}
			else
			{
				return false;
			}
		}

		private static bool eqEnvRef(EntityRefNode o1, EntityRefNode o2)
		{
			genrap.odl.intf.types.expr.EnvRef f1 = o1.getEnvRef();
			genrap.odl.intf.types.expr.EnvRef f2 = o2.getEnvRef();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				return f1.eq(f2);
			}
			else
			{
				return false;
			}
		}

		private static bool eqLink(EntityRefNode o1, EntityRefNode o2)
		{
			genrap.odl.intf.types.expr.LinkPath f1 = o1.getLink();
			genrap.odl.intf.types.expr.LinkPath f2 = o2.getLink();
			if (f1 == null)
			{
				return f2 == null;
			}
			else if (f2 != null)
			{
				return f1.eq(f2);
			}
			else
			{
				return false;
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer tmp = new java.lang.StringBuffer();
			java.lang.StringBuffer sb = tmp;
			sb.append("{");
			sb.append("type=");
			sb.append(this.getType());
			sb.append(", ");
			sb.append("envRef=");
			sb.append(this.getEnvRef());
			sb.append(", ");
			sb.append("link=");
			sb.append(this.getLink());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Seeds with a constant and XORs in each field hash plus a distinct offset. The
			// offsets keep two fields with the same hash from cancelling to zero. A mix of exactly
			// 0 is replaced by the seed, so 0 keeps meaning not computed.
			int tmp = this.hash;
			if (tmp == 0)
			{
				int tmp1 = -774784831;
				int tmp2 = tmp1;
				EntityRefNode t = this;
				tmp2 ^= t.type.GetHashCode() + -605623158;
				tmp2 ^= t.envRef.GetHashCode() + 1672265142;
				tmp2 ^= t.link.GetHashCode() + -605876918;
				this.hash = tmp2 == 0 ? -774784831 : tmp2;
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
