/*
 * Holds a loop expression and a column expression together as an immutable value, and exposes it
 * to the schema runtime for reading and for building. Reading goes through traverser, whose
 * adapter returns the forExpr field at index 0 and the column at index 1. Building goes through
 * constructor. Each nextFieldConstr call first disposes the sub-builder opened by the previous
 * call and stores its value, then opens the next field's sub-builder. done disposes the last
 * sub-builder, and dispose passes both stored values to create.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.expr;
using java.math;
using java.lang;
using java.util;
namespace genrap.fileformat.types.document
{
    /// <summary>
    /// Immutable pair of a loop expression and a column. Both are required, and setters return new
    /// instances.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DynamicValueList : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Schema descriptor created once, at class initialization, from this class's Type.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DynamicValueList));

        public const System.String TYPE_NAME = "DynamicValueList";

        /// <summary>
        /// Seed for the XOR mixing in GetHashCode.
        /// </summary>
        private const int TYPE_HASH = -351768496;

        /// <summary>
        /// Lazily cached hash. 0 marks it as not computed, so a computed 0 is never stored.
        /// </summary>
        private int hash;

        private readonly ForExpr forExpr;

        private readonly ValueExpr column;

        /// <summary>
        /// Private, so instances come only from create or a setter, each of which runs the null
        /// checks first; hash starts at 0, meaning not yet computed.
        /// </summary>
        private DynamicValueList(ForExpr forExpr, ValueExpr column)
        {
            hash = 0;
            this.forExpr = forExpr;
            this.column = column;
        }

        /// <summary>
        /// Both arguments are required; a null fails ensure before construction.
        /// </summary>
        public static DynamicValueList create(ForExpr forExpr, ValueExpr column)
        {
            SchemaException.ensure(forExpr != null);
            SchemaException.ensure(column != null);
            return new DynamicValueList(forExpr, column);
        }

        public virtual ForExpr getForExpr()
        {
            return forExpr;
        }

        public virtual ValueExpr getColumn()
        {
            return column;
        }

        /// <summary>
        /// Returns a new instance that shares the current column; this instance and its cached hash
        /// stay unchanged.
        /// </summary>
        public virtual DynamicValueList setForExpr(ForExpr forExpr)
        {
            SchemaException.ensure(forExpr != null);
            return new DynamicValueList(forExpr, column);
        }

        /// <summary>
        /// Returns a new instance that shares the current forExpr; the new instance starts with no
        /// cached hash.
        /// </summary>
        public virtual DynamicValueList setColumn(ValueExpr column)
        {
            SchemaException.ensure(column != null);
            return new DynamicValueList(forExpr, column);
        }

        public override bool Equals(object obj)
        {
            // The type test before the cast makes null and objects of other types unequal instead
            // of throwing.
            if ((obj is DynamicValueList) && eq((DynamicValueList)obj))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Equal when both the forExpr and the column are equal by their own eq. Identity
        /// short-cuts the check; null is never equal.
        /// </summary>
        public virtual bool eq(DynamicValueList obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            
            // Each check delegates to the field type's own eq, so equality is structural rather
            // than by reference.
            if ((eqForExpr(this, obj) && eqColumn(this, obj)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Null-aware comparison: two nulls count as equal and one null does not. create and the
        /// setters reject null, so for real instances the v1.eq(v2) branch is the one taken.
        /// </summary>
        private static bool eqForExpr(DynamicValueList o1, DynamicValueList o2)
        {
            ForExpr v1 = o1.getForExpr();
            ForExpr v2 = o2.getForExpr();
            
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if ((v2 == null) || (!v1.eq(v2)))
            {
                return false;
            }
            
            return true;
        }

        private static bool eqColumn(DynamicValueList o1, DynamicValueList o2)
        {
            ValueExpr v1 = o1.getColumn();
            ValueExpr v2 = o2.getColumn();
            
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else if ((v2 == null) || (!v1.eq(v2)))
            {
                return false;
            }
            
            return true;
        }

        public override string ToString()
        {
            // The result has the shape {forExpr=<text>, column=<text>}, where each part is the
            // field's own string form, appended through the object overload.
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("forExpr=");
            v.append((object)getForExpr());
            v.append(", ");
            v.append("column=");
            v.append((object)getColumn());
            v.append("}");
            return v.ToString();
        }

        /// <summary>
        /// The unsynchronized cache is acceptable: concurrent callers compute identical values.
        /// </summary>
        public override int GetHashCode()
        {
            // Reads both fields without null checks, relying on create and the setters having
            // rejected null.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                
                // Each field hash is offset by its own constant before the XOR. When both fields
                // hash alike, (a + c1) ^ (a + c2) does not cancel to 0 the way a ^ a would.
                h ^= forExpr.GetHashCode() + 1212681998;
                
                h ^= column.GetHashCode() + 1615666342;
                // Substitutes TYPE_HASH for a 0 result so the cache is always filled.
                hash = h != 0 ? h : TYPE_HASH;
            }
            
            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            // Each call wraps this instance in a new adapter, which reads the fields through the
            // getters.
            return new SchemaTraverser((StructTraverser)new DynamicValueList.StructTraverserAdapter(this));
        }

        [JavaFlags(25)]
        public static DynamicValueList.Constr constructor()
        {
            // Returns a fresh builder with next at 0; no state is shared between calls.
            return new DynamicValueList.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        
        /// <summary>
        /// Ordered builder. Call nextFieldConstr for forExpr, then for column; then done, then
        /// dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the field the next nextFieldConstr call opens: 0 for forExpr, 1 for column,
            /// 2 once both are open.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by done. dispose refuses to build until it is set, and done refuses to run a
            /// second time once it is.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Sub-builder for forExpr, set only between the call that opens the field and the call
            /// that disposes it.
            /// </summary>
            private ForExpr.Constr forExprConstrOrNull;
            
            private ValueExpr.Constr columnConstrOrNull;
            
            /// <summary>
            /// Finished field values, filled in by disposePrevious; each stays null until its
            /// sub-builder has been disposed.
            /// </summary>
            private ForExpr forExprVal;
            
            private ValueExpr columnVal;
  
            
            [JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                forExprConstrOrNull = null;
                columnConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                // The adapter holds this builder, so every step taken through the untyped view
                // updates next and the stored values here.
                return new UntypedConstr((StructConstr)new DynamicValueList.Constr.StructConstrAdapter(this));
            }

            /// <summary>
            /// Throws unless done has run. A field left unbuilt would also fail in create's null
            /// checks.
            /// </summary>
            public virtual DynamicValueList dispose()
            {
                SchemaException.ensure(isDone);
                // After nextFieldConstr, nextFieldConstr and done, both values are set and create
                // receives them.
                return DynamicValueList.create(forExprVal, columnVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute()]
            public class StructConstrAdapter : StructConstr
            {
	            [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private DynamicValueList.Constr constr;
	            /// <summary>
	            /// Disposes the sub-builder at index next - 1 and stores its value. -1 means no
	            /// field has started yet; any other index throws.
	            /// </summary>
	            private void disposePrevious()
                {
		            // After the second nextFieldConstr, next is 2, so i is 1 and the column
		            // sub-builder is disposed.
		            int i = constr.next - 1;
		            switch(i) {
		            case -1:
		            	break;
		            case 0:
		            	{
			            SchemaException.ensure(constr.forExprConstrOrNull != null);
			            constr.forExprVal = constr.forExprConstrOrNull.dispose();
			            // Clearing the reference means a repeated dispose at this index fails the
			            // ensure above instead of disposing twice.
			            constr.forExprConstrOrNull = null;
			            break;
		            }
		            case 1:
		            	{
			            SchemaException.ensure(constr.columnConstrOrNull != null);
			            constr.columnVal = constr.columnConstrOrNull.dispose();
			            constr.columnConstrOrNull = null;
			            break;
		            }
		            default:
		            	throw SchemaException.err();
		            }
	            }

	            /// <summary>
	            /// Finishes the previous sub-builder, then opens the next one. A third call throws,
	            /// and by then next has already moved past 2.
	            /// </summary>
	            public virtual UntypedConstr nextFieldConstr()
                {
		            DynamicValueList.Constr.StructConstrAdapter _this = this;
		            _this.disposePrevious();
		            // Post-increment: the switch sees the old index while next already points to
		            // the following field.
		            switch((constr.next++))
                    {
		            	case 0:
				        {
					        constr.forExprConstrOrNull = ForExpr.constructor();
					        return constr.forExprConstrOrNull.asUntyped();
				        }
		            	case 1:
				        {
					        constr.columnConstrOrNull = ValueExpr.constructor();
					        return constr.columnConstrOrNull.asUntyped();
				        }
		            }
		            throw SchemaException.err();
	            }

                /// <summary>
                /// No optional fields exist, so skipping always throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    DynamicValueList.Constr.StructConstrAdapter _this = this;
                    _this.disposePrevious();
                    // next is incremented before the throw, so the builder's index moves on even
                    // though the step fails.
                    switch (constr.next++)
                    {
                        default:
                        throw SchemaException.err();
                    }
                }

	            public virtual void skipNextDefField()
                {
		            // Neither field has a default, so this step is never valid.
		            throw SchemaException.err();
	            }

	            /// <summary>
	            /// Allowed once, and only after both fields were opened (next == 2). It disposes
	            /// the pending column builder.
	            /// </summary>
	            public virtual void done()
                {
		            bool flag = true;
		            DynamicValueList.Constr.StructConstrAdapter _this = this;
		            // XOR with true acts as a negation, so this passes only while isDone is still
		            // false.
		            SchemaException.ensure(constr.isDone ^ flag);
		            // Both fields must be open. With next at 1 only forExpr was started, so the
		            // call throws.
		            SchemaException.ensure((constr.next == 2 ? 1 : 0) != 0);
		            // Here i is 1, so this disposes the column sub-builder; the forExpr
		            // sub-builder was already disposed by the second nextFieldConstr call.
		            _this.disposePrevious();
		            constr.isDone = true;
	            }

	            public StructConstrAdapter(Constr a)
                {
                    this.constr = a;
		            if(a == null) ObjectImpl.getClass(a);
	            }

	            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	            [JavaFlags(4227077)]
	            public virtual System.Object MemberwiseClone()
                {
		            ObjectImpl.clone(this);
		            return base.MemberwiseClone();
	            }

	            [JavaFlags(4227073)]
	            public override string ToString()
                {
		            return ObjectImpl.jloToString(this);
	            }
            }
        }

        
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class StructTraverserAdapter : StructTraverser
        {
	        [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private DynamicValueList owner;

	        /// <summary>
	        /// Index 0 is forExpr and index 1 is column, matching the builder order. Anything else
	        /// throws.
	        /// </summary>
	        public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
		        switch(fieldIndex)
                {
                	case 0:
		        	{
			        // Traversal moves into the field's own traverser, so nested expressions are
			        // visited through their own adapters.
			        return owner.getForExpr().traverser();
		        	}
                	case 1:
		        	{
			        return owner.getColumn().traverser();
		        	}
		        }
		        throw SchemaException.err();
	        }

	        /// <summary>
	        /// Always false, because neither field has a default value to compare against.
	        /// </summary>
	        public virtual bool isDefault(int fieldIndex)
            {
		        return false;
	        }

	        public StructTraverserAdapter(DynamicValueList a)
            {
                this.owner = a;
		        if(a == null) ObjectImpl.getClass(a);
	        }
	
	        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	        [JavaFlags(4227077)]
	        public virtual System.Object MemberwiseClone()
            {
		        ObjectImpl.clone(this);
		        return base.MemberwiseClone();
	        }
	
	        [JavaFlags(4227073)]
	        public override string ToString()
            {
		        return ObjectImpl.jloToString(this);
	        }
        }
    }
}
