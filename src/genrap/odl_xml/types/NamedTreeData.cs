/*
 * Pairs an entity string with a TreeData value, and neither may be null. Instances are built only
 * through create or the setters. Each of these checks its argument with SchemaException.ensure and
 * returns a new object instead of changing this one. Equality compares the entity as a string and
 * the tree through its own eq. The hash code is computed once and cached in a mutable field, which
 * is the only state that changes after construction.
 */
namespace genrap.odl_xml.types
{
    
    using com.ms.vjsharp.cor;
    
    
    // ///
    // Struktura danych reprezentująca dane drzewa z nazwą
    // encji.
    // 
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NamedTreeData : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Seed for the hash, and also the value stored when the mixed hash comes out as zero, so
        /// the cache never holds zero once computed.
        /// </summary>
        private const int TYPE_HASH = -1648166239;
        
        // ///
        // If nonzero, cached hash code (value may legitimately be zero).
        // 
        private int hash;
        
        private readonly string entity;
        
        private readonly genrap.odl.intf.types.datatypes.TreeData tree;
        
        // ///
        // Private constructor - do not use.
        // 
        private NamedTreeData(string entity, genrap.odl.intf.types.datatypes.TreeData tree)
        {
            this.hash = 0;
            this.entity = entity;
            this.tree = tree;
        }
        
        // ///
        //   tworzy obiekt NamedTreeData
        // 
        // @param(entity - encja)
        // 
        // @param(tree - drzewo])
        // 
        // @return(NamedTreeData - nowa struktura)
        // 
        public static NamedTreeData create(string entity, genrap.odl.intf.types.datatypes.TreeData tree)
        {
            // A null entity or tree reaches SchemaException.ensure as a false condition before
            // construction, with the entity checked first.
            int tempVar;
            if ((entity == null))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            int tempVar2;
            if ((tree == null))
            {
                tempVar2 = 0;
            }
            else
            {
                tempVar2 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tempVar2 != 0));
            return new NamedTreeData(entity, tree);
        }
        
        public virtual string getEntity()
        {
            return entity;
        }
        
        public virtual genrap.odl.intf.types.datatypes.TreeData getTree()
        {
            return tree;
        }
        
        /// <summary>
        /// Returns a new object with the new entity and the same tree reference; this instance is
        /// left as it was, so callers must keep the returned object.
        /// </summary>
        public virtual NamedTreeData setEntity(string entity)
        {
            int tempVar;
            if ((entity == null))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            return new NamedTreeData(entity, this.tree);
        }
        
        /// <summary>
        /// Works like setEntity but replaces the tree; a null tree reaches ensure as false before
        /// anything is built.
        /// </summary>
        public virtual NamedTreeData setTree(genrap.odl.intf.types.datatypes.TreeData tree)
        {
            int tempVar;
            if ((tree == null))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            return new NamedTreeData(this.entity, tree);
        }
        
        public override bool Equals(object obj)
        {
            int tempVar = (((obj is NamedTreeData) 
                        && this.eq(((NamedTreeData)(obj)))) ? 1 : 0);
            return (tempVar != 0);
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without looking at fields; otherwise
        /// both the entity and the tree must match.
        /// </summary>
        public virtual bool eq(NamedTreeData obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((((object)(this)) == ((object)(obj))))
            {
                return true;
            }
            int tempVar;
            if ((NamedTreeData.eqEntity(this, obj) 
                        && NamedTreeData.eqTree(this, obj)))
            {
                tempVar = 1;
            }
            else
            {
                tempVar = 0;
            }
            return (tempVar != 0);
        }
        
        /// <summary>
        /// Two null entities count as equal and one null as unequal; non-null entities compare by
        /// string content through StringImpl.equals.
        /// </summary>
        private static bool eqEntity(NamedTreeData o1, NamedTreeData o2)
        {
            string v1 = o1.getEntity();
            string v2 = o2.getEntity();
            int tempVar;
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    tempVar = 0;
                }
                else
                {
                    tempVar = 1;
                }
            }
            else if (((v2 != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
            {
                tempVar = 1;
            }
            else
            {
                tempVar = 0;
            }
            return (tempVar != 0);
        }
        
        /// <summary>
        /// Same null rules as eqEntity, but non-null trees are compared with TreeData.eq rather
        /// than Equals.
        /// </summary>
        private static bool eqTree(NamedTreeData o1, NamedTreeData o2)
        {
            genrap.odl.intf.types.datatypes.TreeData v1 = o1.getTree();
            genrap.odl.intf.types.datatypes.TreeData v2 = o2.getTree();
            int tempVar;
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    tempVar = 0;
                }
                else
                {
                    tempVar = 1;
                }
            }
            else if (((v2 != null) 
                        && v1.eq(v2)))
            {
                tempVar = 1;
            }
            else
            {
                tempVar = 0;
            }
            return (tempVar != 0);
        }
        
        /// <summary>
        /// Produces text such as {entity=E, tree=T}, where T is the tree's own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("entity=");
            result.append(this.getEntity());
            result.append(", ");
            result.append("tree=");
            result.append(((object)(this.getTree())));
            result.append("}");
            return result.ToString();
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Each field's hash is shifted by a fixed offset and XORed into the seed; the
                // entity uses StringImpl.hashCode and the tree its GetHashCode.
                int v16 = TYPE_HASH;
                v16 = (v16 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.entity) + 1672228147));
                v16 = (v16 
                            ^ (this.tree.GetHashCode() + -605630226));
                // If the XOR lands on zero, TYPE_HASH is stored instead, so a zero cache always
                // means not computed and the work runs once per instance.
                this.hash = ((v16 != 0) ? v16 : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // Runs the runtime clone hook, then returns the shallow copy from
            // base.MemberwiseClone, which shares entity and tree and carries any cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
