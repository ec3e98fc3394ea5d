/*
 * Holds five flags and one SeparateUFN value as an immutable record that the schema runtime can
 * build and read field by field. Instances come from create, from a set method that copies every
 * other field into a new instance, or from Constr, whose FieldConstr receives fields in the fixed
 * order showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther. FieldTraverser
 * reads the same fields back by the same indices 0 to 5, so the order in disposePrevious,
 * nextFieldConstr, tryGetField and the private constructor must stay in step. Equality compares
 * all six fields, and the hash is computed once and cached.
 */
using System;

namespace genrap.fileformat.types.config {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ShowUFNames : schema.runtime.datatypes.ImmObject {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ShowUFNames));
    public const String TYPE_NAME = "ShowUFNames";

    
    /// <summary>
    /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;
    /// <summary>
    /// Seed for GetHashCode and the value stored in its place when the mixed hash comes out 0.
    /// </summary>
    private const int TYPE_HASH = 598848890;
    private readonly bool showUFName;
    /// <summary>
    /// Never null in instances made through create or setSeparateUFN, which both check it.
    /// </summary>
    private readonly SeparateUFN separateUFN;
    private readonly bool separateOther;
    private readonly bool ufnFirst;
    private readonly bool validOnly;
    private readonly bool showOther;
    
    /// <summary>
    /// Private, so every instance passes through create, a set method or Constr.dispose; hash
    /// starts at 0 so the first GetHashCode call computes it.
    /// </summary>
    private ShowUFNames(bool showUFName, SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther) {
        this.hash = 0;
        this.showUFName = showUFName;
        this.separateUFN = separateUFN;
        this.separateOther = separateOther;
        this.ufnFirst = ufnFirst;
        this.validOnly = validOnly;
        this.showOther = showOther;
    }
/// <summary>
/// Only separateUFN is checked, and a null one makes ensure fail before any instance is built.
/// Constr.dispose also ends here, so values built field by field get the same check.
/// </summary>
public static ShowUFNames create(bool showUFName, SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	schema.runtime.err.SchemaException.ensure(separateUFN != null);
	schema.runtime.err.SchemaException.ensure(true);
	schema.runtime.err.SchemaException.ensure(true);
	schema.runtime.err.SchemaException.ensure(true);
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
}

    
    public virtual bool getShowUFName() {
        return this.showUFName;
    }

    
    public virtual SeparateUFN getSeparateUFN() {
        return this.separateUFN;
    }

    
    public virtual bool getSeparateOther() {
        return this.separateOther;
    }

    
    public virtual bool getUfnFirst() {
        return this.ufnFirst;
    }

    
    public virtual bool getValidOnly() {
        return this.validOnly;
    }

    
    public virtual bool getShowOther() {
        return this.showOther;
    }

    
/// <summary>
/// Returns a new instance with one field changed and the rest copied; the receiver is left as it
/// was, so callers must keep the return value.
/// </summary>
public virtual ShowUFNames setShowUFName(bool showUFName) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUFNames(showUFName, this.separateUFN, this.separateOther, this.ufnFirst, this.validOnly, this.showOther);
}

  
/// <summary>
/// The same null check as create, so no set path can store a null separateUFN.
/// </summary>
public virtual ShowUFNames setSeparateUFN(SeparateUFN separateUFN) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(separateUFN != null);
	return new ShowUFNames(this.showUFName, separateUFN, this.separateOther, this.ufnFirst, this.validOnly, this.showOther);
}

  
public virtual ShowUFNames setSeparateOther(bool separateOther) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUFNames(this.showUFName, this.separateUFN, separateOther, this.ufnFirst, this.validOnly, this.showOther);
}

  
public virtual ShowUFNames setUfnFirst(bool ufnFirst) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, ufnFirst, this.validOnly, this.showOther);
}

  
public virtual ShowUFNames setValidOnly(bool validOnly) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, this.ufnFirst, validOnly, this.showOther);
}

  
public virtual ShowUFNames setShowOther(bool showOther) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, this.ufnFirst, this.validOnly, showOther);
}

  
    

    /// <summary>
    /// Null and objects of any other type give false through the is test before eq runs.
    /// </summary>
    public override bool Equals(Object obj) {
        return obj is ShowUFNames
            && this.eq((ShowUFNames)obj);
    }

    /// <summary>
    /// The same reference returns true at once; otherwise the six fields are compared in
    /// declaration order and the first difference stops the chain.
    /// </summary>
    public virtual bool eq(ShowUFNames obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        
        return eqShowUFName(this, obj)
            && eqSeparateUFN(this, obj)
            && eqSeparateOther(this, obj)
            && eqUfnFirst(this, obj)
            && eqValidOnly(this, obj)
            && eqShowOther(this, obj);
    }

    
    
    private static bool eqShowUFName(ShowUFNames o1, ShowUFNames o2) {
        bool v1 = o1.getShowUFName();
        bool v2 = o2.getShowUFName();
        
        return v1 == v2;
    }
    
    
    /// <summary>
    /// Treats two nulls as equal and delegates to SeparateUFN.eq otherwise, so a null on one side
    /// gives false rather than a call on null.
    /// </summary>
    private static bool eqSeparateUFN(ShowUFNames o1, ShowUFNames o2) {
        SeparateUFN v1 = o1.getSeparateUFN();
        SeparateUFN v2 = o2.getSeparateUFN();
        
        return (v1 == null && v2 == null) || (v1 != null && v2 != null && v1.eq(v2));
    }
    
    
    private static bool eqSeparateOther(ShowUFNames o1, ShowUFNames o2) {
        bool v1 = o1.getSeparateOther();
        bool v2 = o2.getSeparateOther();
        
        return v1 == v2;
    }
    
    
    private static bool eqUfnFirst(ShowUFNames o1, ShowUFNames o2) {
        bool v1 = o1.getUfnFirst();
        bool v2 = o2.getUfnFirst();
        
        return v1 == v2;
    }
    
    
    private static bool eqValidOnly(ShowUFNames o1, ShowUFNames o2) {
        bool v1 = o1.getValidOnly();
        bool v2 = o2.getValidOnly();
        
        return v1 == v2;
    }
    
    
    private static bool eqShowOther(ShowUFNames o1, ShowUFNames o2) {
        bool v1 = o1.getShowOther();
        bool v2 = o2.getShowOther();
        
        return v1 == v2;
    }
    
    
    
    /// <summary>
    /// Builds text such as {showUFName=true, separateUFN=..., separateOther=false, ...} with fields
    /// in declaration order; separateUFN is written through its own text form.
    /// </summary>
    public override String ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        
        sb.append("{");
        sb.append("showUFName=");
        sb.append(this.getShowUFName());
        sb.append(", ");
        sb.append("separateUFN=");
        sb.append(this.getSeparateUFN());
        sb.append(", ");
        sb.append("separateOther=");
        sb.append(this.getSeparateOther());
        sb.append(", ");
        sb.append("ufnFirst=");
        sb.append(this.getUfnFirst());
        sb.append(", ");
        sb.append("validOnly=");
        sb.append(this.getValidOnly());
        sb.append(", ");
        sb.append("showOther=");
        sb.append(this.getShowOther());
        sb.append("}");
        
        return sb.ToString();
    }
    
    /// <summary>
    /// The first call mixes all fields by XOR into TYPE_HASH, and later calls return the cached
    /// value, which stays valid because every mixed field is readonly.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int newHash = TYPE_HASH;
            
            // Each flag's two constants are bitwise complements (~1297657014 == -1297657015), so
            // true and false always give different contributions for that flag.
            newHash ^= (this.showUFName ? -1297657015 : 1297657014);
            // Calls GetHashCode on separateUFN without a null test, relying on the check in create
            // and setSeparateUFN.
            newHash ^= (this.separateUFN.GetHashCode() + -1701718390);
            newHash ^= (this.separateOther ? 1027024477 : -1027024478);
            newHash ^= (this.ufnFirst ? -200848893 : 200848892);
            newHash ^= (this.validOnly ? -346604936 : 346604935);
            newHash ^= (this.showOther ? -1154384189 : 1154384188);
            

            // A mixed result of 0 would look uncomputed and be recomputed on every call, so
            // TYPE_HASH is stored instead.
            this.hash = newHash != 0 ? newHash : TYPE_HASH;
        }
        return this.hash;
    }
    
    /// <summary>
    /// Wraps a FieldTraverser bound to this instance; reads go straight to the fields by index.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(
              new FieldTraverser(this)
            );
    }
    
    [com.ms.vjsharp.cor.JavaFlags(25)]
public static Constr constructor() {
        return new Constr();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
public virtual Object MemberwiseClone() {
	com.ms.vjsharp.lang.ObjectImpl.clone(this);
	return base.MemberwiseClone();
}

  
    
    [com.ms.vjsharp.cor.JavaFlags(41)]
public class Constr {
        /// <summary>
        /// Count of fields started so far, from 0 to 6; field next-1 is the one whose
        /// sub-constructor is still open.
        /// </summary>
        private int next;
        /// <summary>
        /// Set by done; dispose refuses to build until it is true.
        /// </summary>
        private bool isDone;

        /// <summary>
        /// Each ConstrOrNull field is non-null only while its field is the open one;
        /// disposePrevious clears it after reading its value.
        /// </summary>
        private schema.runtime.accessors.constructors.SimpleConstr showUFNameConstrOrNull;
        private SeparateUFN.Constr separateUFNConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr separateOtherConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr ufnFirstConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr validOnlyConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr showOtherConstrOrNull;

        /// <summary>
        /// Val fields hold finished field values and keep their default values until their field is
        /// disposed.
        /// </summary>
        private bool showUFNameVal;
        private SeparateUFN separateUFNVal;
        private bool separateOtherVal;
        private bool ufnFirstVal;
        private bool validOnlyVal;
        private bool showOtherVal;
        
        [com.ms.vjsharp.cor.JavaFlags(2)]
public Constr() {
            this.next = 0;
            this.isDone = false;
            this.showUFNameConstrOrNull = null;
            this.separateUFNConstrOrNull = null;
            this.separateOtherConstrOrNull = null;
            this.ufnFirstConstrOrNull = null;
            this.validOnlyConstrOrNull = null;
            this.showOtherConstrOrNull = null;
        }
        
        /// <summary>
        /// Each call wraps a new FieldConstr, but every one of them shares this builder's next,
        /// isDone and field state.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(
                new FieldConstr(this)
            );
        }
        
        /// <summary>
        /// Requires done to have run, so all six Val fields are set; create then applies the
        /// separateUFN null check.
        /// </summary>
        public virtual ShowUFNames dispose() /* throws SchemaException */ {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return ShowUFNames.create(this.showUFNameVal, this.separateUFNVal, this.separateOtherVal, this.ufnFirstVal, this.validOnlyVal, this.showOtherVal);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

  
        
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
public override String ToString() {
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

  
    
    /// <summary>
    /// Drives the builder's state machine for the schema runtime: fields must be started in index
    /// order, each by nextFieldConstr, and closed by one final done.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
[com.ms.vjsharp.cor.JavaFlags(32)]
[com.ms.vjsharp.cor.InnerAttribute]
public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[com.ms.vjsharp.cor.JavaFlags(32770)]
private Constr owner;
		/// <summary>
		/// Closes the open field, index next-1, by disposing its sub-constructor into the matching
		/// Val; with next at 0 nothing is open (case -1). Example: after two nextFieldConstr calls
		/// next is 2, so case 1 stores separateUFN from its SeparateUFN.Constr and nulls it. A
		/// missing sub-constructor fails ensure, and an index past 5 throws.
		/// </summary>
		private void disposePrevious() /* throws SchemaException */ {
		switch (this.owner.next - 1) {
			case -1:
			break;
			case 0:
			// Boolean fields read the simple value back through asBool.
			schema.runtime.err.SchemaException.ensure(this.owner.showUFNameConstrOrNull != null);
			this.owner.showUFNameVal = this.owner.showUFNameConstrOrNull.dispose().asBool();
			this.owner.showUFNameConstrOrNull = null;
			break;
			case 1:
			schema.runtime.err.SchemaException.ensure(this.owner.separateUFNConstrOrNull != null);
			this.owner.separateUFNVal = this.owner.separateUFNConstrOrNull.dispose();
			this.owner.separateUFNConstrOrNull = null;
			break;
			case 2:
			schema.runtime.err.SchemaException.ensure(this.owner.separateOtherConstrOrNull != null);
			this.owner.separateOtherVal = this.owner.separateOtherConstrOrNull.dispose().asBool();
			this.owner.separateOtherConstrOrNull = null;
			break;
			case 3:
			schema.runtime.err.SchemaException.ensure(this.owner.ufnFirstConstrOrNull != null);
			this.owner.ufnFirstVal = this.owner.ufnFirstConstrOrNull.dispose().asBool();
			this.owner.ufnFirstConstrOrNull = null;
			break;
			case 4:
			schema.runtime.err.SchemaException.ensure(this.owner.validOnlyConstrOrNull != null);
			this.owner.validOnlyVal = this.owner.validOnlyConstrOrNull.dispose().asBool();
			this.owner.validOnlyConstrOrNull = null;
			break;
			case 5:
			schema.runtime.err.SchemaException.ensure(this.owner.showOtherConstrOrNull != null);
			this.owner.showOtherVal = this.owner.showOtherConstrOrNull.dispose().asBool();
			this.owner.showOtherConstrOrNull = null;
			break;
			default:
			throw schema.runtime.err.SchemaException.err();
		}
	}


	/// <summary>
	/// Closes the previous field first, then opens field next and increments it. A seventh call
	/// disposes showOther, then hits default with next already 7, so it throws, and done can no
	/// longer pass its next == 6 check.
	/// </summary>
	public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() /* throws SchemaException */ {
		this.disposePrevious();
		switch (this.owner.next++) {

			case 0:
			this.owner.showUFNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
			return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.showUFNameConstrOrNull);

			case 1:
			// separateUFN is a nested record, so it gets its own typed builder instead of a
			// SimpleConstr.
			this.owner.separateUFNConstrOrNull = SeparateUFN.constructor();
			return this.owner.separateUFNConstrOrNull.asUntyped();

			case 2:
			this.owner.separateOtherConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
			return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.separateOtherConstrOrNull);

			case 3:
			this.owner.ufnFirstConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
			return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.ufnFirstConstrOrNull);

			case 4:
			this.owner.validOnlyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
			return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.validOnlyConstrOrNull);

			case 5:
			this.owner.showOtherConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
			return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.showOtherConstrOrNull);

			default:
			throw schema.runtime.err.SchemaException.err();
		}
	}


	/// <summary>
	/// No field is optional: the open field is still disposed and next incremented, then the
	/// default case always throws.
	/// </summary>
	public virtual void skipNextOptField() /* throws SchemaException */ {
		this.disposePrevious();
		switch (this.owner.next++) {

			default:
			throw schema.runtime.err.SchemaException.err();
		}
	}


	/// <summary>
	/// No field has a default, in line with FieldTraverser.isDefault returning false.
	/// </summary>
	public virtual void skipNextDefField() /* throws SchemaException */ {
		throw schema.runtime.err.SchemaException.err();
	}


	/// <summary>
	/// isDone ^ true holds only while isDone is false, so a second done fails. next must be 6,
	/// meaning all fields were started; the last one, showOther, is disposed here because no later
	/// nextFieldConstr would close it.
	/// </summary>
	public virtual void done() /* throws SchemaException */ {
		bool @value = true;
		schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ @value);
		schema.runtime.err.SchemaException.ensure(this.owner.next == 6);
		this.disposePrevious();
		this.owner.isDone = true;
	}


	public FieldConstr(Constr enclosing_instance) {
		this.owner = enclosing_instance;
		if (enclosing_instance == null) {
			com.ms.vjsharp.lang.ObjectImpl.getClass(enclosing_instance);
		}
	}

  
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

  
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
public override String ToString() {
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

  
    }
    }
    
    
    /// <summary>
    /// Reads fields by the same indices Constr writes them, 0 to 5 in declaration order, with
    /// booleans wrapped as simple values and separateUFN served through its own traverser.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
[com.ms.vjsharp.cor.JavaFlags(32)]
[com.ms.vjsharp.cor.InnerAttribute]
public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private ShowUFNames owner;
	/// <summary>
	/// Any index outside 0 to 5 falls out of the switch and throws.
	/// </summary>
	public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) /* throws SchemaException */ {
		switch (fieldIndex) {

			case 0:
			return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.showUFName));

			case 1:
			return this.owner.separateUFN.traverser();

			case 2:
			return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.separateOther));

			case 3:
			return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.ufnFirst));

			case 4:
			return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.validOnly));

			case 5:
			return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.showOther));
		}

		throw schema.runtime.err.SchemaException.err();
	}


	/// <summary>
	/// False for every index, since no field has a default.
	/// </summary>
	public virtual bool isDefault(int fieldIndex) /* throws SchemaException */ {
		return false;
	}


	public FieldTraverser(ShowUFNames enclosing_instance) {
		this.owner = enclosing_instance;
		if (enclosing_instance == null) {
			com.ms.vjsharp.lang.ObjectImpl.getClass(enclosing_instance);
		}
	}

  
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
public virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

  
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
public override String ToString() {
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

  
    }
}
}
