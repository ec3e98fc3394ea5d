using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
	
	/// <summary> A value of RSVChartLegend schema type.
	/// </summary>
	public class RSVChartLegend:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSVChartLegend));
		public const System.String TYPE_NAME = "RSVChartLegend";
		
		private const int TYPE_HASH = 1759170582;
		
		[System.NonSerialized()]
		private int hash;
		
		/// <summary> false if not displayed</summary>
		private readonly bool visible;
		
		/// <summary> target emp label pos Returns not null object.</summary>
		private readonly RSChartLegendPos pos;
		
		/// <summary> Returns not null object.</summary>
		private readonly RSAreaFill areaStyle;
		
		/// <summary> To create new RSVChartLegend value use Factory method:
		/// <code>RSVChartLegend.create(boolean visible, RSChartLegendPos pos, RSAreaFill areaStyle)</code>
		/// do not use this constructor.
		/// </summary>
		private RSVChartLegend(bool visible, RSChartLegendPos pos, RSAreaFill areaStyle)
		{
			hash = 0;
			this.visible = visible;
			this.pos = pos;
			this.areaStyle = areaStyle;
		}
		
		/// <summary> Factory method for ImmObject RSVChartLegend.
		/// 
		/// </summary>
		public static RSVChartLegend create(bool visible, RSChartLegendPos pos, RSAreaFill areaStyle)
		{
			SchemaException.ensure(true);
			// pos and areaStyle are required; visible is a plain bool and needs no check.
			SchemaException.ensure(pos != null);
			SchemaException.ensure(areaStyle != null);
			return new RSVChartLegend(visible, pos, areaStyle);
		}
		
		/// <summary>false if not displayed. 'visible' is a simple boolean.</summary>
		public virtual bool getVisible()
		{
			return visible;
		}
		
		/// <summary>target emp label pos Returns not null object.</summary>
		public virtual RSChartLegendPos getPos()
		{
			return pos;
		}
		
		/// <summary>Returns not null object.</summary>
		public virtual RSAreaFill getAreaStyle()
		{
			return areaStyle;
		}
		
		/// <summary> false if not displayed 'visible' is a simple boolean.</summary>
		public virtual RSVChartLegend setVisible(bool visible)
		{
			SchemaException.ensure(true);
			// Each setter copies the other two fields into a new instance; this one is left
			// unchanged.
			return new RSVChartLegend(visible, pos, areaStyle);
		}
		
		/// <summary> target emp label pos</summary>
		public virtual RSVChartLegend setPos(RSChartLegendPos pos)
		{
			SchemaException.ensure(pos != null);
			return new RSVChartLegend(visible, pos, areaStyle);
		}
		
		public virtual RSVChartLegend setAreaStyle(RSAreaFill areaStyle)
		{
			SchemaException.ensure(areaStyle != null);
			return new RSVChartLegend(visible, pos, areaStyle);
		}
		
		/// <summary>Indicates whether some other object is "equal to" this one.</summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is RSVChartLegend && eq((RSVChartLegend) obj);
		}
		
		/// <summary> Indicates whether some other object is "equal to" this one.
		/// Always use this method to compare two RSVChartLegend objects instead of
		/// standard java equals() method. This method is null-safe unlike the standard
		/// one.
		/// 
		/// </summary>
		public virtual bool eq(RSVChartLegend obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			// Fields are compared in declaration order and the comparison stops at the first
			// difference. The bool is checked first because it costs the least.
			return eqVisible(this, obj) && eqPos(this, obj) && eqAreaStyle(this, obj);
		}
		
		private static bool eqVisible(RSVChartLegend o1, RSVChartLegend o2)
		{
			bool b1 = o1.getVisible();
			bool b2 = o2.getVisible();
			return b1 == b2;
		}
		
		private static bool eqPos(RSVChartLegend o1, RSVChartLegend o2)
		{
			RSChartLegendPos f1 = o1.getPos();
			RSChartLegendPos f2 = o2.getPos();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		private static bool eqAreaStyle(RSVChartLegend o1, RSVChartLegend o2)
		{
			RSAreaFill f1 = o1.getAreaStyle();
			RSAreaFill f2 = o2.getAreaStyle();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("visible=");
			sb.Append(getVisible() ? "true" : "false");
			sb.Append(", ");
			sb.Append("pos=");
			sb.Append(getPos());
			sb.Append(", ");
			sb.Append("areaStyle=");
			sb.Append(getAreaStyle());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// The hash is computed lazily and cached; zero means not yet computed, and after
			// deserialization the cache starts empty again.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field adds its own offset before the XOR, so a value that differs in only
				// one field still gives a different contribution.
				h = h ^ (visible?- 1936928478:1936928477);
				h = h ^ (pos.GetHashCode() + 1227385604);
				h = h ^ (areaStyle.GetHashCode() + 652026324);
				// A result of 0 is replaced by TYPE_HASH, so a computed hash is never confused
				// with the "not computed" marker.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldsTraverser(this));
		}
		
		//--------------------------------------------------------------------------
		//  Constructor
		//--------------------------------------------------------------------------
		
		/// <summary> To create new instance of the value use static factory method.
		/// <code>RSVChartLegend.create(boolean visible, RSChartLegendPos pos, RSAreaFill areaStyle)</code>
		/// 
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}

        //--------------------------------------------------------------------------
        //  Inner classes - interfaces implementation.
        //--------------------------------------------------------------------------

        /// <summary><p>Constructor for the type RSVChartLegend.<p>How to create a constructor? See factory method:<p><code>RSVChartLegend.constructor()</code><p>How to use the constructor? 
        /// Get the untyped constructor with <code>asUntyped()</code>, fill the fields one by one with
        /// <code>nextFieldConstr()</code> and finish with <code>done()</code>.<br>
        /// To create a value you must then call the method <code>dispose()</code>.
        /// 
        /// </summary>
	    public class Constr
	    {
		    private int next;
		    private bool isDone;
		    private SimpleConstr visibleConstrOrNull;
		    private RSChartLegendPos.Constr posConstrOrNull;
		    private RSAreaFill.Constr areaStyleConstrOrNull;
		    private bool visibleVal;
		    private RSChartLegendPos posVal;
		    private RSAreaFill areaStyleVal;
		    
		    //--------------------------------------------------------------------------
		    //  Public Constructor
		    //--------------------------------------------------------------------------
		    public Constr()
		    {
			    next = 0;
			    isDone = false;
			    visibleConstrOrNull = null;
			    posConstrOrNull = null;
			    areaStyleConstrOrNull = null;
		    }
		    
		    /// <summary> Returns UntypedConstr to use builder of this type with no compile-time dependency.</summary>
		    public virtual UntypedConstr asUntyped()
		    {
			    return new UntypedConstr(new FieldsConstr(this));
		    }
		    
		    /// <summary> Builds the value from the constructed fields.
		    /// <p>It throws schema exception when the constructor is not done.
		    /// </summary>
		    public virtual RSVChartLegend dispose()
		    {
			    // The values come from the finished field builders, so pos and areaStyle still
			    // face the null checks in create.
			    SchemaException.ensure(isDone);
			    return RSVChartLegend.create(visibleVal, posVal, areaStyleVal);
		    }
		    
		    public class FieldsConstr : StructConstr
		    {
			    private Constr owner;
			    
			    private void disposePrevious()
			    {
				    // next - 1 is the index of the field whose builder was opened last: 0 visible,
				    // 1 pos, 2 areaStyle. -1 means none has been opened.
				    switch (owner.next - 1)
				    {
					    case -1:
						    break;
					    
					    case 0:
						    SchemaException.ensure(owner.visibleConstrOrNull != null);
						    // The visible field is built as a plain simple value and read back as
						    // a bool.
						    owner.visibleVal = owner.visibleConstrOrNull.dispose().asBool();
						    owner.visibleConstrOrNull = null;
						    break;
					    
					    case 1:
						    SchemaException.ensure(owner.posConstrOrNull != null);
						    owner.posVal = owner.posConstrOrNull.dispose();
						    owner.posConstrOrNull = null;
						    break;
					    
					    case 2:
						    SchemaException.ensure(owner.areaStyleConstrOrNull != null);
						    owner.areaStyleVal = owner.areaStyleConstrOrNull.dispose();
						    owner.areaStyleConstrOrNull = null;
						    break;
					    
					    default:
						    throw SchemaException.err();
				    }
			    }
			    
			    public virtual UntypedConstr nextFieldConstr()
			    {
				    disposePrevious();
				    // The three fields must be built in the fixed order visible, pos, areaStyle.
				    // Each call first finishes the builder before it; a fourth call throws.
				    switch (owner.next++)
				    {
					    case 0:
						    owner.visibleConstrOrNull = SimpleConstr.create();
						    return new UntypedConstr(owner.visibleConstrOrNull);
					    
					    case 1:
						    owner.posConstrOrNull = RSChartLegendPos.constructor();
						    return owner.posConstrOrNull.asUntyped();
					    
					    case 2:
						    owner.areaStyleConstrOrNull = RSAreaFill.constructor();
						    return owner.areaStyleConstrOrNull.asUntyped();
					    
					    default:
						    throw SchemaException.err();
				    }
			    }
			    
			    public virtual void skipNextOptField()
			    {
				    // None of the three fields is optional, so skipping one always ends in a
				    // schema exception.
				    disposePrevious();
				    owner.next++;
				    throw SchemaException.err();
			    }
			    
			    public virtual void skipNextDefField()
			    {
				    throw SchemaException.err();
			    }
			    
			    public virtual void done()
			    {
				    SchemaException.ensure(!owner.isDone);
				    // done requires all three fields to have been opened and finishes the third; a
				    // second call to done throws.
				    SchemaException.ensure(owner.next == 3);
				    disposePrevious();
				    owner.isDone = true;
			    }
			    
			    public FieldsConstr(Constr owner)
			    {
				    this.owner = owner;
			    }
		    }
	    }
		
		public class FieldsTraverser : StructTraverser
		{
			private RSVChartLegend owner;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						// The bool has no traverser of its own, so it is wrapped as a simple bool
						// value.
						return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getVisible()));
					
					case 1: 
						return owner.getPos().traverser();
					
					case 2: 
						return owner.getAreaStyle().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				// No field has a default, so this is false for every index.
				return false;
			}
			
			public FieldsTraverser(RSVChartLegend owner)
			{
				this.owner = owner;
			}
		}
	}
}
