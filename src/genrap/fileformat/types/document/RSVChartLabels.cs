using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
	
	/// <summary> A value of RSVChartLabels schema type.
	/// </summary>
	public class RSVChartLabels:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSVChartLabels));
		public const System.String TYPE_NAME = "RSVChartLabels";
		
		private const int TYPE_HASH = 1755327496;
		
		[System.NonSerialized()]
		private int hash;
		
		/// <summary> Returns not null object.</summary>
		private readonly FormatExpr expr;
		
		/// <summary> To create new RSVChartLabels value use Factory method:
		/// <code>RSVChartLabels.create(FormatExpr expr)</code>
		/// do not use this constructor.
		/// </summary>
		private RSVChartLabels(FormatExpr expr)
		{
			hash = 0;
			this.expr = expr;
		}
		
		/// <summary> Factory method for ImmObject RSVChartLabels.
		/// 
		/// </summary>
		public static RSVChartLabels create(FormatExpr expr)
		{
			// The label expression is required. A null value fails here, so every instance holds a
			// non-null expr.
			SchemaException.ensure(expr != null);
			return new RSVChartLabels(expr);
		}
		
		/// <summary>Returns not null object.</summary>
		public virtual FormatExpr getExpr()
		{
			return this.expr;
		}
		
		public virtual RSVChartLabels setExpr(FormatExpr expr)
		{
			// Instances never change; the setter returns a new value and leaves this one as it is.
			SchemaException.ensure(expr != null);
			return new RSVChartLabels(expr);
		}
		
		/// <summary>Indicates whether some other object is "equal to" this one.</summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is RSVChartLabels && eq((RSVChartLabels) obj);
		}
		
		/// <summary> Indicates whether some other object is "equal to" this one.
		/// Always use this method to compare two RSVChartLabels objects instead of
		/// standard java equals() method. This method is null-safe unlike the standard
		/// one.
		/// 
		/// </summary>
		public virtual bool eq(RSVChartLabels obj)
		{
			// Returning true for the same reference avoids comparing the fields.
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			return eqExpr(this, obj);
		}
		
		private static bool eqExpr(RSVChartLabels o1, RSVChartLabels o2)
		{
			FormatExpr f1 = o1.getExpr();
			FormatExpr f2 = o2.getExpr();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("expr=");
			sb.Append(getExpr());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Zero marks a hash not yet computed. Because the field is not serialized, a
			// deserialized copy starts at zero and computes the hash again on first use.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (expr.GetHashCode() + -606070971);
				// A computed hash of 0 is replaced by TYPE_HASH, so a real result is never
				// mistaken for "not yet computed".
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
		/// <code>RSVChartLabels.create(FormatExpr expr)</code>
		/// 
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}

        //--------------------------------------------------------------------------
        //  Inner classes - interfaces implementation.
        //--------------------------------------------------------------------------

        /// <summary><p>Constructor for the type RSVChartLabels.<p>How to create a constructor? See factory method:<p><code>RSVChartLabels.constructor()</code><p>How to use the constructor? 
        /// Get the untyped constructor with <code>asUntyped()</code>, fill the fields one by one with
        /// <code>nextFieldConstr()</code> and finish with <code>done()</code>.<br>
        /// To create a value you must then call the method <code>dispose()</code>.
        /// 
        /// </summary>
	    public class Constr
	    {
		    private int next;
		    private bool isDone;
		    private FormatExpr.Constr exprConstrOrNull;
		    private FormatExpr exprVal;
		    
		    //--------------------------------------------------------------------------
		    //  Public Constructor
		    //--------------------------------------------------------------------------
		    public Constr()
		    {
			    next = 0;
			    isDone = false;
			    exprConstrOrNull = null;
		    }
		    
		    /// <summary> Returns UntypedConstr to use builder of this type with no compile-time dependency.</summary>
		    public virtual UntypedConstr asUntyped()
		    {
			    return new UntypedConstr(new FieldsConstr(this));
		    }
		    
		    /// <summary> Builds the value from the constructed fields.
		    /// <p>It throws schema exception when the constructor is not done.
		    /// </summary>
		    public virtual RSVChartLabels dispose()
		    {
			    // dispose before done throws. The final value still passes the null check in
			    // create.
			    SchemaException.ensure(isDone);
			    return RSVChartLabels.create(exprVal);
		    }
		    
		    public class FieldsConstr : StructConstr
		    {
			    private Constr owner;
			    
			    private void disposePrevious()
			    {
				    // next - 1 is the index of the field whose builder was handed out last; -1
				    // means no field has been started yet, so there is nothing to finish.
				    switch (owner.next - 1)
				    {
					    case -1:
						    break;
					    
					    case 0:
						    // Finishing field 0 turns its nested builder into the stored value and
						    // clears the builder, so it is finished only once.
						    SchemaException.ensure(owner.exprConstrOrNull != null);
						    owner.exprVal = owner.exprConstrOrNull.dispose();
						    owner.exprConstrOrNull = null;
						    break;
					    
					    default:
						    throw SchemaException.err();
				    }
			    }
			    
			    public virtual UntypedConstr nextFieldConstr()
			    {
				    disposePrevious();
				    // Fields must be requested strictly in order. Each call first finishes the
				    // builder of the field before it, then opens the next one; a call after the
				    // only field throws.
				    switch (owner.next++)
				    {
					    case 0:
						    owner.exprConstrOrNull = FormatExpr.constructor();
						    return owner.exprConstrOrNull.asUntyped();
					    
					    default:
						    throw SchemaException.err();
				    }
			    }
			    
			    public virtual void skipNextOptField()
			    {
				    // The one field is required, so skipping it always ends in a schema exception.
				    disposePrevious();
				    owner.next++;
				    throw SchemaException.err();
			    }
			    
			    public virtual void skipNextDefField()
			    {
				    // No field has a default value, so this always throws.
				    throw SchemaException.err();
			    }
			    
			    public virtual void done()
			    {
				    // done may succeed only once, and only after exactly one field was opened; it
				    // then finishes that last field.
				    SchemaException.ensure(!owner.isDone);
				    SchemaException.ensure(owner.next == 1);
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
			private RSVChartLabels owner;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return owner.getExpr().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				// No field has a default, so the traverser never reports one.
				return false;
			}
			
			public FieldsTraverser(RSVChartLabels owner)
			{
				this.owner = owner;
			}
		}
	}
}
