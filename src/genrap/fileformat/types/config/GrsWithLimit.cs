/*
 * Stores an immutable pair: a required FSPath file name and a required DataLimit. create and both
 * setters reject null and return a new instance. Equality compares both fields with their eq
 * methods, and the hash code is computed once and cached. Constr fills the two fields in fixed
 * order, file name first and then data limit, through the schema runtime's struct callbacks.
 * StructTraverserImpl exposes the fields for reading by the same indices, 0 and 1.
 */
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.ComponentModel;
namespace genrap.fileformat.types.config{

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GrsWithLimit : ImmObject{
		public static readonly Schema SCHEMA = new Schema(typeof(GrsWithLimit));
		public const string TYPE_NAME = "GrsWithLimit";
		/// <summary>
		/// Seed of GetHashCode; it also replaces a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = -639459667;
		/// <summary>
		/// Cached hash code; 0 means not computed yet.
		/// </summary>
		private int hash;
		private readonly FSPath fileName;
		private readonly DataLimit dataLimit;

		/// <summary>
		/// Performs no checks itself; null rejection happens in create and the setters, which are
		/// the only callers.
		/// </summary>
		private GrsWithLimit(FSPath fileName, DataLimit dataLimit) /*throws()*/ {
			hash = 0;
			this.fileName = fileName;
			this.dataLimit = dataLimit;
		}
    
    	public static GrsWithLimit create(FSPath fileName, DataLimit dataLimit)
    			/*throws ()*/ {
    		SchemaException.ensure(fileName != null);
    		SchemaException.ensure(dataLimit != null);
    		return new GrsWithLimit(fileName, dataLimit);
    	} 
    
    	public virtual FSPath getFileName()/*throws ()*/ {
    		return fileName;
    	} 
    	
    	public virtual DataLimit getDataLimit()/*throws ()*/ {
    		return dataLimit;
    	} 
    	
    	/// <summary>
    	/// Returns a copy with only the file name replaced; the data limit is carried over.
    	/// </summary>
    	public virtual GrsWithLimit setFileName(FSPath fileName)/*throws ()*/ {
    		SchemaException.ensure(fileName != null);
    		return new GrsWithLimit(fileName, dataLimit);
    	} 
    	
    	/// <summary>
    	/// Returns a copy with only the data limit replaced; the file name is carried over.
    	/// </summary>
    	public virtual GrsWithLimit setDataLimit(DataLimit dataLimit)/*throws ()*/ {
    		SchemaException.ensure(dataLimit != null);
    		return new GrsWithLimit(fileName, dataLimit);
    	} 
    	
    
    	public override bool Equals(Object obj) /*throws ()*/ {
    		return obj is GrsWithLimit && eq((GrsWithLimit) obj);
    	}
    	
    	/// <summary>
    	/// Null gives false and the same reference gives true; otherwise both fields must be equal
    	/// under their own eq methods.
    	/// </summary>
    	public virtual bool eq(GrsWithLimit obj) /*throws ()*/ {
    		if (obj == null) {
    			return false;
    		}
    		if ((Object) this == (Object) obj) {
    			return true;
    		}
    		return eqFileName(this, obj) && eqDataLimit(this, obj);
    	}
    	
    	/// <summary>
    	/// Counts two null file names as equal and one null as unequal before calling FSPath.eq.
    	/// </summary>
    	private static bool eqFileName(GrsWithLimit o1, GrsWithLimit o2) /*throws ()*/ {
    		FSPath f1 = o1.getFileName();
    		FSPath f2 = o2.getFileName();
    		return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    	} 
    	
    	private static bool eqDataLimit(GrsWithLimit o1, GrsWithLimit o2) /*throws ()*/ {
    		DataLimit f1 = o1.getDataLimit();
    		DataLimit f2 = o2.getDataLimit();
    		return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    	} 
    
    	/// <summary>
    	/// Produces text of the form "{fileName=&lt;path&gt;, dataLimit=&lt;limit&gt;}", using each
    	/// field's own string form.
    	/// </summary>
    	public override String ToString() /*throws ()*/ {
    		java.lang.StringBuffer/*!!! JAVA: FINAL!!!*/ sb = new java.lang.StringBuffer();
    		sb.append("{");
    		sb.append("fileName=");
    		sb.append(getFileName());
    		sb.append(", ");
    		sb.append("dataLimit=");
    		sb.append(getDataLimit());
    		sb.append("}");
    		return sb.ToString();
    	}
    
    	/// <summary>
    	/// Each field's hash is offset by its own constant before being XORed into TYPE_HASH, so
    	/// the fields contribute differently. A zero result is stored as TYPE_HASH so the cache
    	/// test does not recompute it every time.
    	/// </summary>
    	public override int GetHashCode() {
    		if (hash == 0) {
    			int result = TYPE_HASH;
    			result ^= 2059860855 + getFileName().GetHashCode();
    			result ^= 382474977 + getDataLimit().GetHashCode();
    			hash = (result == 0) ? TYPE_HASH : result;
    		}
    		return hash;
    	}

		public virtual SchemaTraverser traverser() /*throws ()*/ {
			return new SchemaTraverser((StructTraverser) new StructTraverserImpl(this));
		}

      [JavaFlags(25)]
      public static Constr constructor() /*throws ()*/ {
          return new Constr();
      }

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone(){
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}


      /// <summary>
      /// Builder state: next counts the fields handed out so far (0 file name, 1 data limit). The
      /// OrNull fields hold the constructor currently being filled. fileNameVal and dataLimitVal
      /// receive the finished values.
      /// </summary>
      [JavaFlags(41)]public class Constr {
              private int next;
              private bool isDone;
              private FSPath.Constr/*null*/ fileNameConstrOrNull;
              private DataLimit.Constr/*null*/ dataLimitConstrOrNull;
              private FSPath fileNameVal;
              private DataLimit dataLimitVal;

              [JavaFlags(2)]
              public Constr() /*throws ()*/ : base() {
                  next = 0;
                  isDone = false;
                  fileNameConstrOrNull = null;
                  dataLimitConstrOrNull = null;
              }

              public virtual UntypedConstr asUntyped() /*throws ()*/ {
                  return new UntypedConstr((StructConstr) new StructConstrImpl(this));
              }

              /// <summary>
              /// Requires done, then goes through create, so a missing field value fails its null
              /// check there.
              /// </summary>
              public virtual GrsWithLimit dispose() /*throws ()*/ {
                  SchemaException.ensure(isDone);
                  return GrsWithLimit.create(fileNameVal, dataLimitVal);
              }
              
              [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
              [JavaFlags(4227077)]
              public new virtual Object MemberwiseClone(){
                  ObjectImpl.clone(this);
                  return base.MemberwiseClone();
              }

              [JavaFlags(4227073)]
              public override String ToString(){
                  return ObjectImpl.jloToString(this);
              }

		[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[JavaFlags(32)]
		[InnerAttribute]
        public class StructConstrImpl : StructConstr {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private GrsWithLimit.Constr/*!!! JAVA: FINAL!!!*/ owner;

            
            /// <summary>
            /// Stores the result of the field handed out last, found as next-1. -1 means no field
            /// has been started yet. 0 and 1 dispose the file name or data limit constructor and
            /// then clear it, so the same field cannot be disposed twice.
            /// </summary>
            private void disposePrevious() /*throws ()*/ {
                int a = owner.next - 1;
                switch (a) {
                    case -1:
                        break;
                    case 0: {
                        SchemaException.ensure(owner.fileNameConstrOrNull != null);
                        owner.fileNameVal = 
                            owner.fileNameConstrOrNull.dispose();
                        owner.fileNameConstrOrNull = null;
                        break; }
                    case 1: {
                        SchemaException.ensure(owner.dataLimitConstrOrNull != null);
                        owner.dataLimitVal = 
                            owner.dataLimitConstrOrNull.dispose();
                        owner.dataLimitConstrOrNull = null;
                        break; }
                    default: {
                            throw SchemaException.err();
                        }
                }
            }
            
            /// <summary>
            /// Trace: the first call (next 0) disposes nothing and returns an FSPath constructor,
            /// with next becoming 1. The second call stores fileNameVal and returns a DataLimit
            /// constructor, with next becoming 2. A third call throws from the default branch.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() /*throws ()*/ {
                StructConstrImpl /*!!! JAVA: FINAL!!!*/ self = this;
                self.disposePrevious();
                switch (owner.next++) {
                    case 0: {
                        owner.fileNameConstrOrNull = FSPath.constructor();
                        return owner.fileNameConstrOrNull.asUntyped();
                    }
                    case 1: {
                        owner.dataLimitConstrOrNull = DataLimit.constructor();
                        return owner.dataLimitConstrOrNull.asUntyped();
                    }
                    default: {
                            throw SchemaException.err();
                        }
                }
            } 
            
            /// <summary>
            /// Both fields are required, so after storing the pending field and advancing, this
            /// always throws.
            /// </summary>
            public virtual void skipNextOptField() /*throws ()*/ {
                StructConstrImpl /*!!! JAVA: FINAL!!!*/ self = this;
                self.disposePrevious();
                owner.next++;
                throw SchemaException.err();
            } 
            
            /// <summary>
            /// No field has a default value, so skipping one always throws.
            /// </summary>
            public virtual void skipNextDefField() {
                throw SchemaException.err();
            } 

            /// <summary>
            /// Runs only once, and only after both fields have been started (next == 2); it then
            /// stores the data limit, the last pending field.
            /// </summary>
            public virtual void done() /*throws ()*/ {
                bool /*!!! JAVA: FINAL!!!*/ b = true;
                StructConstrImpl /*!!! JAVA: FINAL!!!*/ self = this;
                SchemaException.ensure(owner.isDone ^ b);
                SchemaException.ensure(owner.next == 2);
                self.disposePrevious();
                owner.isDone = true;
            } 

            public StructConstrImpl(GrsWithLimit.Constr owner) {
                this.owner = owner;
            }
            

									[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
									[JavaFlags(4227077)]
									public new virtual Object MemberwiseClone(){
										ObjectImpl.clone(this);
										return base.MemberwiseClone();
									}
									[JavaFlags(4227073)]
									public override String ToString(){
										return ObjectImpl.jloToString(this);
									}
								}
          }

								[JavaFlags(32)]
								[InnerAttribute]
								[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
								public class StructTraverserImpl : StructTraverser {
										[EditorBrowsable(EditorBrowsableState.Never)]
										[JavaFlags(32770)]
										private GrsWithLimit/*!!! JAVA: FINAL!!!*/ owner;

									
									/// <summary>
									/// Field indices follow the order used by the constructor: 0 is
									/// the file name and 1 is the data limit; any other index
									/// throws.
									/// </summary>
									public virtual SchemaTraverser tryGetField(int fieldIndex)
											/*throws ()*/ {
										int a = fieldIndex;
										switch (a) {
											case 0:
												return owner.getFileName()
													.traverser();
											case 1:
												return owner.getDataLimit()
													.traverser();
											default:
												throw SchemaException.err();
										}
									} 
									
									/// <summary>
									/// Always false because neither field has a default value.
									/// </summary>
									public virtual bool isDefault(int fieldIndex)
											/*throws ()*/ {
										return false;
									} 

									public StructTraverserImpl(GrsWithLimit owner) {
										this.owner = owner;
									}

									[JavaFlags(4227077)]
									[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
									public new virtual Object MemberwiseClone(){
										ObjectImpl.clone(this);
										return base.MemberwiseClone();
									}
									[JavaFlags(4227073)]
									public override String ToString(){
										return ObjectImpl.jloToString(this);
									}
								}
}
}
