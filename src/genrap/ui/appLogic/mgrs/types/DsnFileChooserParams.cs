/*
 * Wraps a single required file string in an immutable value. create and setFile reject null, and
 * setFile returns a new instance rather than changing the receiver. eq compares the file strings
 * with string Equals. GetHashCode derives from the same string and caches the result in the hash
 * field.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DsnFileChooserParams : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1271897434;
        /// <summary>
        /// Cached hash where 0 means not yet computed, so GetHashCode never stores 0.
        /// </summary>
        private int hash;

        private readonly String file;

        private DsnFileChooserParams(String file) {
            this.file=file;
        }

        /// <summary>
        /// A null file fails the ensure before construction.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.DsnFileChooserParams create(String file) {
            schema.runtime.err.SchemaException.ensure(file != null);
            return new genrap.ui.appLogic.mgrs.types.DsnFileChooserParams(file);
        }

        public virtual String getFile() {
            return file;
        }

        /// <summary>
        /// Builds the result from the argument alone, because file is the only field. Nothing is
        /// read from the receiver.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.DsnFileChooserParams setFile(String file) {
            schema.runtime.err.SchemaException.ensure(file != null);
            return new genrap.ui.appLogic.mgrs.types.DsnFileChooserParams(file);
        }

        public override bool Equals(Object obj) {
            return obj is DsnFileChooserParams && eq((DsnFileChooserParams)obj);
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.DsnFileChooserParams obj) {
            if(obj==null) {
                return false;
            }

            if(this==obj) {
                return true;
            }

            return eqFile(this, obj);
        }        

        /// <summary>
        /// Null-tolerant: two nulls are equal and exactly one null is unequal. Otherwise string
        /// Equals decides, which is case-sensitive.
        /// </summary>
        private static bool eqFile(genrap.ui.appLogic.mgrs.types.DsnFileChooserParams o1,
                                   genrap.ui.appLogic.mgrs.types.DsnFileChooserParams o2) {
            String t1 = o1.getFile();
            String t2 = o2.getFile();
            return t1 == null ? t2 == null : t2 != null && t1.Equals(t2);
        }        

        /// <summary>
        /// For example, file "a.dsn" renders as {file=a.dsn}.
        /// </summary>
        public override String ToString() {
            return "{" +
                "file=" + getFile() +
                "}";
        }

        /// <summary>
        /// TYPE_HASH XORed with the string's J# hash plus a fixed offset. A zero result is replaced
        /// by TYPE_HASH so that it stays cached.
        /// </summary>
        public override int GetHashCode() {
            if ( hash == 0 ) {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(file) + -606055732;
                hash = h == 0 ? TYPE_HASH : h;
            }            
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            // Shallow copy: the J# clone helper runs first with its result dropped.
            // base.MemberwiseClone then returns an instance sharing the same file string and
            // cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
