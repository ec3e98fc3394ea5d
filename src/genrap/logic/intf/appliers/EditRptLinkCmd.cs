/*
 * Immutable command holding a ContentSelPos and a LinkModifier, each refused when null by create
 * and by its setter. Each setter builds a new instance that carries over the other field. eq
 * checks for null and identity first, then compares ptr and modifier with their own eq methods.
 * GetHashCode mixes both hashes with per-field offsets and caches the result.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	public class EditRptLinkCmd : ImmObject
	{
		private const int TYPE_HASH = 1220087252;

		private int hash;

		private readonly ContentSelPos ptr;

		private readonly LinkModifier modifier;

		private EditRptLinkCmd(ContentSelPos ptr, LinkModifier modifier)
		{
			hash = 0;
			this.ptr = ptr;
			this.modifier = modifier;
		}

		public static EditRptLinkCmd create(ContentSelPos ptr, LinkModifier modifier)
		{
			// The null-conditional GetType gives null only for a null argument, so this fails
			// exactly when ptr is null.
			SchemaException.ensure(ptr?.GetType() != null);
			SchemaException.ensure(modifier?.GetType() != null);
			return new EditRptLinkCmd(ptr, modifier);
		}

		public virtual ContentSelPos getPtr()
		{
			return this.ptr;
		}

		public virtual LinkModifier getModifier()
		{
			return this.modifier;
		}

		public virtual EditRptLinkCmd setPtr(ContentSelPos ptr)
		{
			SchemaException.ensure(ptr?.GetType() != null);
			return new EditRptLinkCmd(ptr, this.modifier);
		}

		public virtual EditRptLinkCmd setModifier(LinkModifier modifier)
		{
			SchemaException.ensure(modifier?.GetType() != null);
			return new EditRptLinkCmd(this.ptr, modifier);
		}

		public override bool Equals(object obj)
		{
			if (obj is EditRptLinkCmd && eq((EditRptLinkCmd)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(EditRptLinkCmd obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Short-circuits, so the modifier is not compared when the positions already differ.
			if (!eqPtr(this, obj) || !eqModifier(this, obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null on both sides is equal and null on one side is unequal; otherwise ContentSelPos.eq
		/// decides.
		/// </summary>
		private static bool eqPtr(EditRptLinkCmd o1, EditRptLinkCmd o2)
		{
			ContentSelPos contentSelPos = o1.getPtr();
			ContentSelPos contentSelPos2 = o2.getPtr();
			bool result;
			if (contentSelPos == null)
			{
				result = ((contentSelPos2 == null) ? true : false);
			}
			else if (contentSelPos2 != null && contentSelPos.eq(contentSelPos2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private static bool eqModifier(EditRptLinkCmd o1, EditRptLinkCmd o2)
		{
			LinkModifier linkModifier = o1.getModifier();
			LinkModifier linkModifier2 = o2.getModifier();
			bool result;
			if (linkModifier == null)
			{
				result = ((linkModifier2 == null) ? true : false);
			}
			else if (linkModifier2 != null && linkModifier.eq(linkModifier2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Produces text of the form {ptr=..., modifier=...}, using each field's own string form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("ptr=");
			stringBuffer.append((object)getPtr());
			stringBuffer.append(", ");
			stringBuffer.append("modifier=");
			stringBuffer.append((object)getModifier());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				// Each field has its own offset, so equal hashes in the two fields do not cancel
				// in the XOR.
				num ^= ptr.GetHashCode() + 1227385758;
				num ^= modifier.GetHashCode() + -2114897881;
				// Zero is replaced by TYPE_HASH because a zero hash field means not yet computed.
				if (num != 0)
				{
					hash = num;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}
	}
}
