/*
 * Holds an immutable, ordered list of DataSourcePasswdDialogExtCmd values on top of an
 * ObjectArray. Every editing method returns a new wrapper around the array that the underlying
 * operation yields. EMPTY and the public constructor both start from ObjectArray.ZERO. The nested
 * AccST accumulator lets code post commands one at a time through the AccIntfFunc interface and
 * then take the finished list with getResult. Equality and hashing delegate to the backing array.
 */
namespace genrap.ui.appLogic.mgrs.types {
using System;
using ocean;
using java = java;
using schema = schema;
using ocean = ocean;

using com.ms.vjsharp.lang;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourcePasswdDialogExtCmds : schema.runtime.datatypes.ImmObject{
    
    /// <summary>
    /// Shared empty list, and the starting value of every AccST.
    /// </summary>
    public static readonly DataSourcePasswdDialogExtCmds EMPTY = new DataSourcePasswdDialogExtCmds();
    
    /// <summary>
    /// Backing store. It is readonly, so each edit yields a new wrapper instead of replacing this
    /// field.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DataSourcePasswdDialogExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
        this.arr = arr;
    }

    public DataSourcePasswdDialogExtCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Expects a non-null argument. Equals screens out null and other types before calling here.
    /// </summary>
    public virtual bool eq(DataSourcePasswdDialogExtCmds obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
        if (obj as DataSourcePasswdDialogExtCmds == null || !eq((DataSourcePasswdDialogExtCmds)obj)) {
            return false;
        }
        else {
            return true;
        }
    }

    public virtual int size() {
        return arr.size();
    }

    public virtual DataSourcePasswdDialogExtCmds add(DataSourcePasswdDialogExtCmd elem) {
        // Null elements are refused here, as they are in put and insert.
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new DataSourcePasswdDialogExtCmds(arr.add(elem));
    }

    public virtual DataSourcePasswdDialogExtCmds put(int i, DataSourcePasswdDialogExtCmd elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new DataSourcePasswdDialogExtCmds(arr.put(i, elem));
    }

    public virtual DataSourcePasswdDialogExtCmds insert(int pos, DataSourcePasswdDialogExtCmd elem) {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new DataSourcePasswdDialogExtCmds(arr.insert(pos, elem));
    }

    /// <summary>
    /// Index checks are left to ObjectArray, as they are in put, insert, move and get.
    /// </summary>
    public virtual DataSourcePasswdDialogExtCmds remove(int index) {
        return new DataSourcePasswdDialogExtCmds(arr.remove(index));
    }

    public virtual DataSourcePasswdDialogExtCmds move(int oldpos, int newpos) {
        return new DataSourcePasswdDialogExtCmds(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the elements of obj one by one, in order, through add, so each one passes the null
    /// check. An empty obj returns this unchanged. For example, [a] concat [b, c] builds [a, b] and
    /// then [a, b, c].
    /// </summary>
    public virtual DataSourcePasswdDialogExtCmds concat(DataSourcePasswdDialogExtCmds obj) {
        DataSourcePasswdDialogExtCmds result = this;
        for (int i = 0; i < obj.size(); i++) {
            result = result.add(obj.get(i));
        }
        return result;
    }

    public virtual DataSourcePasswdDialogExtCmd get(int ix) {
        return (DataSourcePasswdDialogExtCmd)arr.get(ix);
    }

    public virtual int find(DataSourcePasswdDialogExtCmd elem) {
        return arr.find(elem);
    }

    /// <summary>
    /// Renders as [x, y], using each element's own ToString with a comma and space between them. An
    /// empty list gives [].
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer result = new java.lang.StringBuffer();
        result.append("[");
        for (int i = 0; i < size(); i++) {
            result.append(get(i));
            if (i < size() - 1) {
                result.append(", ");
            }
        }
        result.append("]");
        return result.ToString();
    }

    public override int GetHashCode() {
        return arr.GetHashCode();
    }

    /** @attribute com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") */
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    /** @attribute com.ms.vjsharp.cor.JavaFlags(41) */
    [com.ms.vjsharp.cor.JavaFlags(41)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourcePasswdDialogExtCmds+AccIntfFunc;")]
    public class AccST : DataSourcePasswdDialogExtCmds.AccIntfFunc{
        
        /// <summary>
        /// Current list, or null once getResult has handed it out.
        /// </summary>
        private DataSourcePasswdDialogExtCmds resOrNull;

        public virtual DataSourcePasswdDialogExtCmds getResult() {
            // Clears the field before the check, so a second getResult fails and the accumulator
            // cannot be reused after its result is taken.
            DataSourcePasswdDialogExtCmds result = resOrNull;
            resOrNull = null;
            ocean.common.Err.ensure(result != null);
            return result;
        }

        public virtual void post(DataSourcePasswdDialogExtCmd cmd) {
            DataSourcePasswdDialogExtCmds res = resOrNull;
            // Fails if getResult has already been called.
            ocean.common.Err.ensure(res != null);
            // add returns a new list, so the field must be reassigned to keep the posted command.
            res = res.add(cmd);
            resOrNull = res;
        }

        public AccST() {
            this.resOrNull = DataSourcePasswdDialogExtCmds.EMPTY;
        }

        /** @attribute com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") */
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }

    /** @attribute com.ms.vjsharp.cor.JavaInterface() */
    [com.ms.vjsharp.cor.JavaInterface()]
    [com.ms.vjsharp.cor.JavaFlags(1545)]
    public interface AccIntfFunc {
        
        void post(DataSourcePasswdDialogExtCmd cmd);
    }
}

} // end of namespace genrap.ui.appLogic.mgrs.types
