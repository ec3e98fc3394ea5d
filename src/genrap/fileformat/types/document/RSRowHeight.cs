/*
 * Defines an immutable record holding one non-null Length, the height, together with a
 * step-by-step builder (Constr) and a read-only field walker (TraverserImpl). Instances come from
 * create or setHeight, and both reject a null height. Constr fills the value in a fixed order:
 * nextFieldConstr opens the height sub-builder, the caller fills it, done closes it, and dispose
 * turns the collected Length into an RSRowHeight. TraverserImpl exposes the same single field by
 * index 0, so the field order in SCHEMA, the builder's counter and the traverser index all have to
 * stay in step.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
namespace genrap.fileformat.types.document
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class  RSRowHeight : ImmObject
	{
		/// <summary>
		/// The type description lists exactly one field, "height", and its position 0 is the index
		/// that both Constr's counter and TraverserImpl.tryGetField use for it.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema("RSRowHeight", -2059273632, new Field[]{new Field("height", Length.SCHEMA, false, null)});
		public const string TYPE_NAME = "RSRowHeight";
		
		private const int TYPE_HASH = -2059273632;
		
		/// <summary>
		/// Lazily cached hash code, where 0 means it has not been computed yet; it is never reset
		/// because the record never changes after construction.
		/// </summary>
		private int hash;
		
		private readonly Length height;
		
		
		private RSRowHeight(Length height)
		{
			hash = 0;
			this.height = height;
		}
		
		
		/// <summary>
		/// Fails with a SchemaException on a null height, so every instance built through create or
		/// Constr carries a non-null Length.
		/// </summary>
		public static RSRowHeight create(Length height)
		{
			SchemaException.ensure((System.Object) height != null);
			return new RSRowHeight(height);
		}
		
		public virtual Length getHeight()
		{
			return height;
		}
		
		/// <summary>
		/// Never mutates this instance: it builds and returns a new record with the given height
		/// and applies the same null check as create.
		/// </summary>
		public virtual RSRowHeight setHeight(Length height)
		{
			SchemaException.ensure((System.Object) height != null);
			return new RSRowHeight(height);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSRowHeight && eq(((RSRowHeight) obj)));
		}
		
		/// <summary>
		/// Returns false for null and true at once for the same reference; otherwise equality is
		/// decided only by the heights through Length.eq.
		/// </summary>
		public virtual bool eq(RSRowHeight obj)
		{
			if ((System.Object) obj == null)
			{
				return false;
			}
			if (this == ((System.Object) obj))
			{
				return true;
			}
			return eqHeight(this, obj);
		}
		
		private static bool eqHeight(RSRowHeight o1, RSRowHeight o2)
		{
			Length a = o1.getHeight();
			Length b = o2.getHeight();
			// Treats two null heights as equal and one null height as unequal, even though create
			// never lets a null height in.
			return (a == null?b == null:(b != null && a.eq(b)));
		}
		
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("height=");
			sb.append((System.Object) getHeight());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// GetHashCode uses 0 as the "not computed" marker, so if the mixed value comes out as
			// 0 it stores TYPE_HASH instead; otherwise the hash would be recomputed on every call.
			if (hash == 0)
			{
				int h0 = TYPE_HASH;
				h0 ^= (height.GetHashCode() + 1749473911);
				hash = (h0 == 0)?TYPE_HASH:h0;
			}
			return hash;
		}

		public  virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSRowHeight.TraverserImpl(this));
		}

		[JavaFlags(0x19)]
		public static RSRowHeight.Constr constructor()
		{
			return new RSRowHeight.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Mutable builder that collects the single field; next counts the fields opened so far,
		/// and isDone is set once done has closed the last one.
		/// </summary>
		[JavaFlags(0x29)]
		public class Constr
		{
			private int next;
			
			private bool isDone;
			
			private Length.Constr heightConstrOrNull;
			
			private Length heightVal;

			[JavaFlags(0x2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				heightConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSRowHeight.Constr.StructImpl(this));
			}

			/// <summary>
			/// Only valid after done has run; it then goes through create, so a null height
			/// collected from the sub-builder is still rejected here.
			/// </summary>
			public virtual RSRowHeight dispose()
			{
				SchemaException.ensure(isDone);
				return RSRowHeight.create(heightVal);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(0x20), InnerAttribute]
			public class StructImpl : StructConstr
			{
				[JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
				private RSRowHeight.Constr owner;

				/// <summary>
				/// Closes the field opened by the previous nextFieldConstr call: with next at 1 it
				/// disposes the Length sub-builder into heightVal and clears it, with next at 0 it
				/// does nothing, and any other count throws.
				/// </summary>
				private void disposePrevious() {
					switch (owner.next - 1)
					{

						case -1:  {
							break;
						}

						case 0:  {
							SchemaException.ensure(owner.heightConstrOrNull != null);
							owner.heightVal = owner.heightConstrOrNull.dispose();
							owner.heightConstrOrNull = null;
							break;
						}

						default:  {
							throw SchemaException.err();
						}

					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment means the first call sees 0 and opens the height builder,
					// leaving next at 1; a second call closes height, moves next to 2 and then
					// throws because there is no field 1.
					switch (owner.next++)
					{
						case 0:  {
							owner.heightConstrOrNull = Length.constructor();
							return owner.heightConstrOrNull.asUntyped();
						}
					}
					throw SchemaException.err();
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Refuses a second call and requires exactly one field to have been opened, then
				/// closes it before marking the builder finished.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(! owner.isDone);
					SchemaException.ensure(owner.next == 1);
					disposePrevious();
					owner.isDone = true;
				}

				public StructImpl(RSRowHeight.Constr owner)
					: base()
				{
					this.owner = owner;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(0x20), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), InnerAttribute]
		public class TraverserImpl : StructTraverser
		{
            [JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
			private RSRowHeight owner;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:  {
						return owner.getHeight().traverser();
					}
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// The record has no defaulted fields, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public TraverserImpl(RSRowHeight owner)
				: base()
			{
				this.owner = owner;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
