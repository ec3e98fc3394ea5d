/*
 * Holds an immutable edit state made of a flag and an optional input field state, which may be
 * null. The setters return new instances and leave the receiver as it was. Equality compares the
 * flag directly and the state with a null check through its eq method, and the hash is cached
 * after the first call.
 */
namespace seeshell.tree.intf.types
{
    using schema.runtime.err;
    public class EditMode : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1666476781;
        private int hash;
        /// <summary>
        /// Not tied to state: nothing links true to a non-null state or false to null, so callers
        /// may combine the two in any way.
        /// </summary>
        private readonly bool isInEditMode;
        private readonly seeshell.textbox.intf.types.InputFieldState state;
        /// <summary>
        /// Stores both values as given; the factory and setters do not check state for null.
        /// </summary>
        private EditMode(bool isInEditMode, seeshell.textbox.intf.types.InputFieldState state)
        {
            this.hash = 0;
            this.isInEditMode = isInEditMode;
            this.state = state;
        }
        public static seeshell.tree.intf.types.EditMode create(bool isInEditMode, seeshell.textbox.intf.types.InputFieldState stateOrNull)
        {
            SchemaException.ensure(true);
            return new seeshell.tree.intf.types.EditMode(isInEditMode, stateOrNull);
        }
        public virtual bool getIsInEditMode()
        {
            return this.isInEditMode;
        }
        public virtual seeshell.textbox.intf.types.InputFieldState tryGetState()
        {
            return this.state;
        }
        public virtual seeshell.tree.intf.types.EditMode setIsInEditMode(bool isInEditMode)
        {
            SchemaException.ensure(true);
            return new seeshell.tree.intf.types.EditMode(isInEditMode, this.state);
        }
        /// <summary>
        /// Accepts null; unlike setIsInEditMode, it makes no ensure call.
        /// </summary>
        public virtual seeshell.tree.intf.types.EditMode setState(seeshell.textbox.intf.types.InputFieldState stateOrNull)
        {
            return new seeshell.tree.intf.types.EditMode(this.isInEditMode, stateOrNull);
        }
        public override bool Equals(object obj)
        {
            return ((obj is seeshell.tree.intf.types.EditMode) && this.eq(((seeshell.tree.intf.types.EditMode)(obj))));
        }
        public virtual bool eq(seeshell.tree.intf.types.EditMode obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            return ((seeshell.tree.intf.types.EditMode.eqIsInEditMode(this, obj) && seeshell.tree.intf.types.EditMode.eqState(this, obj)) != false);
        }
        private static bool eqIsInEditMode(seeshell.tree.intf.types.EditMode o1, seeshell.tree.intf.types.EditMode o2)
        {
            bool v1 = o1.getIsInEditMode();
            bool v2 = o2.getIsInEditMode();
            // A plain boolean comparison; this field has no null case.
            return (v1 == v2);
        }
        private static bool eqState(seeshell.tree.intf.types.EditMode o1, seeshell.tree.intf.types.EditMode o2)
        {
            seeshell.textbox.intf.types.InputFieldState v1 = o1.tryGetState();
            seeshell.textbox.intf.types.InputFieldState v2 = o2.tryGetState();
            // Two null states are equal; a null and a non-null state are not.
            return   ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))) ;
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            // Uses the StringBuffer boolean overload, so the output looks like {isInEditMode=true,
            // state=...}.
            sb.append("isInEditMode="); sb.append(this.getIsInEditMode());
            sb.append(", ");
            sb.append("state="); sb.append((object)this.tryGetState());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = 1666476781;
                // true and false map to two different constants, so changing only the flag changes
                // the hash.
                h = (h ^ (this.isInEditMode ? 699174188 : -699174189));
                // A null state adds only the bare offset.
                h = (h ^ ((this.state != null) ? (this.state.GetHashCode() + -1595535039) : -1595535039));
                // A zero result is replaced by the seed, so the cache test keeps working.
                this.hash = ((h != 0) ? h : 1666476781);
            }
            return this.hash;
        }
        
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
