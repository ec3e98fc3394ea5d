/*
 * Defines an immutable record of width, heigth and a non-null binary data block, used as the image
 * payload of a chart background. The create method checks data and builds the record. The setX
 * methods return new copies with one field changed. Equality compares all three fields, and the
 * hash code mixes them into a cached value. The struct traverser exposes the fields by index in
 * the order width, heigth, data. Constr builds a record field by field in that same fixed order:
 * each sub-constructor is read when the next field is requested or when done is called, and
 * dispose then makes the record.
 */
using schema;

namespace genrap.fileformat.types.document
{
	using StringBuffer = System.Text.StringBuilder;

	using Schema = schema.runtime.types.Schema;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaBinary = schema.runtime.datatypes.SchemaBinary;
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using schema.runtime.err;
	using SchemaJavaWrapper = schema.runtime.wrapper.SchemaJavaWrapper;

	public class RSChartImage : ImmObject
	{
		public static readonly Schema SCHEMA = SchemaJavaWrapper.wrap((new SchemaLoad(typeof(RSChartImage))));

		public const string TYPE_NAME = "RSChartImage";

		private const int TYPE_HASH = -1659574978;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash;

		private readonly int width;
		private readonly int heigth;
		private readonly SchemaBinary data;


		/// <summary>
		/// Performs no checks itself; create and setData check data before reaching it, so every
		/// instance holds non-null data.
		/// </summary>
		private RSChartImage(int width, int heigth, SchemaBinary data)
		{
			hash = 0;
			this.width = width;
			this.heigth = heigth;
			this.data = data;
		}

		/// <summary>
		/// @return new instance of type RSChartImage with given values 
		/// @throws SchemaException when some <code>value </code> is <code>local (Java only) </code> 
		///                         or field <code>data</code> is <code>null</code> 
		/// </summary>
		public static RSChartImage create(int width, int heigth, SchemaBinary data)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(!(data == null));

			return new RSChartImage(width, heigth, data);
		}

		/// <returns> field 'width' </returns>
		public virtual int getWidth()
		{
			return width;
		}

		/// <returns> field 'heigth' </returns>
		public virtual int getHeigth()
		{
			return heigth;
		}

		/// <returns> field 'data' </returns>
		public virtual SchemaBinary getData()
		{
			return data;
		}

		/// <returns> new instance with modified field 'width' </returns>
		/// <exception cref="SchemaException"> when given value is <code>local (Java only)</code> </exception>
		public virtual RSChartImage setWidth(int width)
		{
			SchemaException.ensure(true);
			return new RSChartImage(width, heigth, data);
		}

		/// <returns> new instance with modified field 'heigth' </returns>
		/// <exception cref="SchemaException"> when given value is <code>local (Java only)</code> </exception>
		public virtual RSChartImage setHeigth(int heigth)
		{
			SchemaException.ensure(true);
			return new RSChartImage(width, heigth, data);
		}

		/// <returns> new instance with modified field 'data' </returns>
		/// <exception cref="SchemaException"> when given value is <code>null</code> </exception>
		public virtual RSChartImage setData(SchemaBinary data)
		{
			SchemaException.ensure(!(data == null));
			return new RSChartImage(width, heigth, data);
		}

		public override bool Equals(object obj)
		{
			return (obj is RSChartImage && eq((RSChartImage)obj));
		}

		public virtual bool eq(RSChartImage obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				return eqWidth(this, obj) && eqHeigth(this, obj) && eqData(this, obj);
			}
		}

		private static bool eqWidth(RSChartImage o1, RSChartImage o2)
		{
			int v1 = o1.getWidth();
			int v2 = o2.getWidth();
			return v1 == v2;
		}

		private static bool eqHeigth(RSChartImage o1, RSChartImage o2)
		{
			int v1 = o1.getHeigth();
			int v2 = o2.getHeigth();
			return v1 == v2;
		}

		/// <summary>
		/// Both null counts as equal, and exactly one null counts as unequal; otherwise
		/// SchemaBinary.Equals decides.
		/// </summary>
		private static bool eqData(RSChartImage o1, RSChartImage o2)
		{
			SchemaBinary v1 = o1.getData();
			SchemaBinary v2 = o2.getData();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.Equals(v2))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Produces text of the form {width=W, heigth=H, data=D}, where D is the data's own
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.Append("{");
			sb.Append("width" + "=");
			sb.Append(getWidth());
			sb.Append(", ");
			sb.Append("heigth" + "=");
			sb.Append(getHeigth());
			sb.Append(", ");
			sb.Append("data" + "=");
			sb.Append(getData());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field, offset by its own constant, is XORed into the type seed. data can be
				// hashed directly because it is never null.
				int h = TYPE_HASH;
				h ^= (width) + unchecked((int)0xA1197A76);
				h ^= (heigth) + unchecked((int)0x6846DBDF);
				h ^= ((int)(data.GetHashCode())) + unchecked(unchecked((int)0xDBDF4CFA));
				// A result of 0 is swapped for TYPE_HASH so that the value is still cached.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		internal class StructTraverserImpl : StructTraverser
		{
			private readonly RSChartImage outerInstance;

			public StructTraverserImpl(RSChartImage outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			/// <summary>
			/// Indices follow the declaration order 0 width, 1 heigth, 2 data; any other index
			/// throws SchemaException.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int tag = fieldIndex;
				switch (tag)
				{
					case 0:
						return new SchemaTraverser(SimpleVal.createInt(outerInstance.getWidth()));
					case 1:
						return new SchemaTraverser(SimpleVal.createInt(outerInstance.getHeigth()));
					case 2:
						return new SchemaTraverser(SimpleVal.createBinary(outerInstance.getData()));
					default:
						throw SchemaException.err();
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				// No field has a default value, so every field is reported as explicitly present.
				return false;
			}
		}

		public class Constr
		{
			/// <summary>
			/// Number of fields opened so far (0 to 3); field next-1 is the one whose
			/// sub-constructor is still pending.
			/// </summary>
			private int next;
			private bool isDone;
			internal SimpleConstr widthConstrOrNull;
			internal SimpleConstr heigthConstrOrNull;
			internal SimpleConstr dataConstrOrNull;
			private int widthVal;
			private int heigthVal;
			private SchemaBinary dataVal;

			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.widthConstrOrNull = null;
				this.heigthConstrOrNull = null;
				this.dataConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			internal class StructConstrImpl : StructConstr
			{
				private readonly RSChartImage.Constr outerInstance;

				public StructConstrImpl(RSChartImage.Constr outerInstance)
				{
					this.outerInstance = outerInstance;
				}

				/// <summary>
				/// Reads the pending sub-constructor into its value field and clears it. When next
				/// is 0, the case is -1 and nothing is pending.
				/// </summary>
				internal virtual void disposePrevious()
				{
					switch (outerInstance.next - 1)
					{
						case 0:
							SchemaException.ensure(!(outerInstance.widthConstrOrNull == null));
							outerInstance.widthVal = outerInstance.widthConstrOrNull.dispose().asInt();
							outerInstance.widthConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(!(outerInstance.heigthConstrOrNull == null));
							outerInstance.heigthVal = outerInstance.heigthConstrOrNull.dispose().asInt();
							outerInstance.heigthConstrOrNull = null;
							break;
						case 2:
							SchemaException.ensure(!(outerInstance.dataConstrOrNull == null));
							outerInstance.dataVal = outerInstance.dataConstrOrNull.dispose().asBinary();
							outerInstance.dataConstrOrNull = null;
							break;
						case -1:
							break;
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// For example, the second call first converts the width sub-constructor through
				/// asInt, then opens heigth and moves next from 1 to 2. A fourth call throws
				/// because only three fields exist.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (outerInstance.next++)
					{
						case 0:
							outerInstance.widthConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(outerInstance.widthConstrOrNull);
						case 1:
							outerInstance.heigthConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(outerInstance.heigthConstrOrNull);
						case 2:
							outerInstance.dataConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(outerInstance.dataConstrOrNull);
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// No field here is optional, so this converts the pending field and then always
				/// throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (outerInstance.next++)
					{
						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires all three fields to have been opened. With next at 3, disposePrevious
				/// converts the data field, and only then is the constructor marked done.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!outerInstance.isDone);
					SchemaException.ensure(outerInstance.next == 3);

					disposePrevious();
					outerInstance.isDone = true;
				}
			}

			/// <returns> newly created immutable instance of type <code>RSChartImage </code> </returns>
			/// <exception cref="SchemaException">  when <code>done()</code> method was not invoked </exception>
			public virtual RSChartImage dispose()
			{
				// Goes through create, so data that ends up null throws here. Each call returns a
				// new instance.
				SchemaException.ensure(isDone);
				return RSChartImage.create(widthVal, heigthVal, dataVal);
			}
		}

		public static RSChartImage.Constr constructor()
		{
			return new RSChartImage.Constr();
		}
	}

}
