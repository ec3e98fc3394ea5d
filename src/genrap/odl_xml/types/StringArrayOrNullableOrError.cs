namespace genrap.odl_xml.types
{
    
    using com.ms.vjsharp.cor;
    
    
    // ///
    // Sumy prosta wartości <b> StringArray </b> oraz
    // 
    // <b> Nullable </b> oraz
    // 
    // <b> DataErrorInfo </b> .
    // 
    // @see(genrap.odl_common.types.NullableOrError)
    // 
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StringArrayOrNullableOrError : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// XORed in when value is null, so the NULLABLE variant still depends on a type-specific
        /// constant.
        /// </summary>
        private const int TYPE_HASH = 1547649817;
        
        // ///
        // If nonzero, cached hash code (value may legitimately be zero).
        // 
        private int hash;
        
        /// <summary>
        /// Single shared NULLABLE instance, so createNullable never allocates.
        /// </summary>
        private static readonly StringArrayOrNullableOrError CONST_NULLABLE = new StringArrayOrNullableOrError(1);
        
        /// <summary>
        /// 0 = ARR, 1 = NULLABLE, 2 = ERR; the is/as methods and the hash all rely on these
        /// numbers.
        /// </summary>
        private readonly int variant;
        
        // ///
        // Not null for ARR and ERR, null for NULLABLE.
        // 
        private readonly object value;
        
        // ///
        // Private constructor - do not use.
        // 
        private StringArrayOrNullableOrError(int variant)
        {
            // Only the NULLABLE variant is built here, which is why value is left null.
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        // ///
        // Private constructor - do not use.
        // 
        private StringArrayOrNullableOrError(int variant, object value)
        {
            this.hash = 0;
            int tempVar;
            if ((value == null))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            // ARR and ERR must carry a value; createArr(null) or createErr(null) fail this check.
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            this.variant = variant;
            this.value = value;
        }
        
        // ///
        // Tworzy wariant wartości <b> StringArray </b> i zwraca
        // go jako
        // 
        // <b> StringArrayOrNullableOrError </b> .
        // 
        // @param(value - wartość <b> StringArray </b>)
        // 
        // @return(- argument funkcji jako wariant informujący o
        // tym, że dana jest wartością <b> StringArray </b> )
        // 
        public static StringArrayOrNullableOrError createArr(StringArray value)
        {
            return new StringArrayOrNullableOrError(0, value);
        }
        
        // ///
        // Zwraca wariant informujący o tym, że dana jest wartością
        // 
        // <b> Nullable </b> .
        // 
        // @return(Wariant informujący o tym, że dana jest wartością
        // 
        // <b> Nullable </b> )
        // 
        public static StringArrayOrNullableOrError createNullable()
        {
            return CONST_NULLABLE;
        }
        
        // ///
        // Tworzy wariant wartości <b> DataErrorInfo </b> i zwraca
        // go jako
        // 
        // <b> StringArrayOrNullableOrError </b> .
        // 
        // @param(value - wartość <b> DataErrorInfo </b>)
        // 
        // @return(- argument funkcji jako wariant informujący o
        // tym, że dana jest wartością <b> DataErrorInfo </b> )
        // 
        public static StringArrayOrNullableOrError createErr(genrap.odl.intf.types.datatypes.DataErrorInfo value)
        {
            return new StringArrayOrNullableOrError(2, value);
        }
        
        // ///
        // Sprawdza, czy dana jest wartością <b> StringArray </b>.
        // 
        // @return(- 1, jeżeli dana jest wartością <b> StringArray </b> ,
        // 
        // - 0 w przeciwnym przypadku)
        // 
        public virtual bool isArr()
        {
            int tempVar;
            if ((this.variant != 0))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            return (tempVar != 0);
        }
        
        // ///
        //   zwraca <b> StringArray </b> jako wariant
        // 
        // - jest poprawna, gdy dana jest wartością
        // 
        // <b> StringArray </b>.
        // 
        // @return(wartość <b> StringArray </b> .)
        // 
        public virtual StringArray asArr()
        {
            // Calling this on another variant fails the ensure check instead of returning null or
            // a wrongly typed value.
            schema.runtime.err.SchemaException.ensure(this.isArr());
            return ((StringArray)(this.value));
        }
        
        // ///
        // Sprawdza, czy dana jest wartością <b> Nullable </b>.
        // 
        // @return(- 1, jeżeli dana jest wartością <b> Nullable </b> ,
        // 
        // - 0 w przeciwnym przypadku)
        // 
        public virtual bool isNullable()
        {
            int tempVar;
            if ((this.variant == 1))
            {
                tempVar = 1;
            }
            else
            {
                tempVar = 0;
            }
            return (tempVar != 0);
        }
        
        // ///
        // Sprawdza, czy dana jest wartością <b> DataErrorInfo </b>.
        // 
        // @return(- 1, jeżeli dana jest wartością <b> DataErrorInfo </b> ,
        // 
        // - 0 w przeciwnym przypadku)
        // 
        public virtual bool isErr()
        {
            int tempVar;
            if ((this.variant == 2))
            {
                tempVar = 1;
            }
            else
            {
                tempVar = 0;
            }
            return (tempVar != 0);
        }
        
        // ///
        //   zwraca <b> DataErrorInfo </b> jako wariant
        // 
        // - jest poprawna, gdy dana jest wartością
        // 
        // <b> DataErrorInfo </b> .
        // 
        // @return(wartość <b> DataErrorInfo </b> .)
        // 
        public virtual genrap.odl.intf.types.datatypes.DataErrorInfo asErr()
        {
            schema.runtime.err.SchemaException.ensure(this.isErr());
            return ((genrap.odl.intf.types.datatypes.DataErrorInfo)(this.value));
        }
        
        // ///
        // Dopasowuje jeden z wariantów; metoda jest poprawna <br>
        // 
        // gdy dana jest wartością <b> StringArray </b> ,<br>
        // 
        // gdy dana jest wartością <b> Nullable </b> ,<br>
        // 
        // gdy dana jest wartością <b> DataErrorInfo </b> .
        // 
        public virtual void match()
        {
            // The public factories only produce variants 0 to 2, so the throw is reached only if
            // that rule is broken.
            if ((this.isArr() 
                        || (this.isNullable() 
                        || this.isErr())))
            {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        // ///
        // Dopasowuje jeden z wariantów i rozpakowuje go; metoda <br>
        // 
        // jest poprawna, gdy dana jest wartością <b> StringArray </b> ,<br>
        // 
        // gdy dana jest wartością <b> Nullable </b> ,<br>
        // 
        // gdy dana jest wartością <b> DataErrorInfo </b> .
        // 
        public virtual void matchUnpack()
        {
            // Unpacking goes through asArr or asErr, so their ensure checks run for the matched
            // variant.
            if (this.isArr())
            {
                this.asArr();
            }
            else if (this.isNullable())
            {
            }
            else if (this.isErr())
            {
                this.asErr();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public override string ToString()
        {
            if (this.isArr())
            {
                return new java.lang.StringBuffer().append("arr(").append(((object)(this.asArr()))).append(")").ToString();
            }
            else if (this.isNullable())
            {
                return "nullable";
            }
            else if (this.isErr())
            {
                return new java.lang.StringBuffer().append("err(").append(((object)(this.asErr()))).append(")").ToString();
            }
            else
            {
                // Unreachable for instances built by the factories.
                throw schema.runtime.err.SchemaException.err();
            }
        }
        
        public virtual bool eq(StringArrayOrNullableOrError obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((((object)(this)) == ((object)(obj))))
            {
                return true;
            }
            int tempVar = 0;
            // Variants must match before values are compared, so an ARR and an ERR never compare
            // equal even if their values are equal.
            if ((this.variant == obj.variant))
            {
                int tempVar2;
                if ((this.value == null))
                {
                    if ((obj.value != null))
                    {
                        tempVar2 = 0;
                    }
                    else
                    {
                        tempVar2 = 1;
                    }
                }
                else if (((obj.value != null) 
                            && this.value.Equals(obj.value)))
                {
                    tempVar2 = 1;
                }
                else
                {
                    tempVar2 = 0;
                }
                if ((tempVar2 != 0))
                {
                    tempVar = 1;
                }
            }
            return (tempVar != 0);
        }
        
        public override bool Equals(object obj)
        {
            int tempVar = (((obj is StringArrayOrNullableOrError) 
                        && this.eq(((StringArrayOrNullableOrError)(obj)))) ? 1 : 0);
            return (tempVar != 0);
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Per-variant seed: variant 0 gives 1601, 1 gives 1523, 2 gives 1447.
                int v12 = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null))
                {
                    int previous = v12;
                    object part = this.value;
                    v12 = (previous ^ ((this.value is string) ? 
                                com.ms.vjsharp.lang.StringImpl.hashCode(((string)(part))) : 
                                com.ms.vjsharp.lang.ObjectImpl.hashCode(part)));
                }
                else
                {
                    // Only NULLABLE reaches this branch: 1523 XOR TYPE_HASH.
                    v12 = (v12 ^ TYPE_HASH);
                }
                // A zero result is replaced so the cache stays valid.
                this.hash = ((v12 != 0) ? v12 : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
