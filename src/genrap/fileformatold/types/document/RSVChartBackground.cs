/*
 * Models a chart background that holds exactly one of three payloads: a Color, a Gradient or an
 * RSChartImage. The kind is stored as an integer tag, and the payload as an object that the asX
 * accessors cast back. Instances are immutable and are built through the createX and mkX
 * factories. They can also be built step by step through the nested Constr: a caller names one
 * variant, fills that variant's own constructor, then calls done and dispose. Traversal goes the
 * other way, exposing the variant name and the payload's traverser through ValueTraverser.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using genrap.fileformatold.types.@base;

namespace genrap.fileformatold.types.document
{

public class RSVChartBackground : ImmObject {
	
	public static readonly Schema SCHEMA = new Schema(typeof(RSVChartBackground));
	
	public const string TYPE_NAME = "RSVChartBackground";
	
	private const int TYPE_HASH = -1759447881;
	
	/// <summary>
	/// Lazily cached hash code, where 0 means not yet computed, so GetHashCode never stores 0 as a
	/// real value.
	/// </summary>
	private int hash; 
	
		
	private readonly int variant; 
	
	// For color: 0
	// For gradient: 1
	// For image: 2
	private readonly object value; 
	// For color:   	Color
	// For gradient: 	Gradient
	// For image: 	RSChartImage
	
	private RSVChartBackground(int variant, object value) {
		this.hash = 0; 
		
		// Every instance therefore carries a payload. The private constructor is reached only
		// through the factories, so the tag always matches the payload's runtime type and the
		// casts in the asX methods succeed.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	public static RSVChartBackground createColor(Color value) {
		return new RSVChartBackground(0, value);
	}
	
	public static RSVChartBackground createGradient(Gradient value) {
		return new RSVChartBackground(1, value);
	}
	
	public static RSVChartBackground createImage(RSChartImage value) {
		return new RSVChartBackground(2, value);
	}
	
	/// <summary>
	/// Convenience factory that builds the Gradient payload from two colour strings and wraps it.
	/// mkImage does the same for an image from its size and binary data.
	/// </summary>
	public static RSVChartBackground mkGradient(string color1, 
			string color2) {
		Gradient value = Gradient.create(color1, color2);
		return createGradient(value);
	}
	
	public static RSVChartBackground mkImage(int width, int heigth, 
			SchemaBinary data) {
		RSChartImage value = RSChartImage.create(width, heigth, data);
		return createImage(value);
	}
	
	public virtual bool isColor() {
		return variant == 0;
	}
	
	/// <summary>
	/// Throws a SchemaException unless the tag is 0, so callers test isColor first. The same guard
	/// pattern applies to asGradient and asImage.
	/// </summary>
	public virtual Color asColor() {
		SchemaException.ensure(isColor());
		return (Color) this.value;
	}
	
	public virtual bool isGradient() {
		return variant == 1;
	}
	
	public virtual Gradient asGradient() {
		SchemaException.ensure(isGradient());
		return (Gradient) this.value;
	}
	
	public virtual bool isImage() {
		return variant == 2;
	}
	
	public virtual RSChartImage asImage() {
		SchemaException.ensure(isImage());
		return (RSChartImage) this.value;
	}
	
	/// <summary>
	/// Throws Err.errM for any tag other than 0, 1 or 2.
	/// </summary>
	public virtual void match() { 
    	if (isColor()) {
    	
    	} else if (isGradient()) {
    	
    	} else if (isImage()) {
    	
    	} else {
			throw Err.errM(this);
		}
	}
	
	public virtual void matchUnpack() { 
	
		if (isColor()) {
			asColor();
			
		} else if (isGradient()) {
			asGradient();
			
		} else if (isImage()) {
			asImage();
			
		} else {
			throw Err.errM(this);
		}
	}
	
	/// <summary>
	/// Produces the variant name around the payload's own text, for example "color(" + payload +
	/// ")".
	/// </summary>
	public override string ToString() {
		if (isColor()) {
			return "color(" + asColor() + ")";
		} else if (isGradient()) {
			return "gradient(" + asGradient() + ")";
		} else if (isImage()) {
			return "image(" + asImage() + ")";
		} else {
			throw SchemaException.err();
		}
	}
	
	/// <summary>
	/// Two backgrounds are equal only when their tags match and their payloads are equal by Equals.
	/// A color and a gradient are never equal, even if their payloads compare equal.
	/// </summary>
	public virtual bool eq(RSVChartBackground obj) {
		if (obj == null) {
			return false;
		}
		
		if ((object) this == (object) obj) {
			return true;
		}
		
		return this.variant == obj.variant 
						&& (this.value == null 
								? obj.value == null
								: obj.value != null 
										&& this.value.Equals(obj.value))
			;
	}
	
	public override bool Equals(object obj) {
		return obj is RSVChartBackground 
					&& eq((RSVChartBackground) obj);
	}
	
	public override int GetHashCode() {
   		if (this.hash == 0) {
   			// The seed depends only on the tag. Color gives 0*(0-79)+1601 = 1601, gradient gives
   			// 1*(-78)+1601 = 1523 and image gives 2*(-77)+1601 = 1447; the payload hash is then
   			// XORed in.
   			int hash = this.variant * (this.variant - 79) + 1601;
   			
   			object value = this.value;
   			if (value != null) {
   				hash = hash ^ (value is string 
								? com.ms.vjsharp.lang.StringImpl.hashCode((string) value)
								: value.GetHashCode());
			} else {
				hash = hash ^ TYPE_HASH;
			}
			
			// A computed hash of 0 is replaced by TYPE_HASH, because 0 is the "not cached" marker
			// and would otherwise be recomputed on every call.
			this.hash = (hash == 0 ? TYPE_HASH : hash);
   		}
   		
   		return this.hash;
	}
	
	public virtual SchemaTraverser traverser() {
		VariantTraverser tr = new ValueTraverser(this);
		
		return new SchemaTraverser(tr);
	}

	public static Constr constructor() {
		return new Constr();
	}

	/// <summary>
	/// Adapts a background to the VariantTraverser interface by reporting the active variant's name
	/// and delegating value traversal to the payload's own traverser.
	/// </summary>
	private class ValueTraverser : VariantTraverser {
	
		private readonly RSVChartBackground owner;
		
		public ValueTraverser(RSVChartBackground owner) {
			this.owner = owner;
		}
		
		public virtual SchemaTraverser tryGetValue() {
			if (owner.isColor()) {
				return owner.asColor().traverser();
			} else if (owner.isGradient()) {
				return owner.asGradient().traverser();
			} else if (owner.isImage()) {
				return owner.asImage().traverser();
			} else {
				throw SchemaException.err();
			}
		}
		
		public virtual string getVariantName() {
			if (owner.isColor()) {
				return "color";
			} else if (owner.isGradient()) {
				return "gradient";
			} else if (owner.isImage()) {
				return "image";
			} else {
				throw SchemaException.err();
			}
		}
	}

	/// <summary>
	/// Step-by-step builder. The order is asUntyped, then one typedVariantConstr call, then filling
	/// the returned sub-constructor, then done, then dispose.
	/// </summary>
	public class Constr {
	
		private Color.Constr colorConstr;
		
		// For gradient:
		private Gradient.Constr gradientConstr;
		
		// For image:
		private RSChartImage.Constr imageConstr;
		
		/// <summary>
		/// Index of the chosen variant, using the same numbering as the tag, or -1 while none has
		/// been picked.
		/// </summary>
		private int chosen;
		
		private RSVChartBackground resultOrNull;
	
		internal Constr() {
			this.colorConstr = null;
			this.gradientConstr = null;
			this.imageConstr = null;
			this.chosen = -1;
			this.resultOrNull = null;
		}
		
		public virtual UntypedConstr asUntyped() {
			VariantConstr res = new ChoiceConstr(this);
			return new UntypedConstr(res);
		}
		
		/// <summary>
		/// Fails unless done has already built the result.
		/// </summary>
		public virtual RSVChartBackground dispose() {
			SchemaException.ensure(this.resultOrNull != null);
			return this.resultOrNull;
		}
		
		private class ChoiceConstr : VariantConstr {
		
			private readonly Constr owner;
			
			public ChoiceConstr(Constr owner) {
				this.owner = owner;
			}
			
			public virtual UntypedConstr typedVariantConstr(string variantName) {
            	// A variant may be chosen only once; a second call fails this check.
            	SchemaException.ensure(owner.chosen == -1);
            	
            	if ("color".Equals(variantName)) {
                	owner.chosen = 0;
			    	owner.colorConstr = Color.constructor();
			    	return owner.colorConstr.asUntyped();
            	}
            	
            	if ("gradient".Equals(variantName)) {
                	owner.chosen = 1;
			    	owner.gradientConstr = Gradient.constructor();
			    	return owner.gradientConstr.asUntyped();
            	}
            	
            	if ("image".Equals(variantName)) {
                	owner.chosen = 2;
			    	owner.imageConstr = RSChartImage.constructor();
			    	return owner.imageConstr.asUntyped();
            	}
            	
                // Any name other than "color", "gradient" or "image" is rejected.
                throw SchemaException.err();
            }
            	
			public virtual void untypedVariantConstr(string variantName) {
	        	SchemaException.ensure(owner.chosen == -1);
	        	
	        	throw SchemaException.err();  // No untyped variants
			}
			
			public virtual void done() {
        		// Guards against calling done twice.
        		SchemaException.ensure(owner.resultOrNull == null);

				// Disposes the chosen sub-constructor and wraps its value. If no variant was
				// chosen, chosen is still -1 and the default case throws.
				switch (owner.chosen) {
                    case 0:
					    owner.resultOrNull = RSVChartBackground.createColor(
					    			owner.colorConstr.dispose());
					    break;
					    
					    case 1:
					    owner.resultOrNull 
					    	= RSVChartBackground.createGradient(
					    			owner.gradientConstr.dispose());
					    break;
					    
					    case 2:
					    owner.resultOrNull 
					    	= RSVChartBackground.createImage(
					    			owner.imageConstr.dispose());
					    break;
					    
					    default: 
					    throw SchemaException.err();
			    }
			    
			}
			
		}
	
	}
	

}

}
