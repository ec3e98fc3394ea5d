/*
 * Holds two flags, showSeparateFolder and showInEntity, as an immutable record for the schema
 * runtime. Instances come from create, from set methods that copy the other flag into a new
 * instance, or from Constr, whose FieldConstr accepts the flags in index order 0 then 1.
 * FieldTraverser reads them back by the same indices. Equality compares both flags, and the hash
 * is computed on first use and cached.
 */
using System;

namespace genrap.fileformat.types.config {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ShowUserDefRel : schema.runtime.datatypes.ImmObject {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ShowUserDefRel));
    public const String TYPE_NAME = "ShowUserDefRel";

    
    /// <summary>
    /// Cached hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;
    /// <summary>
    /// Seed for the hash and the value stored in its place when mixing yields 0.
    /// </summary>
    private const int TYPE_HASH = 1740554492;
    private readonly bool showSeparateFolder;
    private readonly bool showInEntity;
    
    /// <summary>
    /// Private, so instances are made only through create, the set methods and Constr.dispose.
    /// </summary>
    private ShowUserDefRel(bool showSeparateFolder, bool showInEntity) {
        this.hash = 0;
        this.showSeparateFolder = showSeparateFolder;
        this.showInEntity = showInEntity;
    }
/// <summary>
/// Neither flag has a constraint, so any pair of values builds an instance.
/// </summary>
public static ShowUserDefRel create(bool showSeparateFolder, bool showInEntity) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUserDefRel(showSeparateFolder, showInEntity);
}

    
    public virtual bool getShowSeparateFolder() {
        return this.showSeparateFolder;
    }

    
    public virtual bool getShowInEntity() {
        return this.showInEntity;
    }

    
/// <summary>
/// Returns a new instance and leaves the receiver unchanged; callers must keep the result.
/// </summary>
public virtual ShowUserDefRel setShowSeparateFolder(bool showSeparateFolder) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUserDefRel(showSeparateFolder, this.showInEntity);
}

  
public virtual ShowUserDefRel setShowInEntity(bool showInEntity) /* throws SchemaException */ {
	schema.runtime.err.SchemaException.ensure(true);
	return new ShowUserDefRel(this.showSeparateFolder, showInEntity);
}

  
    

    public override bool Equals(Object obj) {
        return obj is ShowUserDefRel
            && this.eq((ShowUserDefRel)obj);
    }

    /// <summary>
    /// The same reference short-circuits to true; otherwise showSeparateFolder is compared first
    /// and a mismatch skips the second comparison.
    /// </summary>
    public virtual bool eq(ShowUserDefRel obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        
        return eqShowSeparateFolder(this, obj)
            && eqShowInEntity(this, obj);
    }

    
    
    private static bool eqShowSeparateFolder(ShowUserDefRel o1, ShowUserDefRel o2) {
        bool v1 = o1.getShowSeparateFolder();
        bool v2 = o2.getShowSeparateFolder();
        
        return v1 == v2;
    }
    
    
    private static bool eqShowInEntity(ShowUserDefRel o1, ShowUserDefRel o2) {
        bool v1 = o1.getShowInEntity();
        bool v2 = o2.getShowInEntity();
        
        return v1 == v2;
    }
    
    
    
    /// <summary>
    /// Gives text such as {showSeparateFolder=true, showInEntity=false}.
    /// </summary>
    public override String ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        
        sb.append("{");
        sb.append("showSeparateFolder=");
        sb.append(this.getShowSeparateFolder());
        sb.append(", ");
        sb.append("showInEntity=");
        sb.append(this.getShowInEntity());
        sb.append("}");
        
        return sb.ToString();
    }
    
    /// <summary>
    /// The first call XORs both flags into TYPE_HASH and caches the result; readonly fields keep
    /// the cache valid.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int newHash = TYPE_HASH;
            
            // The constants in each pair are bitwise complements (~1713414369 == -1713414370), so
            // each flag's two states contribute different values.
            newHash ^= (this.showSeparateFolder ? -1713414370 : 1713414369);
            newHash ^= (this.showInEntity ? -51794731 : 51794730);
            

            // Storing 0 would force a recompute on every call, so TYPE_HASH takes its place.
            this.hash = newHash != 0 ? newHash : TYPE_HASH;
        }
        return this.hash;
    }
    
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

  
    
    /// <summary>
    /// Builds a ShowUserDefRel in two steps, one SimpleConstr per flag, with next counting fields
    /// started and isDone set by done.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
public class Constr {
        private int next;
        private bool isDone;

        /// <summary>
        /// Non-null only while its flag is the open one; disposePrevious clears it after reading
        /// it.
        /// </summary>
        private schema.runtime.accessors.constructors.SimpleConstr showSeparateFolderConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr showInEntityConstrOrNull;

        private bool showSeparateFolderVal;
        private bool showInEntityVal;
        
        [com.ms.vjsharp.cor.JavaFlags(2)]
public Constr() {
            this.next = 0;
            this.isDone = false;
            this.showSeparateFolderConstrOrNull = null;
            this.showInEntityConstrOrNull = null;
        }
        
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(
                new FieldConstr(this)
            );
        }
        
        /// <summary>
        /// Fails unless done has run, which guarantees both Val fields were read from their
        /// sub-constructors.
        /// </summary>
        public virtual ShowUserDefRel dispose() /* throws SchemaException */ {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return ShowUserDefRel.create(this.showSeparateFolderVal, this.showInEntityVal);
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
    /// Lets the schema runtime feed the builder field by field; calls must go nextFieldConstr,
    /// nextFieldConstr, done.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
[com.ms.vjsharp.cor.JavaFlags(32)]
[com.ms.vjsharp.cor.InnerAttribute]
public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private Constr owner;
		/// <summary>
		/// Disposes the open field, index next-1, into its Val and nulls it; next 0 means nothing
		/// is open. Example: after both nextFieldConstr calls next is 2, so case 1 stores
		/// showInEntity; a next of 3 reaches default and throws.
		/// </summary>
		private void disposePrevious() /* throws SchemaException */ {
		switch (this.owner.next - 1) {
			case -1:
			break;
			case 0:
			schema.runtime.err.SchemaException.ensure(this.owner.showSeparateFolderConstrOrNull != null);
			this.owner.showSeparateFolderVal = this.owner.showSeparateFolderConstrOrNull.dispose().asBool();
			this.owner.showSeparateFolderConstrOrNull = null;
			break;
			case 1:
			schema.runtime.err.SchemaException.ensure(this.owner.showInEntityConstrOrNull != null);
			this.owner.showInEntityVal = this.owner.showInEntityConstrOrNull.dispose().asBool();
			this.owner.showInEntityConstrOrNull = null;
			break;
			default:
			throw schema.runtime.err.SchemaException.err();
		}
	}


	/// <summary>
	/// A third call disposes showInEntity, then finds 2 in the switch and throws after next has
	/// become 3, which also blocks done.
	/// </summary>
	public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() /* throws SchemaException */ {
		this.disposePrevious();
		switch (this.owner.next++) {

			case 0:
			this.owner.showSeparateFolderConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
			return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.showSeparateFolderConstrOrNull);

			case 1:
			this.owner.showInEntityConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
			return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.showInEntityConstrOrNull);

			default:
			throw schema.runtime.err.SchemaException.err();
		}
	}


	/// <summary>
	/// Neither flag is optional, so this disposes the open field, advances next and then always
	/// throws.
	/// </summary>
	public virtual void skipNextOptField() /* throws SchemaException */ {
		this.disposePrevious();
		switch (this.owner.next++) {

			default:
			throw schema.runtime.err.SchemaException.err();
		}
	}


	/// <summary>
	/// Neither flag has a default value, so this always throws.
	/// </summary>
	public virtual void skipNextDefField() /* throws SchemaException */ {
		throw schema.runtime.err.SchemaException.err();
	}


	/// <summary>
	/// Fails if already done or if next is not exactly 2; it disposes showInEntity, which no later
	/// call would close.
	/// </summary>
	public virtual void done() /* throws SchemaException */ {
		bool @value = true;
		schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ @value);
		schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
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
    /// Index 0 gives showSeparateFolder and 1 gives showInEntity, matching Constr's order; any
    /// other index throws.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
[com.ms.vjsharp.cor.JavaFlags(32)]
[com.ms.vjsharp.cor.InnerAttribute]
public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
private ShowUserDefRel owner;
	public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) /* throws SchemaException */ {
		switch (fieldIndex) {

			case 0:
			return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.showSeparateFolder));

			case 1:
			return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.showInEntity));
		}

		throw schema.runtime.err.SchemaException.err();
	}


	/// <summary>
	/// False for every index, as neither flag has a default.
	/// </summary>
	public virtual bool isDefault(int fieldIndex) /* throws SchemaException */ {
		return false;
	}


	public FieldTraverser(ShowUserDefRel enclosing_instance) {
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
