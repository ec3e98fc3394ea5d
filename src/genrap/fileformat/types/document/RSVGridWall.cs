/*
 * Defines an immutable value with three required parts (a fill colour, a border line style and a
 * transparency flag), plus schema plumbing to build it and read it field by field. Instances come
 * from create or from the nested Constr builder, and each setter returns a fresh copy, so after
 * construction only the cached hash is ever written. Constr is driven through its FieldConstr view
 * in field order 0, 1, 2, and each nested builder is finished when the next field is requested.
 * FieldTraverser exposes the same three fields under the same indices for reading.
 */
using System.ComponentModel;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVGridWall : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSVGridWall));
		public const string TYPE_NAME = "RSVGridWall";
		private const int TYPE_HASH = -891348091;

		/// <summary>
		/// Cached hash code, where 0 means "not computed yet"; this is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;
		private readonly RSVChartSerieColor fillColor;
		private readonly genrap.fileformat.types.@base.RSBorderLine lineStyle;
		private readonly bool transparent;

		private const bool DEFAULT_TRANSPARENT_VALUE = false;

		private RSVGridWall(RSVChartSerieColor fillColor, genrap.fileformat.types.@base.RSBorderLine lineStyle, bool transparent)
		{
			hash = 0;
			this.fillColor = fillColor;
			this.lineStyle = lineStyle;
			this.transparent = transparent;
		}

		public static RSVGridWall create(RSVChartSerieColor fillColor, genrap.fileformat.types.@base.RSBorderLine lineStyle, bool transparent)
		{
			// Both object fields must be non-null; the flag accepts either value.
			SchemaException.ensure(!(fillColor == null));
			SchemaException.ensure(!(lineStyle == null));
			SchemaException.ensure(true);
			return new RSVGridWall(fillColor, lineStyle, transparent);
		}

		public virtual RSVChartSerieColor getFillColor()
		{
			return this.fillColor;
		}

		public virtual genrap.fileformat.types.@base.RSBorderLine getLineStyle()
		{
			return this.lineStyle;
		}

		public virtual bool getTransparent()
		{
			return this.transparent;
		}

		/// <summary>
		/// Setters validate like create and return a new instance, leaving this one unchanged.
		/// </summary>
		public virtual RSVGridWall setFillColor(RSVChartSerieColor fillColor)
		{
			SchemaException.ensure(!(fillColor == null));
			return new RSVGridWall(fillColor, this.lineStyle, this.transparent);
		}

		public virtual RSVGridWall setLineStyle(genrap.fileformat.types.@base.RSBorderLine lineStyle)
		{
			SchemaException.ensure(!(lineStyle == null));
			return new RSVGridWall(this.fillColor, lineStyle, this.transparent);
		}

		public virtual RSVGridWall setTransparent(bool transparent)
		{
			SchemaException.ensure(true);
			return new RSVGridWall(this.fillColor, this.lineStyle, transparent);
		}

		public override bool Equals(object obj)
		{
			return obj is RSVGridWall && eq((RSVGridWall) obj);
		}

		public virtual bool eq(RSVGridWall obj)
		{
			// Null gives false and the same reference gives true without comparing fields;
			// otherwise fill colour, line style and flag are compared in that order, stopping at
			// the first mismatch.
			return (obj == null) ? false : (object)this == (object)obj || (eqFillColor(this, obj) && eqLineStyle(this, obj) && eqTransparent(this, obj));
		}

		private static bool eqFillColor(RSVGridWall o1, RSVGridWall o2)
		{
			RSVChartSerieColor a = o1.getFillColor();
			RSVChartSerieColor b = o2.getFillColor();
			return (a == null) ? b == null : (b != null && a.eq(b));
		}

		private static bool eqLineStyle(RSVGridWall o1, RSVGridWall o2)
		{
			genrap.fileformat.types.@base.RSBorderLine a = o1.getLineStyle();
			genrap.fileformat.types.@base.RSBorderLine b = o2.getLineStyle();
			return (a == null) ? b == null : (b != null && a.eq(b));
		}

		private static bool eqTransparent(RSVGridWall o1, RSVGridWall o2)
		{
			bool a = o1.getTransparent();
			bool b = o2.getTransparent();
			return a == b;
		}

		public override string ToString()
		{
			// Produces text such as {fillColor=..., lineStyle=..., transparent=false}, using each
			// part's own string form.
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("fillColor=");
			b.append((object) getFillColor());
			b.append(", ");
			b.append("lineStyle=");
			b.append((object) getLineStyle());
			b.append(", ");
			b.append("transparent=");
			b.append(getTransparent());
			b.append("}");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			// Computed on first call and reused, which is sound because the fields never change.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (fillColor.GetHashCode() + (-378161072));
				h ^= (lineStyle.GetHashCode() + (-1043412275));
				h ^= transparent ? 2065131010 : -2065131011;
				// If the mix happens to be 0, TYPE_HASH is stored instead so that the sentinel is
				// never cached.
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open; the field opened last, if any, is next - 1.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Nested builders for fields still being filled; each is non-null only between being
			/// opened and being disposed.
			/// </summary>
			private RSVChartSerieColor.Constr fillColorConstrOrNull;
			private genrap.fileformat.types.@base.RSBorderLine.Constr lineStyleConstrOrNull;
			private SimpleConstr transparentConstrOrNull;
			private RSVChartSerieColor fillColorVal;
			private genrap.fileformat.types.@base.RSBorderLine lineStyleVal;
			private bool transparentVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.fillColorConstrOrNull = null;
				this.lineStyleConstrOrNull = null;
				this.transparentConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			public virtual RSVGridWall dispose()
			{
				// Valid only after done(); create then re-checks that both object values are
				// non-null.
				SchemaException.ensure(isDone);
				return RSVGridWall.create(this.fillColorVal, this.lineStyleVal, this.transparentVal);
			}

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

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				private void disposePrevious()
				{
					// Example: after fields 0 and 1 were opened, next is 2, so a is 1 and the line
					// style builder is finished into lineStyleVal. At the start, next is 0 and a
					// is -1, so there is nothing to finish.
					int a = this.owner.next - 1;
					switch (a)
					{
						case -1: 
						{
							break;
						}

						case 0: 
						{
							SchemaException.ensure(!(this.owner.fillColorConstrOrNull == null));
							this.owner.fillColorVal = this.owner.fillColorConstrOrNull.dispose();
							this.owner.fillColorConstrOrNull = null;
							break;
						}

						case 1: 
						{
							SchemaException.ensure(!(this.owner.lineStyleConstrOrNull == null));
							this.owner.lineStyleVal = this.owner.lineStyleConstrOrNull.dispose();
							this.owner.lineStyleConstrOrNull = null;
							break;
						}

						case 2: 
						{
							// The flag's builder is null when the field was skipped through
							// skipNextDefField, which has already stored the default. Fields 0 and
							// 1 cannot be skipped, so their builders must exist.
							if (this.owner.transparentConstrOrNull != null)
							{
								this.owner.transparentVal = this.owner.transparentConstrOrNull.dispose().asBool();
								this.owner.transparentConstrOrNull = null;
							}
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment, so index is the field being opened now and next already
					// points past it.
					int index = this.owner.next++;
					switch (index)
					{
						case 0: 
						{
							this.owner.fillColorConstrOrNull = RSVChartSerieColor.constructor();
							return this.owner.fillColorConstrOrNull.asUntyped();
						}

						case 1: 
						{
							this.owner.lineStyleConstrOrNull = genrap.fileformat.types.@base.RSBorderLine.constructor();
							return this.owner.lineStyleConstrOrNull.asUntyped();
						}

						case 2: 
						{
							this.owner.transparentConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.transparentConstrOrNull);
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					int index = this.owner.next++;
					// No field is optional, so every call throws, after the previous field was
					// disposed and the counter advanced.
					switch (index)
					{
						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				public virtual void skipNextDefField()
				{
					disposePrevious();
					int index = this.owner.next++;
					switch (index)
					{
						// Only the flag has a default; false matches DEFAULT_TRANSPARENT_VALUE and
						// what isDefault reports.
						case 2: 
						{
							this.owner.transparentVal = false;
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				public virtual void done()
				{
					SchemaException.ensure(!(this.owner.isDone));
					// All three fields must have been opened or skipped. disposePrevious then
					// finishes field 2, since a is 2 here, and isDone blocks a second call.
					SchemaException.ensure(this.owner.next == 3);
					disposePrevious();
					this.owner.isDone = true;
				}

				public FieldConstr(Constr a)
				{
					// The owner is required; a null owner throws before this view can be used.
					this.owner = a;
					if ((object) a == (object) null)
					{
						throw new NullPointerException();
					}
				}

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

		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSVGridWall owner;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int index = fieldIndex;
				// Object fields hand back their own traversers, and the flag is wrapped as a
				// simple boolean value; indices match the builder's field order.
				switch (index)
				{
					case 0: 
					{
						return this.owner.getFillColor().traverser();
					}

					case 1: 
					{
						return this.owner.getLineStyle().traverser();
					}

					case 2: 
					{
						return new SchemaTraverser(SimpleVal.createBool(this.owner.getTransparent()));
					}

					default: 
					{
						throw SchemaException.err();
					}

				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				int index = fieldIndex;
				switch (index)
				{
					// True only for the flag when it is false. Fields 0 and 1 have no default, so
					// they always report false.
					case 2: 
					{
						return !(this.owner.getTransparent());
					}

					default: 
					{
						return false;
					}

				}
			}

			public FieldTraverser(RSVGridWall a)
			{
				// A null owner throws, so every read through this view has an instance behind it.
				this.owner = a;
				if ((object) a == (object) null)
				{
					throw new NullPointerException();
				}
			}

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
