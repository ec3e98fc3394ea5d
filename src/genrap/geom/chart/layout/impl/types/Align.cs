/*
 * Models a three-way alignment, left, center or right, as one of three shared instances built once
 * in the static constructor and returned by the create methods. Each instance carries an integer
 * variant of 0, 1 or 2, and the queries, ToString, eq and GetHashCode all work from that number
 * alone.
 */
using java.lang;
namespace genrap.geom.chart.layout.impl.types {
    using System;
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Align : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 92903173;
        
        private static readonly genrap.geom.chart.layout.impl.types.Align CONST_LEFT;
        
        private static readonly genrap.geom.chart.layout.impl.types.Align CONST_CENTER;
        
        private static readonly genrap.geom.chart.layout.impl.types.Align CONST_RIGHT;
        
        /// <summary>
        /// 0 for left, 1 for center, 2 for right; the private constructor is called only from the
        /// static constructor, so no other value is produced here.
        /// </summary>
        private readonly int variant;
        
        private Align(int variant) {
            this.variant = variant;
        }
        
        /// <summary>
        /// Returns the shared instance, not a new one, so repeated calls give the same reference.
        /// </summary>
        public static genrap.geom.chart.layout.impl.types.Align createLeft() {
            return CONST_LEFT;
        }
        
        public static genrap.geom.chart.layout.impl.types.Align createCenter() {
            return CONST_CENTER;
        }
        
        public static genrap.geom.chart.layout.impl.types.Align createRight() {
            return CONST_RIGHT;
        }
        
        /// <summary>
        /// Checks that the variant is one of the three known cases: left falls through its empty
        /// branch, center and right return, and any other value throws the error built by
        /// ocean.common.Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isLeft()) {
            }
            else {
                if (this.isCenter()) {
                    return ;
                }
                if (this.isRight()) {
                    return ;
                }
                throw ocean.common.Err.errM(this);
            }
        }
        
        public virtual bool isLeft() {
            return (this.variant == 0);
        }
        
        public virtual bool isCenter() {
            return (this.variant == 1);
        }
        
        public virtual bool isRight() {
            return (this.variant == 2);
        }
        
        /// <summary>
        /// Maps each variant to its lowercase name and throws the SchemaException error for
        /// anything else.
        /// </summary>
        public override string ToString() {
            if (this.isLeft()) {
                return "left";
            }
            else {
                if (this.isCenter()) {
                    return "center";
                }
                else {
                    if (this.isRight()) {
                        return "right";
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
        }
        
        /// <summary>
        /// Compares variants rather than references, so a copy made by MemberwiseClone still equals
        /// the shared instance it came from.
        /// </summary>
        public virtual bool eq(genrap.geom.chart.layout.impl.types.Align obj) {
            if ((obj == null)) {
                return false;
            }
            return (this.variant == obj.variant);
        }
        
        public override bool Equals(object obj) {
            return ((obj is genrap.geom.chart.layout.impl.types.Align) && this.eq(((genrap.geom.chart.layout.impl.types.Align)(obj))));
        }
        
        /// <summary>
        /// Computes variant * (variant - 79) + 1601 and XORs it with TYPE_HASH: left gives 0 + 1601
        /// = 1601, center 1 * -78 + 1601 = 1523, right 2 * -77 + 1601 = 1447, so the three cases
        /// hash apart.
        /// </summary>
        public override int GetHashCode() {
            return (((this.variant * (this.variant - 79)) 
                        + 1601) 
                    ^ Align.TYPE_HASH);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds the three instances once, before any create method can hand them out.
        /// </summary>
        static Align() {
            CONST_LEFT = new genrap.geom.chart.layout.impl.types.Align(0);
            CONST_CENTER = new genrap.geom.chart.layout.impl.types.Align(1);
            CONST_RIGHT = new genrap.geom.chart.layout.impl.types.Align(2);
        }
    }
}
