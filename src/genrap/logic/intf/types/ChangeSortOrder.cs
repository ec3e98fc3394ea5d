/*
 * Models an immutable command that changes a sort order. It carries four values: the requesting
 * user's id, an ERSchema, the new sort order text and a UFNames value. All four must be non-null,
 * and create and each setter enforce this through SchemaException.ensure before the private
 * constructor runs. Setters return new instances with one field swapped, so existing commands
 * never change. eq compares the four fields in declaration order and stops at the first mismatch.
 * GetHashCode XORs all four offset field hashes into a cached value.
 */
namespace genrap.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using global::genrap.odl.intf.types.erschema;
    using global::genrap.odl.intf.types.query;
    using global::genrap.ufn.intf.types;
    using global::schema.runtime.datatypes;
    using global::schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeSortOrder : ImmObject
    {
        /// <summary>
        /// Copies schema, sort and ufn unchanged into a new command with the given id.
        /// </summary>
        public virtual ChangeSortOrder setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            return new ChangeSortOrder(userId, this.schema, this.sort, this.ufn);
        }
        
        /// <summary>
        /// Rejects a null schema and otherwise returns a copy that differs only in its schema.
        /// </summary>
        public virtual ChangeSortOrder setSchema(ERSchema schema)
        {
            SchemaException.ensure(schema != null);
            return new ChangeSortOrder(this.userId, schema, this.sort, this.ufn);
        }
        
        /// <summary>
        /// Same pattern for the sort text. The receiver keeps its old sort.
        /// </summary>
        public virtual ChangeSortOrder setSort(SortOrderText sort)
        {
            SchemaException.ensure(sort != null);
            return new ChangeSortOrder(this.userId, this.schema, sort, this.ufn);
        }
        
        /// <summary>
        /// Same pattern for the UFNames value, with null rejected before the copy is made.
        /// </summary>
        public virtual ChangeSortOrder setUfn(UFNames ufn)
        {
            SchemaException.ensure(ufn != null);
            return new ChangeSortOrder(this.userId, this.schema, this.sort, ufn);
        }
        
        public virtual string getUserId()
        {
            return this.userId;
        }

        
        public virtual ERSchema getSchema()
        {
            return this.schema;
        }

        
        public virtual SortOrderText getSort()
        {
            return this.sort;
        }

        
        public virtual UFNames getUfn()
        {
            return this.ufn;
        }

        
        /// <summary>
        /// For example, two commands with equal ids but different schemas fail at eqSchema, so sort
        /// and ufn are never compared. Null gives false, and the same reference gives true
        /// immediately.
        /// </summary>
        public virtual bool eq(ChangeSortOrder obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && 
                    eqSchema(this, obj) && 
                    eqSort(this, obj) && 
                    eqUfn(this, obj);
        }
        
        /// <summary>
        /// Equality with an object that is not a ChangeSortOrder, or with null, is false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is ChangeSortOrder && 
                    eq((ChangeSortOrder)obj);
        }
        
        /// <summary>
        /// Lists the four fields in the order {userId=..., schema=..., sort=..., ufn=...}, each
        /// through its own text form.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("userId=");
            result.append(this.getUserId());
            result.append(", ");
            result.append("schema=");
            result.append(this.getSchema());
            result.append(", ");
            result.append("sort=");
            result.append(this.getSort());
            result.append(", ");
            result.append("ufn=");
            result.append(this.getUfn());
            result.append("}");
            return result.ToString();
        }
        
        /// <summary>
        /// Stores the values without checking them. Every call site in this class passes values
        /// already checked by ensure or copied from an instance built the same way.
        /// </summary>
        private ChangeSortOrder(string userId, 
                                ERSchema schema, 
                                SortOrderText sort, 
                                UFNames ufn)
        {
            this.hash = 0;
            this.userId = userId;
            this.schema = schema;
            this.sort = sort;
            this.ufn = ufn;
        }
        
        /// <summary>
        /// Checks userId, schema, sort and ufn in that order. The first null one makes ensure fail,
        /// and no instance is created.
        /// </summary>
        public static ChangeSortOrder create(string userId, 
                                           ERSchema schema, 
                                           SortOrderText sort, 
                                           UFNames ufn)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(schema != null);
            SchemaException.ensure(sort != null);
            SchemaException.ensure(ufn != null);
            return new ChangeSortOrder(userId, schema, sort, ufn);
        }

        
        private static bool eqUserId(ChangeSortOrder o1, 
                                                      ChangeSortOrder o2)
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // A null on both sides counts as equal. A null on one side only counts as unequal.
            return v1 != null ? 
                        v2 != null && StringImpl.equals(v1, v2) : 
                        v2 == null;
        }

        
        private static bool eqSchema(ChangeSortOrder o1, 
                                                      ChangeSortOrder o2)
        {
            ERSchema v1 = o1.getSchema();
            ERSchema v2 = o2.getSchema();
            // ERSchema values are compared through their own eq method, not reference identity.
            return v1 != null ? 
                        v2 != null && v1.eq(v2) : 
                        v2 == null;
        }

        
        private static bool eqSort(ChangeSortOrder o1, 
                                                     ChangeSortOrder o2)
        {
            SortOrderText v1 = o1.getSort();
            SortOrderText v2 = o2.getSort();
            return v1 != null ? 
                        v2 != null && v1.eq(v2) : 
                        v2 == null;
        }

        
        private static bool eqUfn(ChangeSortOrder o1, 
                                                    ChangeSortOrder o2)
        {
            UFNames v1 = o1.getUfn();
            UFNames v2 = o2.getUfn();
            // The same null-aware comparison used for the other fields, applied here to the
            // UFNames values.
            return v1 != null ? 
                        v2 != null && v1.eq(v2) : 
                        v2 == null;
        }

        
        public override int GetHashCode()
        {
            // The first call computes the value and stores it, and later calls return the stored
            // value. schema, sort and ufn are dereferenced without null checks, which is sound
            // only because every constructor call passes non-null values.
            if (this.hash == 0)
            {
                int r = TYPE_HASH;
                r ^= StringImpl.hashCode(this.userId) + 2134472598;
                r ^= this.schema.GetHashCode() + 2062515953;
                r ^= this.sort.GetHashCode() + -605662482;
                r ^= this.ufn.GetHashCode() + 1227390125;
                // Zero is reserved as the empty-cache marker, so a zero result is stored as
                // TYPE_HASH.
                this.hash = r != 0 ? r : TYPE_HASH;
            }
            return this.hash;
        }

        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // The runtime clone step runs before base.MemberwiseClone. The result is a shallow
            // copy that shares the schema, sort and ufn objects and keeps the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -1286054304;
        private int hash;
        private readonly string userId;
        private readonly ERSchema schema;
        private readonly SortOrderText sort;
        private readonly UFNames ufn;
    }
}
