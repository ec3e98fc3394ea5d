/*
 * An immutable record joining a NodeArray with a Resources object. Both are required and are
 * checked in create and in each setter, and each setter returns a new instance. Equality delegates
 * to NodeArray.eq and Resources.eq. The hash combines the two component hashes once and keeps the
 * result.
 */
namespace genrap.convertschema {
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HtmlData : ImmObject {
        const int /* final field */ TYPE_HASH = -273022443;
        /// <summary>
        /// A cache for GetHashCode, where 0 means not yet computed.
        /// </summary>
        int hash;
        readonly NodeArray /* final field */ nodeArray;
        readonly Resources /* final field */ resources;
        
        private HtmlData(NodeArray nodeArray, Resources resources) {
            this.hash = 0;
            this.nodeArray = nodeArray;
            this.resources = resources;
        }
        
        public static HtmlData create(NodeArray nodeArray, Resources resources) {
            SchemaException.ensure(nodeArray != null);
            SchemaException.ensure(resources != null);
            return new HtmlData(nodeArray, resources);
        }
        
        public virtual NodeArray getNodeArray() {
            return nodeArray;
        }
        
        public virtual Resources getResources() {
            return resources;
        }
        
        public virtual HtmlData setNodeArray(NodeArray nodeArray) {
            SchemaException.ensure(nodeArray != null);
            return new HtmlData(nodeArray, this.resources);
        }
        
        public virtual HtmlData setResources(Resources resources) {
            SchemaException.ensure(resources != null);
            return new HtmlData(this.nodeArray, resources);
        }
        
        public override bool Equals(object obj) {
            return obj is HtmlData && this.eq((HtmlData)obj);
        }
        
        public virtual bool eq(HtmlData obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return HtmlData.eqNodeArray(this, obj) && HtmlData.eqResources(this, obj);
        }
        
        /// <summary>
        /// The p != null test matters because NodeArray.eq reads its argument's array without a
        /// null check. The null branches are otherwise defensive, since create and setNodeArray
        /// reject null.
        /// </summary>
        static bool eqNodeArray(HtmlData o1, HtmlData o2) {
            NodeArray thisEnv = o1.getNodeArray();
            NodeArray p = o2.getNodeArray();
            if (thisEnv == null) {
                return p == null;
            } else {
                return p != null && thisEnv.eq(p);
            }
        }
        
        /// <summary>
        /// Same null handling as eqNodeArray, with content compared through Resources.eq.
        /// </summary>
        static bool eqResources(HtmlData o1, HtmlData o2) {
            Resources thisEnv = o1.getResources();
            Resources p = o2.getResources();
            if (thisEnv == null) {
                return p == null;
            } else {
                return p != null && thisEnv.eq(p);
            }
        }
        
        public override string ToString() {
            StringBuffer @out = new StringBuffer();
            @out.append("{");
            @out.append("nodeArray=");
            @out.append((object)this.getNodeArray());
            @out.append(", ");
            @out.append("resources=");
            @out.append((object)this.getResources());
            @out.append("}");
            return @out.ToString();
        }
        
        /// <summary>
        /// The NodeArray part is the wrapped ObjectArray's hash, offset by 1201781287, and the
        /// Resources part is offset by -1219349803. Both fields are non-null by construction, so
        /// neither needs a guard. A combined value of 0 is stored as TYPE_HASH instead.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int res = genrap.convertschema.HtmlData.TYPE_HASH;
                res ^= this.nodeArray.GetHashCode() + 1201781287;
                res ^= this.resources.GetHashCode() + -1219349803;
                this.hash = res != 0 ? res : genrap.convertschema.HtmlData.TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
