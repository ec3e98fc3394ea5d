/*
 * Builds an unchangeable tree node from a name, an Attrs set, a StyleDeclaration and a NodeArray
 * of children. create refuses any null field, and each setter returns a copy with one field
 * swapped. Changing a nested tag therefore means building new parent tags up to the root. Equality
 * checks name, attributes, style and children in that order and stops at the first difference. The
 * hash, cached in hash, XORs the four field hashes.
 */
namespace genrap.convertschema
{
	using System;
	using System.Text;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	/// <summary> ***
	/// Genrap Report Schema 
	/// </summary>
	/// <seealso cref="genrap.convertschema.NodeArray">
	/// </seealso>
	public class Tag : ImmObject
	{

		private const int TYPE_HASH = 83834;
		private int hash;

		// fields
		private readonly System.String name;
		private readonly Attrs attrs;
		private readonly StyleDeclaration style;
		private readonly NodeArray children;

		/// <summary>
		/// Does no checks itself; create and the setters validate before calling it.
		/// </summary>
		private Tag(System.String name, Attrs attrs, StyleDeclaration style, NodeArray children)
		{
			hash = 0;
			this.name = name;
			this.attrs = attrs;
			this.style = style;
			this.children = children;
		}

		public static Tag create(System.String name, Attrs attrs, StyleDeclaration style, NodeArray children)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(attrs != null);
			SchemaException.ensure(style != null);
			SchemaException.ensure(children != null);
			return new Tag(name, attrs, style, children);
		}

		public virtual System.String getName()
		{
			return name;
		}

		public virtual Attrs getAttrs()
		{
			return attrs;
		}

		public virtual StyleDeclaration getStyle()
		{
			return style;
		}

		public virtual NodeArray getChildren()
		{
			return children;
		}

		public virtual Tag setName(System.String name)
		{
			SchemaException.ensure(name != null);
			return new Tag(name, attrs, style, children);
		}

		public virtual Tag setAttrs(Attrs attrs)
		{
			SchemaException.ensure(attrs != null);
			return new Tag(name, attrs, style, children);
		}

		public virtual Tag setStyle(StyleDeclaration style)
		{
			SchemaException.ensure(style != null);
			return new Tag(name, attrs, style, children);
		}

		public virtual Tag setChildren(NodeArray children)
		{
			SchemaException.ensure(children != null);
			return new Tag(name, attrs, style, children);
		}

		override public bool Equals(System.Object obj)
		{
			return (obj is Tag) && eq((Tag) obj);
		}

		public virtual bool eq(Tag obj)
		{
			// An identical instance returns early, before any field comparison, and the name
			// comparison runs before the attribute, style and child comparisons.
			return (obj != null) && ((this == obj) || (Tag.eqName(this, obj) && Tag.eqAttrs(this, obj) && Tag.eqStyle(this, obj) && Tag.eqChildren(this, obj)));
		}

		private static bool eqName(Tag o1, Tag o2)
		{
			System.String f1 = o1.getName();
			System.String f2 = o2.getName();
			return f1 == null?f2 == null:(f2 != null && f1.Equals(f2));
		}

		private static bool eqAttrs(Tag o1, Tag o2)
		{
			Attrs f1 = o1.getAttrs();
			Attrs f2 = o2.getAttrs();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}

		private static bool eqStyle(Tag o1, Tag o2)
		{
			StyleDeclaration f1 = o1.getStyle();
			StyleDeclaration f2 = o2.getStyle();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}

		private static bool eqChildren(Tag o1, Tag o2)
		{
			NodeArray f1 = o1.getChildren();
			NodeArray f2 = o2.getChildren();
			// Children are compared through NodeArray.eq rather than Equals.
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("name=");
			buf.Append(getName());
			buf.Append(", ");
			buf.Append("attrs=");
			buf.Append(getAttrs());
			buf.Append(", ");
			buf.Append("style=");
			buf.Append(getStyle());
			buf.Append(", ");
			buf.Append("children=");
			buf.Append(getChildren());
			buf.Append("}");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// No field can be null after create, so each hash is read without a guard. Each
				// hash gets its own offset before the XOR.
				result ^= name.GetHashCode() + - 605825061;
				result ^= attrs.GetHashCode() + - 1612140206;
				result ^= style.GetHashCode() + - 1595512223;
				result ^= children.GetHashCode() + 160142159;
				// A zero result would read as uncomputed, so TYPE_HASH is cached instead.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		virtual public System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
