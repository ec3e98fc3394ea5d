/*
 * Carries the outcome of setting a server as one of three cases. ok and cancel carry nothing and
 * are shared instances, while error wraps a SetServerError. An integer tag picks the case, isOk,
 * isError and isCancel test it, and asError checks it before casting. Equality, hashing and text
 * all branch on the tag.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.server;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.server
{
	
	public class SetServerResult : ImmObject
	{
        // *** Class fields *************************
        
        private static readonly SetServerResult CONST_OK = new SetServerResult(CONST_OK_);
        
        private static readonly SetServerResult CONST_CANCEL = new SetServerResult(CONST_CANCEL_);
        
        
        // *** Fields *******************************
        
        private int hash;
        
        /// <summary>
        /// 0 for ok, 1 for error and 2 for cancel.
        /// </summary>
        private readonly int variant;
        
        private readonly System.Object value_Renamed;
		
		
		// *** Constructor **************************
		
        private SetServerResult(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value_Renamed = null;
        }
        
        private SetServerResult(int variant, System.Object value_Renamed)
        {
            this.hash = 0;
            // Only createError reaches this constructor, so a null SetServerError is caught here.
            SchemaException.ensure(value_Renamed != null);
            this.variant = variant;
            this.value_Renamed = value_Renamed;
        }
		
		
		// *** Factory Methods **********************
		
        public static SetServerResult createOk()
        {
            // Every call returns the same object, so ok results also match by reference in eq.
            return CONST_OK;
        }
        
        public static SetServerResult createError(SetServerError value_Renamed)
        {
            return new SetServerResult(CONST_ERROR_, value_Renamed);
        }
        
        public static SetServerResult createCancel()
        {
            return CONST_CANCEL;
        }
		
		
		// *** Observers ****************************
		
        public virtual bool isOk()
        {
            return this.variant == CONST_OK_;
        }
        
        public virtual bool isError()
        {
            return this.variant == CONST_ERROR_;
        }
        
        public virtual SetServerError asError()
        {
            // asError on ok or cancel fails this check instead of returning the null payload those
            // cases hold.
            SchemaException.ensure(isError());
            return (SetServerError) this.value_Renamed;
        }
        
        public virtual bool isCancel()
        {
            return this.variant == CONST_CANCEL_;
        }
        
        public virtual void match()
        {
            if (isOk()){return;}
            if (isError()){return;}
            if (isCancel()){return;}
            throw ocean.common.Err.errM(this);
        }
        
        public virtual void matchUnpack()
        {
            // Only error has a payload to unpack; ok and cancel have nothing to do, and any other
            // tag throws.
            if (isOk()){}
            else if (isError()){asError();}
            else if (isCancel()){}
            else throw ocean.common.Err.errM(this);
        }
        
        public  override System.String ToString()
        {
            if (isOk()){return "ok";}
            // Prints error(...) with the SetServerError's own text, for example
            // error(other(text)).
            if (isError()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("error(")).Append(this.asError())).Append(")").ToString();}
            if (isCancel()){return "cancel";}
            throw SchemaException.err();
        }
        
        public virtual bool eq(SetServerResult obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            if (this == obj)
            {
                return true;
            }
            
            // Two error results compare their SetServerError payloads through Equals, which then
            // compares the tags and payloads held there.
            return this.variant == obj.variant && (this.value_Renamed == null
                ? obj.value_Renamed == null
                : obj.value_Renamed != null && this.value_Renamed.Equals(obj.value_Renamed));
        }
		
        public  override bool Equals(System.Object obj)
        {
            return obj is SetServerResult && this.eq((SetServerResult) obj);
        }

        public  override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds from the tag with 0x4f = 79 and 0x641 = 1601: ok gives 1601, error gives
                // 1*(1-79)+1601 = 1523 and cancel gives 2*(2-79)+1601 = 1447.
                int a = this.variant * (this.variant - 0x4f) + 0x641;
                if (this.value_Renamed != null)
                {
                    int __temp0 = a;
                    System.Object value_Renamed_ = this.value_Renamed;
                    a = __temp0 ^ (!(value_Renamed_ is System.String) ? ObjectImpl.hashCode((System.Object) value_Renamed_) : StringImpl.hashCode((System.String) value_Renamed_));
                }
                else
                {
                    // ok and cancel have no payload, so they mix in TYPE_HASH instead.
                    a ^= TYPE_HASH;
                }
                // A 0 result would read as uncomputed, so it is replaced by TYPE_HASH.
                this.hash = a != 0 ? a : TYPE_HASH;
            }
            return this.hash;
        }
        
		// *** JavaObj Methods **********************

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		
		
        // *** Constants ****************************

        private const int CONST_OK_ = 0;
        
        private const int CONST_ERROR_ = 1;
        
        private const int CONST_CANCEL_ = 2;
        
        private const int TYPE_HASH = -886740318;
        

		static SetServerResult()
		{
			// Assigns the two shared instances before createOk or createCancel can return them.
			CONST_OK = new SetServerResult(CONST_OK_);
			CONST_CANCEL = new SetServerResult(CONST_CANCEL_);
		}
	}
}
