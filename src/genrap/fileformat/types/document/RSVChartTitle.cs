/*
 * Holds a chart title as an immutable value: a visibility flag, a nested label and an area fill,
 * with value equality, a cached hash, a traverser that reads fields out by index, and a streaming
 * builder that assembles a title. The builder Constr is fed through its FieldConstr in the fixed
 * order visible, title, areaStyle; each step opens a sub-builder for one field and folds the
 * previously opened one into Constr's held values. done() folds the last field, and dispose()
 * hands the held values to create(), so its non-null checks apply to built data as well.
 * FieldTraverser walks the same three indexes back out of an instance and reports visible as
 * default when it is true. Setters return copies, and the lazily computed hash is the only state
 * an instance changes after construction.
 */
using System;

namespace genrap.fileformat.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVChartTitle : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVChartTitle));

		public const System.String TYPE_NAME = "RSVChartTitle";

		/// <summary>
		/// Seeds the hash and is the fallback stored when the XOR chain yields 0, so a cached hash
		/// is never 0.
		/// </summary>
		private const int TYPE_HASH = - 905563857;

		/// <summary>
		/// Not readonly because GetHashCode fills it on first use; 0 means not yet computed.
		/// </summary>
		private int hash;

		private readonly bool visible;
		private readonly RSVChartLabel title;
		private readonly RSAreaFill areaStyle;

		// The default value of the 'visible' field.
		private const bool DEFAULT_VISIBLE_VALUE = true;

		/// <summary>
		/// Performs no checks; create and every setter reach it only with a title and areaStyle
		/// already known to be non-null.
		/// </summary>
		private RSVChartTitle(bool visible, RSVChartLabel title, RSAreaFill areaStyle)
		{
			// Each new instance, including copies made by the setters, starts with its hash
			// uncomputed.
			hash = 0;
			this.visible = visible;
			this.title = title;
			this.areaStyle = areaStyle;
		}

		
		/// <summary>
		/// title and areaStyle must be non-null; visible accepts either value.
		/// </summary>
		public static RSVChartTitle create(bool visible, RSVChartLabel title, RSAreaFill areaStyle)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(title != null);
			schema.runtime.err.SchemaException.ensure(areaStyle != null);
			return new RSVChartTitle(visible, title, areaStyle);
		}

		public virtual bool getVisible()
		{
			return visible;
		}

		public virtual RSVChartLabel getTitle()
		{
			return title;
		}

		public virtual RSAreaFill getAreaStyle()
		{
			return areaStyle;
		}

		/// <summary>
		/// Each setter returns a new instance; the original keeps its fields and cached hash.
		/// </summary>
		public virtual RSVChartTitle setVisible(bool visible)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSVChartTitle(visible, title, areaStyle);
		}

		public virtual RSVChartTitle setTitle(RSVChartLabel title)
		{
			schema.runtime.err.SchemaException.ensure(title != null);
			return new RSVChartTitle(visible, title, areaStyle);
		}

		public virtual RSVChartTitle setAreaStyle(RSAreaFill areaStyle)
		{
			schema.runtime.err.SchemaException.ensure(areaStyle != null);
			return new RSVChartTitle(visible, title, areaStyle);
		}

		public  override bool Equals(System.Object obj)
		{
			// The is test rejects null and unrelated types before the cast, so eq never sees a
			// failed cast.
			return (obj is RSVChartTitle) && eq((RSVChartTitle) obj);
		}

		/// <summary>
		/// Value equality over all three fields; reference identity short-circuits, null is never
		/// equal.
		/// </summary>
		public virtual bool eq(RSVChartTitle obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The && chain stops at the first differing field; the bool is compared first as the
			// cheapest check.
			return eqVisible(this, obj) && eqTitle(this, obj) && eqAreaStyle(this, obj);
		}

		private static bool eqVisible(RSVChartTitle o1, RSVChartTitle o2)
		{
			bool e1 = o1.getVisible();
			bool e2 = o2.getVisible();
			return (e1 == e2);
		}

		private static bool eqTitle(RSVChartTitle o1, RSVChartTitle o2)
		{
			RSVChartLabel e1 = o1.getTitle();
			RSVChartLabel e2 = o2.getTitle();
			// Two null titles count as equal, so this comparison gives an answer even for a null
			// field.
			if (e1 == null)
			{
				return e2 == null;
			}
			else
			{
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqAreaStyle(RSVChartTitle o1, RSVChartTitle o2)
		{
			RSAreaFill e1 = o1.getAreaStyle();
			RSAreaFill e2 = o2.getAreaStyle();
			if (e1 == null)
			{
				return e2 == null;
			}
			else
			{
				return e2 != null && e1.eq(e2);
			}
		}

		public  override System.String ToString()
		{
			// Nested fields are appended through their own ToString, giving text such as
			// {visible=false, title=..., areaStyle=...}.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("visible=");
			sb.Append(getVisible() ? "true" : "false");
			sb.Append(", ");
			sb.Append("title=");
			sb.Append(getTitle());
			sb.Append(", ");
			sb.Append("areaStyle=");
			sb.Append(getAreaStyle());
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Lazily cached; 0 means not computed yet, so a computed 0 is replaced by TYPE_HASH. title
		/// and areaStyle are dereferenced directly because create() and the setters keep them
		/// non-null.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The two constants are bitwise complements (~1936928477 is -1936928478), so
				// flipping visible changes every bit of this term.
				h = h ^ (visible?- 1936928478:1936928477);
				// Each nested hash is offset by its own constant before the XOR, so equal hashes
				// in title and areaStyle do not cancel each other.
				h = h ^ (title.GetHashCode() + - 1594921208);
				h = h ^ (areaStyle.GetHashCode() + 652026324);
				// If the XOR chain lands on exactly 0, TYPE_HASH (-905563857) is stored and later
				// calls return it without recomputing.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// The traverser keeps a reference to this instance; since the fields are readonly,
			// what it reads cannot change during a walk.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			// Each call yields a fresh builder with next at 0; builder state is mutable, so one
			// builder serves one record.
			return new Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object o = null;
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			o = base.MemberwiseClone();
			return o;
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Counts the fields opened or skipped so far; next-1 is the index of the field still
			/// waiting to be folded.
			/// </summary>
			private int next;
			/// <summary>
			/// Set once by done(); dispose() requires it, and done() refuses to run a second time.
			/// </summary>
			private bool isDone;
			private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;
			private RSVChartLabel.Constr titleConstrOrNull;
			private RSAreaFill.Constr areaStyleConstrOrNull;
			/// <summary>
			/// Until folded, the values keep C# defaults: visibleVal is false until visible is
			/// opened or skipped, and titleVal and areaStyleVal are null, which create() would
			/// reject.
			/// </summary>
			private bool visibleVal;
			private RSVChartLabel titleVal;
			private RSAreaFill areaStyleVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				visibleConstrOrNull = null;
				titleConstrOrNull = null;
				areaStyleConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				// Every call wraps a new FieldConstr, but all of them share this Constr's fields,
				// so steps taken through any wrapper advance the same next.
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Valid only after done(); create() rejects a null title or areaStyle.
			/// </summary>
			public virtual RSVChartTitle dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				// Each call after done() builds a new instance from the same folded values, so
				// repeated calls return equal records.
				return RSVChartTitle.create(visibleVal, titleVal, areaStyleVal);
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				System.Object o = null;
				com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
				o = base.MemberwiseClone();
				return o;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
			}

			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr StaticsInstance;

				/// <summary>
				/// Folds the field opened by the previous step. Field 0 (visible) may have been
				/// skipped to its default, leaving no builder, so a null builder is tolerated
				/// there; fields 1 and 2 are required and must have one.
				/// </summary>
				private void  disposePrevious()
				{
					// Example: after visible and title have been opened, next is 2, so this folds
					// title through case 1.
					switch (StaticsInstance.next - 1)
					{
						
						case -1: 
							break;
						
						case 0:  
							// When visible was skipped there is no sub-builder, and visibleVal
							// already holds true from skipNextDefField.
							if (StaticsInstance.visibleConstrOrNull != null)
							{
								StaticsInstance.visibleVal = StaticsInstance.visibleConstrOrNull.dispose().asBool();
								StaticsInstance.visibleConstrOrNull = null;
							}
							break;
						
						case 1:  
							schema.runtime.err.SchemaException.ensure(StaticsInstance.titleConstrOrNull != null);
							StaticsInstance.titleVal = StaticsInstance.titleConstrOrNull.dispose();
							StaticsInstance.titleConstrOrNull = null;
							break;
						
						case 2:  
							schema.runtime.err.SchemaException.ensure(StaticsInstance.areaStyleConstrOrNull != null);
							StaticsInstance.areaStyleVal = StaticsInstance.areaStyleConstrOrNull.dispose();
							StaticsInstance.areaStyleConstrOrNull = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Fields open strictly in order: visible, title, areaStyle. A fourth call throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					System.Int32 notnext;
					notnext = StaticsInstance.next;
					// next is advanced before the switch, so a request for a fourth field still
					// moves next to 4 before it throws.
					StaticsInstance.next = notnext + 1;
					switch (notnext)
					{
						
						case 0: 
							// visible is a plain bool, so it gets a SimpleConstr whose result is
							// read with asBool() when folded.
							StaticsInstance.visibleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(StaticsInstance.visibleConstrOrNull);
						
						case 1: 
							StaticsInstance.titleConstrOrNull = RSVChartLabel.constructor();
							return StaticsInstance.titleConstrOrNull.asUntyped();
						
						case 2: 
							StaticsInstance.areaStyleConstrOrNull = RSAreaFill.constructor();
							return StaticsInstance.areaStyleConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field is optional, so this always throws after advancing next.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					System.Int32 notnext;
					notnext = StaticsInstance.next;
					StaticsInstance.next = notnext + 1;
					switch (notnext)
					{
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only field 0 (visible) has a default; skipping it sets true, which matches
				/// DEFAULT_VISIBLE_VALUE. Skipping any other field throws.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					disposePrevious();
					System.Int32 notnext;
					notnext = StaticsInstance.next;
					StaticsInstance.next = notnext + 1;
					switch (notnext)
					{
						
						case 0: 
							// The value is stored directly because no sub-builder is opened; the
							// next disposePrevious finds visibleConstrOrNull null and keeps this
							// true.
							StaticsInstance.visibleVal = true;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Requires all three fields to have been opened or skipped, and may run once; it
				/// folds areaStyle, the last field.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(!StaticsInstance.isDone);
					// Example: after three steps next is 3 and disposePrevious folds areaStyle
					// through case 2; with next at 2 this check fails before anything is folded.
					schema.runtime.err.SchemaException.ensure(StaticsInstance.next == 3);
					disposePrevious();
					StaticsInstance.isDone = true;
				}
				
				public FieldConstr(Constr enclosingInstance)
				{
					// All progress lives in the enclosing Constr; this object holds only the link
					// to it.
					StaticsInstance = enclosingInstance;
				}
				
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					System.Object o = null;
					com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
					o = base.MemberwiseClone();
					return o;
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
				}
			}
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSVChartTitle StaticsInstance;

			/// <summary>
			/// Field order matches the builder: 0 visible as a boolean value, 1 title, 2 areaStyle;
			/// other indexes throw.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{

				case 0: 
					// visible is handed out as a simple bool value, while the two object fields
					// hand out their own traversers.
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(StaticsInstance.getVisible()));

				case 1: 
					return StaticsInstance.getTitle().traverser();

				case 2: 
					return StaticsInstance.getAreaStyle().traverser();

				default: 
					throw schema.runtime.err.SchemaException.err();
					
				}
			}

			/// <summary>
			/// Only visible can be at its default, true; a writer may then omit it. title and
			/// areaStyle are never reported as default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				bool defVal;
				switch (fieldIndex)
				{

				case 0: 
				{
					defVal = true;
					// Example: a title with visible true gives isDefault(0) == true; with visible
					// false it gives false.
					return (defVal == StaticsInstance.getVisible());
				}

				default: 
					return false;
					
				}
			}

			public FieldTraverser(RSVChartTitle enclosingInstance)
			{
				// Holds the instance being walked; every tryGetField call reads it afresh through
				// the getters.
				StaticsInstance = enclosingInstance;
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				System.Object o = null;
				com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
				o = base.MemberwiseClone();
				return o;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
			}
		}
	}
}
