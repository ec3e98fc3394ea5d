/*
 * Models the immutable styling of a chart's data area: a background fill, horizontal and vertical
 * grid line styles, and two grid visibility flags. Instances come from create or from the setX
 * methods, which return modified copies. The nested Constr builds an instance field by field in a
 * fixed order of five slots. Each nextFieldConstr call opens a sub-constructor for the next slot
 * and finalizes the previous one. FieldTraverser exposes the same five slots by index for reading
 * back, and the constructor, traverser, equality and hash all follow that field order.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformatold.types.@base;

namespace genrap.fileformatold.types.document
{

public class RSVChartDataArea : ImmObject {
	
	public static readonly Schema SCHEMA = new Schema(typeof(RSVChartDataArea));
	
	public const string TYPE_NAME = "RSVChartDataArea";
	
	private const int TYPE_HASH = -1599652576;
	
	/// <summary>
	/// Lazily cached hash code, where 0 means not yet computed.
	/// </summary>
	private int hash; 
	
		
	// REQUIRED
	private readonly RSAreaFill background; 
	
	// REQUIRED
	private readonly RSBorderLine hGridStyle; 
	
	// REQUIRED
	private readonly RSBorderLine vGridStyle; 
	
	// REQUIRED
	private readonly bool hGridVisible; 
	
	// REQUIRED
	private readonly bool vGridVisible; 
	

	
	/// <summary>
	/// Performs no null checks itself; create and the setters check the three object fields before
	/// calling it.
	/// </summary>
	private RSVChartDataArea(RSAreaFill background, RSBorderLine hGridStyle, 
			RSBorderLine vGridStyle, bool hGridVisible, 
			bool vGridVisible) {
		this.hash = 0; 
		
		
		this.background = background;
		this.hGridStyle = hGridStyle;
		this.vGridStyle = vGridStyle;
		this.hGridVisible = hGridVisible;
		this.vGridVisible = vGridVisible;
	}

	/// <summary>
	/// Rejects a null background or grid style with a SchemaException. This is why GetHashCode and
	/// the traverser can dereference those fields without testing them.
	/// </summary>
	public static RSVChartDataArea create(RSAreaFill background, 
			RSBorderLine hGridStyle, RSBorderLine vGridStyle, 
			bool hGridVisible, bool vGridVisible) {
		SchemaException.ensure(background != null);
		SchemaException.ensure(hGridStyle != null);
		SchemaException.ensure(vGridStyle != null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new RSVChartDataArea(background, hGridStyle, vGridStyle, 
			hGridVisible, vGridVisible);
	}
	
	public virtual RSAreaFill getBackground() { 
		return this.background;
	}
	
	public virtual RSBorderLine getHGridStyle() { 
		return this.hGridStyle;
	}
	
	public virtual RSBorderLine getVGridStyle() { 
		return this.vGridStyle;
	}
	
	public virtual bool getHGridVisible() { 
		return this.hGridVisible;
	}
	
	public virtual bool getVGridVisible() { 
		return this.vGridVisible;
	}
	
	/// <summary>
	/// Returns a new instance that differs only in the background and leaves this one unchanged.
	/// The other setters follow the same copy pattern for their own field.
	/// </summary>
	public virtual RSVChartDataArea setBackground(RSAreaFill background) {
		SchemaException.ensure(background != null);
		
		return new RSVChartDataArea(background, hGridStyle, vGridStyle, 
										hGridVisible, vGridVisible);
	}
	
	public virtual RSVChartDataArea setHGridStyle(RSBorderLine hGridStyle) {
		SchemaException.ensure(hGridStyle != null);
		
		return new RSVChartDataArea(background, hGridStyle, vGridStyle, 
										hGridVisible, vGridVisible);
	}
	
	public virtual RSVChartDataArea setVGridStyle(RSBorderLine vGridStyle) {
		SchemaException.ensure(vGridStyle != null);
		
		return new RSVChartDataArea(background, hGridStyle, vGridStyle, 
										hGridVisible, vGridVisible);
	}
	
	public virtual RSVChartDataArea setHGridVisible(bool hGridVisible) {
		SchemaException.ensure(true);
		
		return new RSVChartDataArea(background, hGridStyle, vGridStyle, 
										hGridVisible, vGridVisible);
	}
	
	public virtual RSVChartDataArea setVGridVisible(bool vGridVisible) {
		SchemaException.ensure(true);
		
		return new RSVChartDataArea(background, hGridStyle, vGridStyle, 
										hGridVisible, vGridVisible);
	}
	
	public override bool Equals(object obj) {
		return obj is RSVChartDataArea && eq((RSVChartDataArea) obj);
	}
	
	/// <summary>
	/// Compares field by field in declaration order, using each object field's eq and plain
	/// equality for the flags, and stops at the first mismatch.
	/// </summary>
	public virtual bool eq(RSVChartDataArea obj) {
		if (obj == null) {
			return false;
		}
		
		if ((object) this == (object) obj) {
			return true;
		}
		
		
		return eqBackground(this, obj) 
					&& eqHGridStyle(this, obj)
					&& eqVGridStyle(this, obj)
					&& eqHGridVisible(this, obj)
					&& eqVGridVisible(this, obj)
				;
	}
	
	private static bool eqBackground(RSVChartDataArea o1, 
			RSVChartDataArea o2) {
		
		RSAreaFill value1 = o1.getBackground();
		RSAreaFill value2 = o2.getBackground();
		return value1 == null ?
                value2 == null :
                value2 != null && value1.eq(value2);
		
	}
	
	private static bool eqHGridStyle(RSVChartDataArea o1, 
			RSVChartDataArea o2) {
		
		RSBorderLine value1 = o1.getHGridStyle();
		RSBorderLine value2 = o2.getHGridStyle();
		return value1 == null ?
                value2 == null :
                value2 != null && value1.eq(value2);
		
	}
	
	private static bool eqVGridStyle(RSVChartDataArea o1, 
			RSVChartDataArea o2) {
		
		RSBorderLine value1 = o1.getVGridStyle();
		RSBorderLine value2 = o2.getVGridStyle();
		return value1 == null ?
                value2 == null :
                value2 != null && value1.eq(value2);
		
	}
	
	private static bool eqHGridVisible(RSVChartDataArea o1, 
			RSVChartDataArea o2) {
		
		bool value1 = o1.getHGridVisible();
		bool value2 = o2.getHGridVisible();
		return value1 == value2;
		
	}
	
	private static bool eqVGridVisible(RSVChartDataArea o1, 
			RSVChartDataArea o2) {
		
		bool value1 = o1.getVGridVisible();
		bool value2 = o2.getVGridVisible();
		return value1 == value2;
		
	}
	
	/// <summary>
	/// Builds text of the form {background=..., hGridStyle=..., vGridStyle=..., hGridVisible=...,
	/// vGridVisible=...} using each field's own string form.
	/// </summary>
	public override string ToString() {
    	java.lang.StringBuffer buf = new java.lang.StringBuffer();
    	buf.append("{");
		
    	buf.append("background=");
		buf.append((object) getBackground());
		
		buf.append(", ");
		
    	buf.append("hGridStyle=");
		buf.append((object) getHGridStyle());
		
		buf.append(", ");
		
    	buf.append("vGridStyle=");
		buf.append((object) getVGridStyle());
		
		buf.append(", ");
		
    	buf.append("hGridVisible=");
		buf.append(getHGridVisible());
		
		buf.append(", ");
		
    	buf.append("vGridVisible=");
		buf.append(getVGridVisible());
		
    	buf.append("}");
		return buf.ToString();
	}
	
	/// <summary>
	/// Starts from TYPE_HASH and XORs in each object field's hash plus a fixed offset. Each flag
	/// contributes one of two constants depending on whether it is true.
	/// </summary>
	public override int GetHashCode() {
   		if (this.hash == 0) {
   			int hash = TYPE_HASH;
   			hash = hash 
   						^ (this.background.GetHashCode() + 868316798);
   			hash = hash 
   						^ (this.hGridStyle.GetHashCode() + -2078608429);
   			hash = hash 
   						^ (this.vGridStyle.GetHashCode() + -534830203);
   			hash = hash 
   						^ (this.hGridVisible ? 1959052820 : -1959052821);
   			hash = hash 
   						^ (this.vGridVisible ? -528756410 : 528756409);
   			
   			// A result of 0 is swapped for TYPE_HASH so that the cache marker stays unambiguous.
   			this.hash = (hash == 0 ? TYPE_HASH : hash);
   		}
   		
   		return this.hash;
	}
	
	public virtual SchemaTraverser traverser() {
		StructTraverser tr = new FieldTraverser(this);
		return new SchemaTraverser(tr);
	}

	public static Constr constructor() {
		return new Constr();
	}

	private class FieldTraverser : StructTraverser {
	
		private readonly RSVChartDataArea owner;
		
		public FieldTraverser(RSVChartDataArea owner) {
			this.owner = owner;
		}
		
		/// <summary>
		/// Indices 0 to 4 map to background, hGridStyle, vGridStyle, hGridVisible and vGridVisible,
		/// the same order Constr fills. Both flags are wrapped as simple bool values.
		/// </summary>
		public virtual SchemaTraverser tryGetField(int fieldIndex) {
			switch (fieldIndex) {
                case 0:
			    return owner.background.traverser();
			    
			    case 1:
			    return owner.hGridStyle.traverser();
			    
			    case 2:
			    return owner.vGridStyle.traverser();
			    
			    case 3:
			    return new SchemaTraverser(SimpleVal.createBool(owner.hGridVisible));
			    
			    case 4:
			    return new SchemaTraverser(SimpleVal.createBool(owner.vGridVisible));
			    
			    default:
                throw SchemaException.err();
            }
		}
		
		/// <summary>
		/// Reports false for every index, since no field has a default.
		/// </summary>
		public virtual bool isDefault(int fieldIndex) {
			return false;
		}
	
	}

	/// <summary>
	/// Field-by-field builder. The order is asUntyped, then nextFieldConstr exactly five times
	/// (filling each returned sub-constructor before the next call), then done, then dispose.
	/// </summary>
	public class Constr {
	
		/// <summary>
		/// Index of the next field slot to open. The slot just before it, at next - 1, is the one
		/// still waiting to be finalized.
		/// </summary>
		private int next;
		
		/// <summary>
		/// Set by done; dispose refuses to build until it is true.
		/// </summary>
		private bool isDone;
		
		// REQUIRED
		private RSAreaFill.Constr backgroundConstrOrNull;
		
		// REQUIRED
		private RSBorderLine.Constr hGridStyleConstrOrNull;
		
		// REQUIRED
		private RSBorderLine.Constr vGridStyleConstrOrNull;
		
		// REQUIRED
		private SimpleConstr hGridVisibleConstrOrNull;
		
		// REQUIRED
		private SimpleConstr vGridVisibleConstrOrNull;
		
		// REQUIRED
		private RSAreaFill backgroundVal;
		
		// REQUIRED
		private RSBorderLine hGridStyleVal;
		
		// REQUIRED
		private RSBorderLine vGridStyleVal;
		
		// REQUIRED
		private bool hGridVisibleVal;
		
		// REQUIRED
		private bool vGridVisibleVal;
		
		internal Constr() {
			this.next = 0;
			this.isDone = false;
			
			this.backgroundConstrOrNull = null;
			this.hGridStyleConstrOrNull = null;
			this.vGridStyleConstrOrNull = null;
			this.hGridVisibleConstrOrNull = null;
			this.vGridVisibleConstrOrNull = null;
		}
		
		public virtual UntypedConstr asUntyped() {
			StructConstr res = new FieldsConstr(this);
			return new UntypedConstr(res);
		}
		
		/// <summary>
		/// Passes the collected values through create, so a missing object field still fails there.
		/// </summary>
		public virtual RSVChartDataArea dispose() {
			SchemaException.ensure(this.isDone);
			return RSVChartDataArea.create(
							backgroundVal, hGridStyleVal, vGridStyleVal, 
							hGridVisibleVal, vGridVisibleVal)
					;
		}
		
		private class FieldsConstr : StructConstr {
		
			private readonly Constr owner;
			
			public FieldsConstr(Constr owner) {
				this.owner = owner;
			}
			
			/// <summary>
			/// Finalizes the sub-constructor opened by the previous nextFieldConstr call, stores
			/// its value, and clears the reference. When next is 0 nothing is open yet and case -1
			/// does nothing.
			/// </summary>
			private void disposePrevious() {
    			switch (owner.next - 1) {
	    			case -1:
    					break;
                    
                    case 0:
				    SchemaException.ensure(owner.backgroundConstrOrNull != null);
				    owner.backgroundVal 
				    		= owner.backgroundConstrOrNull.dispose();
				    owner.backgroundConstrOrNull = null;
				    break;

                    case 1:
				    SchemaException.ensure(owner.hGridStyleConstrOrNull != null);
				    owner.hGridStyleVal 
				    		= owner.hGridStyleConstrOrNull.dispose();
				    owner.hGridStyleConstrOrNull = null;
				    break;

                    case 2:
				    SchemaException.ensure(owner.vGridStyleConstrOrNull != null);
				    owner.vGridStyleVal 
				    		= owner.vGridStyleConstrOrNull.dispose();
				    owner.vGridStyleConstrOrNull = null;
				    break;

                    case 3:
				    SchemaException.ensure((object) owner.hGridVisibleConstrOrNull != null);
				    owner.hGridVisibleVal 
				    		= owner.hGridVisibleConstrOrNull.dispose().asBool();
				    owner.hGridVisibleConstrOrNull = null;
				    break;

                    case 4:
				    SchemaException.ensure((object) owner.vGridVisibleConstrOrNull != null);
				    owner.vGridVisibleVal 
				    		= owner.vGridVisibleConstrOrNull.dispose().asBool();
				    owner.vGridVisibleConstrOrNull = null;
				    break;
				    
				    default:
                 		throw SchemaException.err();
                }
			}
			
			/// <summary>
			/// Finalizes the previous slot, then opens the one at next and advances next. For
			/// example, the third call disposes the background's... rather, it disposes the
			/// hGridStyle builder (slot 1) and opens vGridStyle (slot 2). A sixth call throws.
			/// </summary>
			public virtual UntypedConstr nextFieldConstr() {
				disposePrevious();
				switch (owner.next++) {
                    case 0:
				    owner.backgroundConstrOrNull 
				    		= RSAreaFill.constructor();
				    return owner.backgroundConstrOrNull.asUntyped();

                    case 1:
				    owner.hGridStyleConstrOrNull 
				    		= RSBorderLine.constructor();
				    return owner.hGridStyleConstrOrNull.asUntyped();

                    case 2:
				    owner.vGridStyleConstrOrNull 
				    		= RSBorderLine.constructor();
				    return owner.vGridStyleConstrOrNull.asUntyped();

                    case 3:
				    owner.hGridVisibleConstrOrNull = SimpleConstr.create();
				    return new UntypedConstr(owner.hGridVisibleConstrOrNull);

                    case 4:
				    owner.vGridVisibleConstrOrNull = SimpleConstr.create();
				    return new UntypedConstr(owner.vGridVisibleConstrOrNull);

                    default:
                 	throw SchemaException.err();
                }
			}
			
			/// <summary>
			/// Any call throws after finalizing the previous slot and advancing next, because every
			/// field is required.
			/// </summary>
			public virtual void skipNextOptField() {
				// No optional fields
				disposePrevious();
				switch (owner.next++) {
                    
                    default:
                 	throw SchemaException.err();
                }
			}
			
			/// <summary>
			/// Any call throws, because no field has a default.
			/// </summary>
			public virtual void skipNextDefField() {
				// No defaultable fields
				
	        	throw SchemaException.err();
			}
			
			/// <summary>
			/// Requires that all five slots have been opened (next == 5) and that done has not
			/// already run. Its disposePrevious call then finalizes slot 4, vGridVisible, which no
			/// later nextFieldConstr call would do.
			/// </summary>
			public virtual void done() {
        		SchemaException.ensure(!owner.isDone);
        		SchemaException.ensure(owner.next == 5);

				disposePrevious();
			    owner.isDone = true;
			}
			
		}
	
	}
	
}

}
