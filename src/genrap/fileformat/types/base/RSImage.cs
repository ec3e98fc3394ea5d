/*
 * Holds an immutable image record with two required integers (width and heigth), four optional
 * scale and size values, and required binary data, and connects it to a schema runtime. Values are
 * made through create, which rejects null data. Each setX returns a new instance with one field
 * replaced and leaves the current one unchanged. Equality and the cached hash compare field by
 * field, and two nulls in the same optional field count as equal. FieldsTraverser exposes the
 * seven fields by index 0 to 6, and Constr with its FieldsConstr fills the same indices in the
 * same order before calling create.
 */
using System;
using System.ComponentModel;
using java;
using java.lang;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace genrap.fileformat.types.@base
{
	/// <summary>Datatype RSImage</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSImage : ImmObject
	{
		/// <summary>
		/// Schema descriptor for this type; its fourth argument lists the type path followed by the
		/// accessor names in the same order as the field indices used by FieldsTraverser and
		/// FieldsConstr.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(((string)("Dalnerix.Genrap.Schema")), ((string)("4.0.10910.0")), ((string)("RSImage")), "1;genrap/fileformat/types/base/RSImage;getWidth;getHeigth;" +
			"tryGetHorizontalScale;tryGetVerticalScale;tryGetHorizontalSize;tryGetVertical" +
			"Size;getData;", "Dalnerix.Genrap.Ocean", "4.0.10910.0");

		public const string TYPE_NAME = "RSImage";
		/// <summary>
		/// Seed for GetHashCode, and also the value stored in place of a computed zero, so the
		/// cached hash is never zero once set.
		/// </summary>
		private const int TYPE_HASH = -2087129190;
		/// <summary>
		/// Lazily computed hash code; zero means not yet computed, which holds because GetHashCode
		/// never stores zero.
		/// </summary>
		private int hash;

		private readonly int width;
		private readonly int heigth;
		/// <summary>
		/// The four fields from here to verticalSize are optional and hold null when absent.
		/// </summary>
		private readonly Integer horizontalScale;
		private readonly Integer verticalScale;
		private readonly Length horizontalSize;
		private readonly Length verticalSize;
		private readonly SchemaBinary data;
		/// <summary>
		/// Stores the arguments as given, with no checks; create and the setters are the only
		/// callers, and the setters use it to copy the other six fields unchanged.
		/// </summary>
		private RSImage(int width, int heigth, Integer horizontalScale, Integer verticalScale, Length horizontalSize, Length verticalSize, SchemaBinary data)
		{
			hash = 0;
			this.width = width;
			this.heigth = heigth;
			this.horizontalScale = horizontalScale;
			this.verticalScale = verticalScale;
			this.horizontalSize = horizontalSize;
			this.verticalSize = verticalSize;
			this.data = data;
		}
		/// <summary>
		/// Parameters ending in OrNull may be null and are stored as null; data must be non-null or
		/// SchemaException.ensure fails.
		/// </summary>
		public static RSImage create(int width, int heigth, Integer horizontalScaleOrNull, Integer verticalScaleOrNull, Length horizontalSizeOrNull, Length verticalSizeOrNull, SchemaBinary data)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(data != null);
			return new RSImage(width, heigth, horizontalScaleOrNull, verticalScaleOrNull, horizontalSizeOrNull, verticalSizeOrNull, data);
		}
		public virtual int getWidth()
		{
			return width;
		}
		public virtual int getHeigth()
		{
			return heigth;
		}
		public virtual Integer tryGetHorizontalScale()
		{
			return this.horizontalScale;
		}
		public virtual Integer tryGetVerticalScale()
		{
			return this.verticalScale;
		}
		public virtual Length tryGetHorizontalSize()
		{
			return this.horizontalSize;
		}
		public virtual Length tryGetVerticalSize()
		{
			return this.verticalSize;
		}
		public virtual SchemaBinary getData()
		{
			return data;
		}
		/// <summary>
		/// Returns a new RSImage that differs only in this field and starts with hash reset to
		/// zero; the current object is left unchanged, and the other setters work the same way.
		/// </summary>
		public virtual RSImage setWidth(int width)
		{
			SchemaException.ensure(true);
			return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSize, verticalSize,
				data);
		}
		public virtual RSImage setHeigth(int heigth)
		{
			SchemaException.ensure(true);
			return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSize, verticalSize,
				data);
		}
		/// <summary>
		/// Passing null makes the horizontal scale absent in the copy.
		/// </summary>
		public virtual RSImage setHorizontalScale(Integer horizontalScaleOrNull)
		{
			return new RSImage(width, heigth, horizontalScaleOrNull, verticalScale, horizontalSize, verticalSize
				, data);
		}
		public virtual RSImage setVerticalScale(Integer verticalScaleOrNull)
		{
			return new RSImage(width, heigth, horizontalScale, verticalScaleOrNull, horizontalSize, verticalSize
				, data);
		}
		public virtual RSImage setHorizontalSize(Length horizontalSizeOrNull)
		{
			return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSizeOrNull, verticalSize
				, data);
		}
		public virtual RSImage setVerticalSize(Length verticalSizeOrNull)
		{
			return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSize, verticalSizeOrNull
				, data);
		}
		/// <summary>
		/// Repeats the non-null rule from create for data, because the private constructor does not
		/// check it.
		/// </summary>
		public virtual RSImage setData(SchemaBinary data)
		{
			SchemaException.ensure(data != null);
			return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSize, verticalSize,
				data);
		}
		/// <summary>
		/// Accepts only RSImage instances, so a null or an object of another type gives false
		/// before eq is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is RSImage && eq(((RSImage)obj));
		}
		/// <summary>
		/// Returns true at once for the same reference; otherwise it compares fields in declaration
		/// order and stops at the first one that differs.
		/// </summary>
		public virtual bool eq(RSImage obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqWidth(this, obj) && eqHeigth(this, obj) && eqHorizontalScale(this, obj) && eqVerticalScale(
				this, obj) && eqHorizontalSize(this, obj) && eqVerticalSize(this, obj) && eqData(this,
				obj);
		}
		private static bool eqWidth(RSImage o1, RSImage o2)
		{
			int w1 = o1.getWidth();
			int w2 = o2.getWidth();
			return w1 == w2;
		}
		private static bool eqHeigth(RSImage o1, RSImage o2)
		{
			int h1 = o1.getHeigth();
			int h2 = o2.getHeigth();
			return h1 == h2;
		}
		/// <summary>
		/// Optional fields are equal when both are null, or when both are present and Equals
		/// agrees; if one is null and the other present, they are unequal.
		/// </summary>
		private static bool eqHorizontalScale(RSImage o1, RSImage o2)
		{
			Integer t1 = o1.tryGetHorizontalScale();
			Integer t2 = o2.tryGetHorizontalScale();
			if (t1 == null)
			{
				return t2 == null;
			}
			else
			{
				return (t2 != null) && t1.Equals(t2);
			}
		}
		private static bool eqVerticalScale(RSImage o1, RSImage o2)
		{
			Integer t1 = o1.tryGetVerticalScale();
			Integer t2 = o2.tryGetVerticalScale();
			if (t1 == null)
			{
				return t2 == null;
			}
			else
			{
				return (t2 != null) && t1.Equals(t2);
			}
		}
		/// <summary>
		/// Length values are compared with their own eq method rather than with Equals.
		/// </summary>
		private static bool eqHorizontalSize(RSImage o1, RSImage o2)
		{
			Length t1 = o1.tryGetHorizontalSize();
			Length t2 = o2.tryGetHorizontalSize();
			if (t1 == null)
			{
				return t2 == null;
			}
			else
			{
				return (t2 != null) && t1.eq(t2);
			}
		}
		private static bool eqVerticalSize(RSImage o1, RSImage o2)
		{
			Length t1 = o1.tryGetVerticalSize();
			Length t2 = o2.tryGetVerticalSize();
			if (t1 == null)
			{
				return t2 == null;
			}
			else
			{
				return (t2 != null) && t1.eq(t2);
			}
		}
		private static bool eqData(RSImage o1, RSImage o2)
		{
			SchemaBinary t1 = o1.getData();
			SchemaBinary t2 = o2.getData();
			if (t1 == null)
			{
				return t2 == null;
			}
			else
			{
				return (t2 != null) && t1.Equals(t2);
			}
		}
		/// <summary>
		/// Builds name=value pairs inside braces, in field order; an absent optional field prints
		/// whatever StringBuffer.append produces for a null object.
		/// </summary>
		public override string ToString()
		{
			StringBuffer __temp_str_buf = new StringBuffer();
			__temp_str_buf.append("{");
			__temp_str_buf.append("width=");
			__temp_str_buf.append(getWidth());
			__temp_str_buf.append(", ");
			__temp_str_buf.append("heigth=");
			__temp_str_buf.append(getHeigth());
			__temp_str_buf.append(", ");
			__temp_str_buf.append("horizontalScale=");
			__temp_str_buf.append((object)tryGetHorizontalScale());
			__temp_str_buf.append(", ");
			__temp_str_buf.append("verticalScale=");
			__temp_str_buf.append((object)tryGetVerticalScale());
			__temp_str_buf.append(", ");
			__temp_str_buf.append("horizontalSize=");
			__temp_str_buf.append((object)tryGetHorizontalSize());
			__temp_str_buf.append(", ");
			__temp_str_buf.append("verticalSize=");
			__temp_str_buf.append((object)tryGetVerticalSize());
			__temp_str_buf.append(", ");
			__temp_str_buf.append("data=");
			__temp_str_buf.append((object)getData());
			__temp_str_buf.append("}");
			return __temp_str_buf.ToString();
		}
		/// <summary>
		/// Computes the hash once and caches it in hash. It starts from TYPE_HASH and XORs in each
		/// field plus a per-field constant; an absent optional field contributes only its constant.
		/// If the result is zero, TYPE_HASH is stored instead, so the zero check still means "not
		/// computed".
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int __temp_hash = TYPE_HASH;
				__temp_hash ^= width + -1592165770;
				__temp_hash ^= heigth + 1749474271;
				__temp_hash ^= (horizontalScale != null ? horizontalScale.GetHashCode() + 636990518 : 636990518);
				__temp_hash ^= (verticalScale != null ? verticalScale.GetHashCode() + 207849508 : 207849508);
				__temp_hash ^= (horizontalSize != null ? horizontalSize.GetHashCode() + 1128933269 : 1128933269);
				__temp_hash ^= (verticalSize != null ? verticalSize.GetHashCode() + 1530732007 : 1530732007);
				// data is used without a null check because create and setData reject null, and
				// the other setters copy a non-null value.
				__temp_hash ^= data.GetHashCode() + -606122758;
				hash = (__temp_hash != 0 ? __temp_hash : TYPE_HASH);
			}
			return hash;
		}
		/// <summary>
		/// Wraps this instance in a FieldsTraverser so the runtime can read fields by index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser)new RSImage.FieldsTraverser(this));
		}

		/// <summary>
		/// Each call returns a fresh Constr; one Constr builds one RSImage, because its isDone flag
		/// is never reset.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new RSImage.Constr();
		}

		/// <summary>
		/// Calls ObjectImpl.clone before taking the shallow copy from the base class.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Mutable builder state shared with FieldsConstr. next is the index of the next field to
		/// open, and isDone records that done succeeded. Each ...ConstrOrNull field holds the
		/// sub-builder for the open field until disposePrevious turns it into the matching ...Val
		/// field.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private int next;
			private bool isDone;
			private SimpleConstr widthConstrOrNull;
			private SimpleConstr heigthConstrOrNull;
			private SimpleConstr horizontalScaleConstrOrNull;
			private SimpleConstr verticalScaleConstrOrNull;
			private Length.Constr horizontalSizeConstrOrNull;
			private Length.Constr verticalSizeConstrOrNull;
			private SimpleConstr dataConstrOrNull;
			private int widthVal;
			private int heigthVal;
			private Integer horizontalScaleVal;
			private Integer verticalScaleVal;
			private Length horizontalSizeVal;
			private Length verticalSizeVal;
			private SchemaBinary dataVal;
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				widthConstrOrNull = null;
				heigthConstrOrNull = null;
				horizontalScaleConstrOrNull = null;
				verticalScaleConstrOrNull = null;
				horizontalSizeConstrOrNull = null;
				verticalSizeConstrOrNull = null;
				dataConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr)new RSImage.Constr.FieldsConstr(this));
			}
			/// <summary>
			/// Valid only after FieldsConstr.done; the collected values then go through create,
			/// which still requires dataVal to be non-null.
			/// </summary>
			public virtual RSImage dispose()
			{
				SchemaException.ensure(isDone);
				return RSImage.create(widthVal, heigthVal, horizontalScaleVal, verticalScaleVal, horizontalSizeVal
					, verticalSizeVal, dataVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			/// <summary>
			/// Adapter that drives Constr field by field for the schema runtime; it keeps no state
			/// of its own and writes everything into cdv.
			/// </summary>
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			[JavaFlags(32)]
			public class FieldsConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private RSImage.Constr cdv;
				/// <summary>
				/// Finishes the field opened by the previous nextFieldConstr call, which is at
				/// index next minus one. With next at 0 nothing is open yet, giving case -1.
				/// Required fields 0, 1 and 6 must have a sub-builder. For optional fields 2 to 5,
				/// a null sub-builder means the field was skipped, and the null value is left in
				/// place. Example: after width and heigth are opened, next is 2, so case 1 reads
				/// heigthVal and clears its sub-builder.
				/// </summary>
				private void disposePrevious()
				{
					switch (cdv.next - 1)
					{
						case -1:
						{
							break;
						}

						case 0:
						{
							SchemaException.ensure(cdv.widthConstrOrNull != null);
							cdv.widthVal = cdv.widthConstrOrNull.dispose().asInt();
							cdv.widthConstrOrNull = null;
							break;
						}

						case 1:
						{
							SchemaException.ensure(cdv.heigthConstrOrNull != null);
							cdv.heigthVal = cdv.heigthConstrOrNull.dispose().asInt();
							cdv.heigthConstrOrNull = null;
							break;
						}

						case 2:
						{
							if (cdv.horizontalScaleConstrOrNull != null)
							{
								// Wraps the int in an Integer because optional scales are stored
								// as nullable Integer.
								cdv.horizontalScaleVal = new Integer(cdv.horizontalScaleConstrOrNull.dispose().asInt
									());
								cdv.horizontalScaleConstrOrNull = null;
							}
							break;
						}

						case 3:
						{
							if (cdv.verticalScaleConstrOrNull != null)
							{
								cdv.verticalScaleVal = new Integer(cdv.verticalScaleConstrOrNull.dispose().asInt(
									));
								cdv.verticalScaleConstrOrNull = null;
							}
							break;
						}

						case 4:
						{
							if (cdv.horizontalSizeConstrOrNull != null)
							{
								cdv.horizontalSizeVal = cdv.horizontalSizeConstrOrNull.dispose();
								cdv.horizontalSizeConstrOrNull = null;
							}
							break;
						}

						case 5:
						{
							if (cdv.verticalSizeConstrOrNull != null)
							{
								cdv.verticalSizeVal = cdv.verticalSizeConstrOrNull.dispose();
								cdv.verticalSizeConstrOrNull = null;
							}
							break;
						}

						case 6:
						{
							SchemaException.ensure(cdv.dataConstrOrNull != null);
							cdv.dataVal = cdv.dataConstrOrNull.dispose().asBinary();
							cdv.dataConstrOrNull = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}

					}
				}
				/// <summary>
				/// Closes the previous field, then opens field next and advances next. Integer and
				/// binary fields get a SimpleConstr, and the two sizes get a Length builder. A call
				/// at next 7 still stores dataVal through disposePrevious, then throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (cdv.next++)
					{
						case 0:
						{
							cdv.widthConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cdv.widthConstrOrNull);
						}

						case 1:
						{
							cdv.heigthConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cdv.heigthConstrOrNull);
						}

						case 2:
						{
							cdv.horizontalScaleConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cdv.horizontalScaleConstrOrNull);
						}

						case 3:
						{
							cdv.verticalScaleConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cdv.verticalScaleConstrOrNull);
						}

						case 4:
						{
							cdv.horizontalSizeConstrOrNull = Length.constructor();
							return cdv.horizontalSizeConstrOrNull.asUntyped();
						}

						case 5:
						{
							cdv.verticalSizeConstrOrNull = Length.constructor();
							return cdv.verticalSizeConstrOrNull.asUntyped();
						}

						case 6:
						{
							cdv.dataConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(cdv.dataConstrOrNull);
						}

					}
					throw SchemaException.err();
				}
				/// <summary>
				/// Marks one of the optional fields 2 to 5 as absent by setting its value to null;
				/// at any other index it throws. Its sub-builder stays null, which tells the next
				/// disposePrevious call to keep that null.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (cdv.next++)
					{
						case 2:
						{
							cdv.horizontalScaleVal = null;
							break;
						}

						case 3:
						{
							cdv.verticalScaleVal = null;
							break;
						}

						case 4:
						{
							cdv.horizontalSizeVal = null;
							break;
						}

						case 5:
						{
							cdv.verticalSizeVal = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}

					}
				}
				/// <summary>
				/// No RSImage field has a default value, so skipping a defaulted field is always an
				/// error.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Requires all seven fields to have been opened or skipped (next equal to 7) and
				/// succeeds only once. The final disposePrevious stores dataVal before isDone is
				/// set.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!cdv.isDone);
					SchemaException.ensure(cdv.next == 7);
					disposePrevious();
					cdv.isDone = true;
				}
				public FieldsConstr(RSImage.Constr a)
				{
					this.cdv = a;
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary>
		/// Read-side counterpart of FieldsConstr, exposing one RSImage by field index.
		/// </summary>
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class FieldsTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private RSImage cdw;
			/// <summary>
			/// Uses the same indices 0 to 6 as FieldsConstr. An absent optional field returns null
			/// instead of a traverser; scales are unwrapped to int, and sizes delegate to
			/// Length.traverser. Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return new SchemaTraverser(SimpleVal.createInt(cdw.getWidth()));
					}

					case 1:
					{
						return new SchemaTraverser(SimpleVal.createInt(cdw.getHeigth()));
					}

					case 2:
					{
						if (cdw.tryGetHorizontalScale() == null)
						{
							return null;
						}
						return new SchemaTraverser(SimpleVal.createInt(cdw.tryGetHorizontalScale().intValue(
							)));
					}

					case 3:
					{
						if (cdw.tryGetVerticalScale() == null)
						{
							return null;
						}
						return new SchemaTraverser(SimpleVal.createInt(cdw.tryGetVerticalScale().intValue()
							));
					}

					case 4:
					{
						if (cdw.tryGetHorizontalSize() == null)
						{
							return null;
						}
						return cdw.tryGetHorizontalSize().traverser();
					}

					case 5:
					{
						if (cdw.tryGetVerticalSize() == null)
						{
							return null;
						}
						return cdw.tryGetVerticalSize().traverser();
					}

					case 6:
					{
						return new SchemaTraverser(SimpleVal.createBinary(cdw.getData()));
					}

				}
				throw SchemaException.err();
			}
			/// <summary>
			/// Always false, because this type has no defaulted fields; this matches
			/// skipNextDefField.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldsTraverser(RSImage a)
			{
				this.cdw = a;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
