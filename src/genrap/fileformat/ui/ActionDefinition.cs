/*
 * Holds an immutable description of a UI action made of nine fields. Four are required (type,
 * name, contextMenu, available) and five are optional, with null meaning unset. Objects are built
 * either in one call through create, which checks the required fields, or one field at a time
 * through Constr. Constr's FieldConstr hands out a nested constructor for each field in the fixed
 * order 0 to 8 and collects each result before moving on; dispose then passes the collected values
 * to create. The set methods return a new object and leave the original unchanged. Equality
 * compares field by field, GetHashCode caches a mixed hash, and FieldTraverser exposes the fields
 * by the same 0 to 8 index.
 */
using System;

namespace genrap.fileformat.ui
{
	
	/// <javaclass>genrap.fileformat.ui.ActionDefinition</javaclass>
	/// <javaclass-hash>-1127806903</javaclass-hash>
	public class ActionDefinition : schema.runtime.datatypes.ImmObject
	{
		public const System.String TYPE_NAME = "ActionDefinition";
		public static readonly schema.runtime.types.Schema SCHEMA = null;
		/// <summary>
		/// Seeds the hash mix in GetHashCode and replaces a mixed result of 0, so a stored hash is
		/// never 0.
		/// </summary>
		private const int TYPE_HASH = - 1127806903;
		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed; it is the only field that is not
		/// readonly because it is filled lazily.
		/// </summary>
		private int hash;
		/// <summary>
		/// Field order here is the index order used by FieldConstr and FieldTraverser: type 0, name
		/// 1, contextMenuName 2, toolbarName 3, contextHelp 4, contextMenu 5, icon 6, shortcut 7,
		/// available 8.
		/// </summary>
		private readonly ActionDef type;
		private readonly ActionName name;
		private readonly ActionName contextMenuName;
		private readonly ActionName toolbarName;
		private readonly ContextHelpKey contextHelp;
		private readonly ContextMenuActivatorSets contextMenu;
		private readonly IconType icon;
		private readonly GenRapShortcut shortcut;
		private readonly ActionNonAvailableConditions available;
		
		/// <summary> Direct constructor.
		/// 
		/// No checks are performed. For each field, the actual value must
		/// be a value produced by the constructor for that field.
		/// </summary>
		private ActionDefinition(ActionDef type, ActionName name, ActionName contextMenuName, ActionName toolbarName, ContextHelpKey contextHelp, ContextMenuActivatorSets contextMenu, IconType icon, GenRapShortcut shortcut, ActionNonAvailableConditions available)
		{
			// Starting at 0 makes the first GetHashCode call compute and store the hash, including
			// on every copy made by a set method.
			this.hash = 0;
			this.type = type;
			this.name = name;
			this.contextMenuName = contextMenuName;
			this.toolbarName = toolbarName;
			this.contextHelp = contextHelp;
			this.contextMenu = contextMenu;
			this.icon = icon;
			this.shortcut = shortcut;
			this.available = available;
		}
		
		/// <summary>
		/// Checks each required argument with SchemaException.ensure before building; the OrNull
		/// arguments pass through unchecked, so null leaves that optional field unset.
		/// </summary>
		public static ActionDefinition create(ActionDef type, ActionName name, ActionName contextMenuNameOrNull, ActionName toolbarNameOrNull, ContextHelpKey contextHelpOrNull, ContextMenuActivatorSets contextMenu, IconType iconOrNull, GenRapShortcut shortcutOrNull, ActionNonAvailableConditions available)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(contextMenu != null);
			schema.runtime.err.SchemaException.ensure(available != null);
			
			return new ActionDefinition(type, name, contextMenuNameOrNull, toolbarNameOrNull, contextHelpOrNull, contextMenu, iconOrNull, shortcutOrNull, available);
		}
		
		/// <summary> Returns the value of the type field.</summary>
		public virtual ActionDef getType()
		{
			return this.type;
		}

		/// <summary> Returns the value of the name field.</summary>
		public virtual ActionName getName()
		{
			return this.name;
		}

		/// <summary> Returns the value of the contextMenuName field, or null if the optional field is not set.</summary>
		public virtual ActionName tryGetContextMenuName()
		{
			return this.contextMenuName;
		}

		/// <summary> Returns the value of the toolbarName field, or null if the optional field is not set.</summary>
		public virtual ActionName tryGetToolbarName()
		{
			return this.toolbarName;
		}

		/// <summary> Returns the value of the contextHelp field, or null if the optional field is not set.</summary>
		public virtual ContextHelpKey tryGetContextHelp()
		{
			return this.contextHelp;
		}

		/// <summary> Returns the value of the contextMenu field.</summary>
		public virtual ContextMenuActivatorSets getContextMenu()
		{
			return this.contextMenu;
		}

		/// <summary> Returns the value of the icon field, or null if the optional field is not set.</summary>
		public virtual IconType tryGetIcon()
		{
			return this.icon;
		}

		/// <summary> Returns the value of the shortcut field, or null if the optional field is not set.</summary>
		public virtual GenRapShortcut tryGetShortcut()
		{
			return this.shortcut;
		}

		/// <summary> Returns the value of the available field.</summary>
		public virtual ActionNonAvailableConditions getAvailable()
		{
			return this.available;
		}
		
		/// <summary>
		/// Builds a new object with only type replaced and the other eight fields shared; the
		/// receiver is unchanged and the copy computes its own hash on demand.
		/// </summary>
		public virtual ActionDefinition setType(ActionDef type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			
			return new ActionDefinition(type, name, contextMenuName, toolbarName, contextHelp, contextMenu, icon, shortcut, available);
		}
		
		public virtual ActionDefinition setName(ActionName name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			
			return new ActionDefinition(type, name, contextMenuName, toolbarName, contextHelp, contextMenu, icon, shortcut, available);
		}
		
		/// <summary>
		/// Not checked because the field is optional: passing null returns a copy with
		/// contextMenuName cleared.
		/// </summary>
		public virtual ActionDefinition setContextMenuName(ActionName contextMenuNameOrNull)
		{

			return new ActionDefinition(type, name, contextMenuNameOrNull, toolbarName, contextHelp, contextMenu, icon, shortcut, available);
		}
		
		public virtual ActionDefinition setToolbarName(ActionName toolbarNameOrNull)
		{

			return new ActionDefinition(type, name, contextMenuName, toolbarNameOrNull, contextHelp, contextMenu, icon, shortcut, available);
		}
		
		public virtual ActionDefinition setContextHelp(ContextHelpKey contextHelpOrNull)
		{

			return new ActionDefinition(type, name, contextMenuName, toolbarName, contextHelpOrNull, contextMenu, icon, shortcut, available);
		}
		
		/// <summary>
		/// Required like type, so it is checked again here; otherwise a copy could hold a null that
		/// create would reject.
		/// </summary>
		public virtual ActionDefinition setContextMenu(ContextMenuActivatorSets contextMenu)
		{
			schema.runtime.err.SchemaException.ensure(contextMenu != null);
			
			return new ActionDefinition(type, name, contextMenuName, toolbarName, contextHelp, contextMenu, icon, shortcut, available);
		}
		
		public virtual ActionDefinition setIcon(IconType iconOrNull)
		{

			return new ActionDefinition(type, name, contextMenuName, toolbarName, contextHelp, contextMenu, iconOrNull, shortcut, available);
		}
		
		public virtual ActionDefinition setShortcut(GenRapShortcut shortcutOrNull)
		{

			return new ActionDefinition(type, name, contextMenuName, toolbarName, contextHelp, contextMenu, icon, shortcutOrNull, available);
		}
		
		public virtual ActionDefinition setAvailable(ActionNonAvailableConditions available)
		{
			schema.runtime.err.SchemaException.ensure(available != null);
			
			return new ActionDefinition(type, name, contextMenuName, toolbarName, contextHelp, contextMenu, icon, shortcut, available);
		}
		
		/// <summary>
		/// The type test also rejects null, because a null reference is not an ActionDefinition, so
		/// the cast is never reached for it.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is ActionDefinition && eq((ActionDefinition) obj);
		}
		
		/// <summary>
		/// Returns true at once for the same reference; otherwise equality needs all nine fields to
		/// match.
		/// </summary>
		public virtual bool eq(ActionDefinition obj)
		{
			if (obj == null)
				return false;
			
			if ((System.Object) this == (System.Object) obj)
				return true;
			
			// Fields are compared in field order and the && chain stops at the first field that
			// differs.
			return eqType(this, obj)
			 && eqName(this, obj)
			 && eqContextMenuName(this, obj)
			 && eqToolbarName(this, obj)
			 && eqContextHelp(this, obj)
			 && eqContextMenu(this, obj)
			 && eqIcon(this, obj)
			 && eqShortcut(this, obj)
			 && eqAvailable(this, obj);
		}
		
		/// <summary>
		/// Treats two nulls as equal and one null as unequal, and otherwise uses the field type's
		/// own eq; every field's helper follows this same pattern.
		/// </summary>
		private static bool eqType(ActionDefinition o1, ActionDefinition o2)
		{
			ActionDef a = o1.getType();
			ActionDef b = o2.getType();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqName(ActionDefinition o1, ActionDefinition o2)
		{
			ActionName a = o1.getName();
			ActionName b = o2.getName();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		/// <summary>
		/// Null handling matters for optional fields: two objects that both leave contextMenuName
		/// unset compare equal here.
		/// </summary>
		private static bool eqContextMenuName(ActionDefinition o1, ActionDefinition o2)
		{
			ActionName a = o1.tryGetContextMenuName();
			ActionName b = o2.tryGetContextMenuName();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqToolbarName(ActionDefinition o1, ActionDefinition o2)
		{
			ActionName a = o1.tryGetToolbarName();
			ActionName b = o2.tryGetToolbarName();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqContextHelp(ActionDefinition o1, ActionDefinition o2)
		{
			ContextHelpKey a = o1.tryGetContextHelp();
			ContextHelpKey b = o2.tryGetContextHelp();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqContextMenu(ActionDefinition o1, ActionDefinition o2)
		{
			ContextMenuActivatorSets a = o1.getContextMenu();
			ContextMenuActivatorSets b = o2.getContextMenu();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqIcon(ActionDefinition o1, ActionDefinition o2)
		{
			IconType a = o1.tryGetIcon();
			IconType b = o2.tryGetIcon();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqShortcut(ActionDefinition o1, ActionDefinition o2)
		{
			GenRapShortcut a = o1.tryGetShortcut();
			GenRapShortcut b = o2.tryGetShortcut();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqAvailable(ActionDefinition o1, ActionDefinition o2)
		{
			ActionNonAvailableConditions a = o1.getAvailable();
			ActionNonAvailableConditions b = o2.getAvailable();
			
			if (a == null)
				return b == null;
			if (b == null || !a.eq(b))
				return false;
			return true;
		}
		
		/// <summary>
		/// Produces text of the form {type=..., name=..., contextMenuName=null, ...} with all nine
		/// fields in field order.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("{");
			sb.Append("type").Append("=");
			// Required fields are appended directly because create checks they are non-null.
			sb.Append(getType());
			sb.Append(", ");
			sb.Append("name").Append("=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("contextMenuName").Append("=");
			// The cast to object lets ?? choose between the field and the string "null";
			// StringBuilder.Append with a null object appends nothing, so without it an unset
			// field would show as an empty value.
			sb.Append((System.Object) tryGetContextMenuName() ?? "null");
			sb.Append(", ");
			sb.Append("toolbarName").Append("=");
			sb.Append((System.Object) tryGetToolbarName() ?? "null");
			sb.Append(", ");
			sb.Append("contextHelp").Append("=");
			sb.Append((System.Object) tryGetContextHelp() ?? "null");
			sb.Append(", ");
			sb.Append("contextMenu").Append("=");
			sb.Append(getContextMenu());
			sb.Append(", ");
			sb.Append("icon").Append("=");
			sb.Append((System.Object) tryGetIcon() ?? "null");
			sb.Append(", ");
			sb.Append("shortcut").Append("=");
			sb.Append((System.Object) tryGetShortcut() ?? "null");
			sb.Append(", ");
			sb.Append("available").Append("=");
			sb.Append(getAvailable());
			sb.Append("}");
			
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Computes the hash on the first call and reuses it after that; the fields are
			// readonly, so the stored value stays valid.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash plus a constant for that field is XORed into the running
				// value.
				h ^= this.type.GetHashCode() + (int) (- 605623158);
				h ^= this.name.GetHashCode() + (int) (- 605825061);
				// An unset optional field contributes only its constant, so an unset field and a
				// set one normally hash differently.
				h ^= this.contextMenuName != null?this.contextMenuName.GetHashCode() + (int) (- 566499319):(int) (- 566499319);
				h ^= this.toolbarName != null?this.toolbarName.GetHashCode() + (int) (1311984982):(int) (1311984982);
				h ^= this.contextHelp != null?this.contextHelp.GetHashCode() + (int) (- 606858688):(int) (- 606858688);
				h ^= this.contextMenu.GetHashCode() + (int) (- 606709666);
				h ^= this.icon != null?this.icon.GetHashCode() + (int) (- 605972023):(int) (- 605972023);
				h ^= this.shortcut != null?this.shortcut.GetHashCode() + (int) (- 1841884778):(int) (- 1841884778);
				h ^= this.available.GetHashCode() + (int) (29818745);
				// If the mix happens to be 0, TYPE_HASH is stored instead; storing 0 would look
				// like not yet computed and force a recompute on every call.
				this.hash = h != 0?h:TYPE_HASH;
			}
			
			return this.hash;
		}
		
		/// <summary>
		/// Wraps a FieldTraverser over this object so schema code can walk the fields by index.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			
			schema.runtime.accessors.traversers.StructTraverser structTr;
			structTr = new ActionDefinition.FieldTraverser(this);
			return new schema.runtime.accessors.traversers.SchemaTraverser(structTr);
		}
		
		/// <summary> Returns a new constructor instance for an instance of this type for field constructor
		/// abstraction.
		/// </summary>
		public static Constr constructor()
		{
			// Each call returns a new Constr with fresh state, and each Constr builds one object.
			return new Constr();
		}

		/// <summary>
		/// Usage order: asUntyped, then nine calls, one per field in order, to either
		/// nextFieldConstr or (for optional fields) skipNextOptField, then done, then dispose.
		/// </summary>
		public  class Constr
		{
			public Constr()
			{
			}
			/// <summary> Returns this constructor in an untyped form.
			/// 
			/// A Constr object is stateful, ie. it is not valid to call  <c>nextFieldConstr</c>
			/// if the last constructor returned for a previous <c>nextFieldConstr</c> is
			/// not <c>done</c>.
			/// 
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				schema.runtime.accessors.constructors.UntypedConstr untyped;
				// The FieldConstr shares this Constr's state, so progress made through the untyped
				// view is what dispose later reads.
				untyped = new schema.runtime.accessors.constructors.UntypedConstr(new ActionDefinition.Constr.FieldConstr(this));
				return untyped;
			}
			
			/// <summary> Finish the construction and return the constructed object.   This method must be called
			/// once after all fields has been constructed.
			/// 
			/// </summary>
			/// <throws>  SchemaException If an error occur, ie. if constructor for a field is not done  </throws>
			public virtual ActionDefinition dispose()
			{
				// Requires that done has run, which is when the last field's value is collected.
				schema.runtime.err.SchemaException.ensure(this.isDone);
				
				// Passing the collected values through create checks the required fields once
				// more.
				return ActionDefinition.create(this.typeVal, this.nameVal, this.contextMenuNameVal, this.toolbarNameVal, this.contextHelpVal, this.contextMenuVal, this.iconVal, this.shortcutVal, this.availableVal);
			}
			
			
			/// <summary>
			/// Index of the next field to hand out, from 0 to 9; next minus 1 is the field whose
			/// nested constructor may still be open.
			/// </summary>
			private int next = 0;
			private bool isDone = false;
			/// <summary>
			/// A nested constructor stays non-null only between the moment it is handed out and the
			/// moment its value is collected.
			/// </summary>
			private ActionDef.Constr typeConstrOrNull = null;
			private ActionName.Constr nameConstrOrNull = null;
			private ActionName.Constr contextMenuNameConstrOrNull = null;
			private ActionName.Constr toolbarNameConstrOrNull = null;
			private ContextHelpKey.Constr contextHelpConstrOrNull = null;
			private ContextMenuActivatorSets.Constr contextMenuConstrOrNull = null;
			private IconType.Constr iconConstrOrNull = null;
			private GenRapShortcut.Constr shortcutConstrOrNull = null;
			private ActionNonAvailableConditions.Constr availableConstrOrNull = null;
			
			/// <summary>
			/// Collected field values; a skipped optional field keeps null here.
			/// </summary>
			private ActionDef typeVal;
			private ActionName nameVal;
			private ActionName contextMenuNameVal;
			private ActionName toolbarNameVal;
			private ContextHelpKey contextHelpVal;
			private ContextMenuActivatorSets contextMenuVal;
			private IconType iconVal;
			private GenRapShortcut shortcutVal;
			private ActionNonAvailableConditions availableVal;
			
			
			 public  class FieldConstr:schema.runtime.accessors.constructors.StructConstr
			{
				public FieldConstr(Constr duu)
				{
					this.duu = duu;
				}
				
				/// <summary>
				/// Finishes the field at index next minus 1. Example: after nextFieldConstr handed
				/// out name, next is 2, so this runs case 1 and stores nameConstrOrNull.dispose()
				/// into nameVal.
				/// </summary>
				private void  disposePrevious()
				{
					switch (duu.next - 1)
					{
						
						// Occurs when next is 0, meaning no field has been handed out yet.
						case - 1:
							break;
						
						
						case 0:  {
							// A required field must have had its constructor handed out;
							// skipNextOptField refuses required indices, so skipping one fails.
							schema.runtime.err.SchemaException.ensure(duu.typeConstrOrNull != null);
							duu.typeVal = duu.typeConstrOrNull.dispose();
							// Clearing the reference means each nested constructor is disposed
							// only once.
							duu.typeConstrOrNull = null;
							break;
						}
						
						
						case 1:  {
							schema.runtime.err.SchemaException.ensure(duu.nameConstrOrNull != null);
							duu.nameVal = duu.nameConstrOrNull.dispose();
							duu.nameConstrOrNull = null;
							break;
						}
						
						
						case 2:  {
							// A null constructor here means the field was skipped, so the null
							// value set by skipNextOptField is left as it is.
							if (duu.contextMenuNameConstrOrNull != null)
							{
								duu.contextMenuNameVal = duu.contextMenuNameConstrOrNull.dispose();
								duu.contextMenuNameConstrOrNull = null;
							}
							break;
						}
						
						
						case 3:  {
							if (duu.toolbarNameConstrOrNull != null)
							{
								duu.toolbarNameVal = duu.toolbarNameConstrOrNull.dispose();
								duu.toolbarNameConstrOrNull = null;
							}
							break;
						}
						
						
						case 4:  {
							if (duu.contextHelpConstrOrNull != null)
							{
								duu.contextHelpVal = duu.contextHelpConstrOrNull.dispose();
								duu.contextHelpConstrOrNull = null;
							}
							break;
						}
						
						
						case 5:  {
							schema.runtime.err.SchemaException.ensure(duu.contextMenuConstrOrNull != null);
							duu.contextMenuVal = duu.contextMenuConstrOrNull.dispose();
							duu.contextMenuConstrOrNull = null;
							break;
						}
						
						
						case 6:  {
							if (duu.iconConstrOrNull != null)
							{
								duu.iconVal = duu.iconConstrOrNull.dispose();
								duu.iconConstrOrNull = null;
							}
							break;
						}
						
						
						case 7:  {
							if (duu.shortcutConstrOrNull != null)
							{
								duu.shortcutVal = duu.shortcutConstrOrNull.dispose();
								duu.shortcutConstrOrNull = null;
							}
							break;
						}
						
						
						case 8:  {
							schema.runtime.err.SchemaException.ensure(duu.availableConstrOrNull != null);
							duu.availableVal = duu.availableConstrOrNull.dispose();
							duu.availableConstrOrNull = null;
							break;
						}
						
						
						// Reached when next minus 1 is past 8, meaning the caller went beyond the
						// nine fields.
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Collects the previous field first, then uses the current index and advances it
				/// in one step, so field N's constructor is handed out while next becomes N+1.
				/// </summary>
				public  virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (duu.next++)
					{
						
						
						case 0: 
							duu.typeConstrOrNull = ActionDef.constructor();
							return duu.typeConstrOrNull.asUntyped();
						
						
						case 1: 
							duu.nameConstrOrNull = ActionName.constructor();
							return duu.nameConstrOrNull.asUntyped();
						
						
						case 2: 
							duu.contextMenuNameConstrOrNull = ActionName.constructor();
							return duu.contextMenuNameConstrOrNull.asUntyped();
						
						
						case 3: 
							duu.toolbarNameConstrOrNull = ActionName.constructor();
							return duu.toolbarNameConstrOrNull.asUntyped();
						
						
						case 4: 
							duu.contextHelpConstrOrNull = ContextHelpKey.constructor();
							return duu.contextHelpConstrOrNull.asUntyped();
						
						
						case 5: 
							duu.contextMenuConstrOrNull = ContextMenuActivatorSets.constructor();
							return duu.contextMenuConstrOrNull.asUntyped();
						
						
						case 6: 
							duu.iconConstrOrNull = IconType.constructor();
							return duu.iconConstrOrNull.asUntyped();
						
						
						case 7: 
							duu.shortcutConstrOrNull = GenRapShortcut.constructor();
							return duu.shortcutConstrOrNull.asUntyped();
						
						
						case 8: 
							duu.availableConstrOrNull = ActionNonAvailableConditions.constructor();
							return duu.availableConstrOrNull.asUntyped();
						
						
						// A tenth call lands here because next has reached 9.
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only the optional indices 2, 3, 4, 6 and 7 may be skipped; any other index
				/// reaches the default and throws.
				/// </summary>
				public  virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (duu.next++)
					{
						
						
						case 2: 
							duu.contextMenuNameVal = null;
							break;
						
						
						case 3: 
							duu.toolbarNameVal = null;
							break;
						
						
						case 4: 
							duu.contextHelpVal = null;
							break;
						
						
						case 6: 
							duu.iconVal = null;
							break;
						
						
						case 7: 
							duu.shortcutVal = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field of this type has a default value, so this always throws; isDefault
				/// agrees by returning false.
				/// </summary>
				public  virtual void  skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Needs all nine fields handed out or skipped (next equal to 9) and rejects a
				/// second call.
				/// </summary>
				public  virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(!duu.isDone);
					schema.runtime.err.SchemaException.ensure(duu.next == 9);
					// With next at 9 this collects field 8, available, which no later call would
					// otherwise finish.
					disposePrevious();
					
					duu.isDone = true;
				}
				private Constr duu;
			}
		}
		
		/// <summary>
		/// Read-side counterpart of FieldConstr that uses the same field indices.
		/// </summary>
		public  class FieldTraverser:schema.runtime.accessors.traversers.StructTraverser
		{
			public  virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					
					case 0: 
						return duv.getType().traverser();
					
					
					case 1: 
						return duv.getName().traverser();
					
					
					case 2: 
						// An unset optional field yields null instead of a traverser.
						return duv.tryGetContextMenuName() == null?null:duv.tryGetContextMenuName().traverser();
					
					
					case 3: 
						return duv.tryGetToolbarName() == null?null:duv.tryGetToolbarName().traverser();
					
					
					case 4: 
						return duv.tryGetContextHelp() == null?null:duv.tryGetContextHelp().traverser();
					
					
					case 5: 
						return duv.getContextMenu().traverser();
					
					
					case 6: 
						return duv.tryGetIcon() == null?null:duv.tryGetIcon().traverser();
					
					
					case 7: 
						return duv.tryGetShortcut() == null?null:duv.tryGetShortcut().traverser();
					
					
					case 8: 
						return duv.getAvailable().traverser();
					
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Returns false for every index because no field has a default value.
			/// </summary>
			public  virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(ActionDefinition duv)
			{
				this.duv = duv;
			}
			private ActionDefinition duv;
		}
	} // ActionDefinition
}
