/*
 * Immutable value holding a TextContentElem, an optional ParElemNodeS and an int character
 * position. Instances are built only through create or one of the set* methods. Each of these
 * calls the private constructor with a new combination of fields and leaves the receiver
 * unchanged. Equality compares all three fields, and a null penode equals only another null
 * penode. GetHashCode mixes the same fields into a value that it caches in the hash field.
 */
extern alias vjsharp;

namespace genrap.geom.search.types
{
	using System;
	[vjsharp::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TextElemEntry : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Private, so every instance comes from create or a set* method. hash starts at 0, which
		/// GetHashCode reads as not yet computed.
		/// </summary>
		private TextElemEntry(genrap.geom.search.types.TextContentElem elem, genrap.geom.search.types.ParElemNodeS penode, int charPos)
		{
			this.hash = 0;
			this.elem = elem;
			this.penode = penode;
			this.charPos = charPos;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.geom.search.types.TextElemEntry create(genrap.geom.search.types.TextContentElem elem, genrap.geom.search.types.ParElemNodeS penodeOrNull, int charPos)
		{
			{
				// elem must be non-null. GetHashCode calls elem.GetHashCode with no null test, and
				// this check plus the one in setElem keep that call from failing.
				schema.runtime.err.SchemaException.ensure(elem != null);
			}
			{
				// charPos has no constraint here, so any int, including a negative one, is
				// accepted.
				schema.runtime.err.SchemaException.ensure(true);
			}

			// penodeOrNull may be null, in which case tryGetPenode later returns null.
			return new genrap.geom.search.types.TextElemEntry(elem, penodeOrNull, charPos);
		}

		public virtual genrap.geom.search.types.TextContentElem getElem()
		{
			return elem;
		}

		public virtual genrap.geom.search.types.ParElemNodeS tryGetPenode()
		{
			return penode;
		}

		public virtual int getCharPos()
		{
			return charPos;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextElemEntry setElem(genrap.geom.search.types.TextContentElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// penode and charPos are copied from this instance, and the receiver itself is not
			// modified.
			return new genrap.geom.search.types.TextElemEntry(elem, this.penode, this.charPos);
		}

		public virtual genrap.geom.search.types.TextElemEntry setPenode(genrap.geom.search.types.ParElemNodeS penodeOrNull)
		{
			// penode is not checked, so passing null clears it. elem is carried over from this
			// instance and so stays non-null.
			return new genrap.geom.search.types.TextElemEntry(elem, penodeOrNull, charPos);
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextElemEntry setCharPos(int charPos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.geom.search.types.TextElemEntry(elem, penode, charPos);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			// Only another TextElemEntry can be equal. After the is test the cast cannot fail, and
			// eq is never reached with null from here.
			return (obj is genrap.geom.search.types.TextElemEntry) && eq((genrap.geom.search.types.TextElemEntry)obj);
		}

		public virtual System.Boolean eq(genrap.geom.search.types.TextElemEntry obj)
		{
			// Null is unequal, and the same reference is equal without comparing fields. Otherwise
			// the fields are compared in the order elem, penode, charPos, stopping at the first
			// mismatch.
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return 
				eqElem(this, obj) && 
				eqPenode(this, obj) && 
				eqCharPos(this, obj);
		}

		private static System.Boolean eqElem(genrap.geom.search.types.TextElemEntry o1, genrap.geom.search.types.TextElemEntry o2)
		{
			genrap.geom.search.types.TextContentElem val_0 = o1.getElem();
			genrap.geom.search.types.TextContentElem val_00 = o2.getElem();
			// Two nulls count as equal, one null against a non-null does not, and two non-null
			// values defer to TextContentElem.eq.
			if (val_0 == null)
				return val_00 == null;
			return val_00 != null && val_0.eq(val_00);
		}

		private static System.Boolean eqPenode(genrap.geom.search.types.TextElemEntry o1, genrap.geom.search.types.TextElemEntry o2)
		{
			genrap.geom.search.types.ParElemNodeS val_0 = o1.tryGetPenode();
			genrap.geom.search.types.ParElemNodeS val_00 = o2.tryGetPenode();
			// Same null rules as eqElem, applied to the optional penode.
			if (val_0 == null)
				return val_00 == null;
			return val_00 != null && val_0.eq(val_00);
		}

		private static System.Boolean eqCharPos(genrap.geom.search.types.TextElemEntry o1, genrap.geom.search.types.TextElemEntry o2)
		{
			int val_0 = o1.getCharPos();
			int val_1 = o2.getCharPos();
			return val_0 == val_1;
		}

		public override System.String ToString()
		{
			vjsharp::java.lang.StringBuffer val_0 = new vjsharp::java.lang.StringBuffer();
			val_0.append("{");
			val_0.append("elem=");
			val_0.append((object)this.getElem());
			val_0.append(", ");
			val_0.append("penode=");
			val_0.append((object)this.tryGetPenode());
			val_0.append(", ");
			val_0.append("charPos=");
			val_0.append(this.getCharPos());
			val_0.append("}");
			return val_0.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			// 0 marks the hash as not yet computed. The value starts from TYPE_HASH, and each
			// field's hash plus a per-field offset is XORed in. A null penode contributes only its
			// offset, so null and a penode whose hash is 0 give the same contribution, while eq
			// still tells them apart.
			if(this.hash == 0)
			{
				int val_0 = TYPE_HASH;
				val_0 = val_0 ^ (this.elem.GetHashCode() + -606082849);
				if(this.penode != null)
				{
						val_0 = val_0 ^ ((this.penode.GetHashCode()) + 1978663623);
				}
				else
				{
						val_0 = val_0 ^ (1978663623);
				}
				
				val_0 = val_0 ^ ((this.charPos) + -1664630834);
				// A mix that comes out as 0 is stored as TYPE_HASH instead. This keeps 0 reserved
				// as the not-computed marker, so the work runs only once.
				this.hash = ((val_0 == 0) ? TYPE_HASH : (val_0));
			}
			
			return this.hash;
		}

		[vjsharp::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[vjsharp::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The result of the runtime clone call is discarded. The returned object is the
			// shallow copy from Object.MemberwiseClone, which shares the field references and
			// copies the cached hash.
			vjsharp::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 785775446;

		/// <summary>
		/// Written lazily by GetHashCode after construction, which is why it is not readonly.
		/// </summary>
		private int hash;

		private readonly genrap.geom.search.types.TextContentElem elem;

		private readonly genrap.geom.search.types.ParElemNodeS penode;

		private readonly int charPos;
	}
}
