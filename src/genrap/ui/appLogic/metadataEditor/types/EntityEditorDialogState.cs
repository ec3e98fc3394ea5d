/*
 * Holds an immutable snapshot of the entity editor dialog: three text inputs, the entity and its
 * SQL mapping, the relationship mappings, the removed attributes and an optional selected
 * attribute name. Instances come only from create, which rejects null in every field except the
 * selected attribute, and from the set* methods, each of which copies all eight fields into a new
 * object with one field replaced. Equality compares the fields one at a time through their own eq
 * methods. The hash is computed on first use and cached in the only mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.metadataEditor.types
{
	using erschema = genrap.odl.intf.types.erschema;
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class EntityEditorDialogState : ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode; it is also the stored value when the combined hash works out to
		/// zero, so the cache never holds 0 once it has been computed.
		/// </summary>
		private const int TYPE_HASH = - 402371911;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; GetHashCode fills it on first use, and it
		/// is the only field that is not readonly.
		/// </summary>
		private int hash = 0;
		private readonly dialog.types.StringInput erName;
		private readonly dialog.types.StringInput mappingName;
		private readonly dialog.types.StringInput namedDriverName;
		private readonly EntitySQLMapping mapping;
		private readonly Entity entity;
		/// <summary>
		/// May be null when no attribute is selected; every other field is non-null for instances
		/// built through create and the set* methods.
		/// </summary>
		private readonly string selectedAttr;
		private readonly erschema.RelsSQLMapping rels;
		private readonly RemovedAttrs removedAttrs;

		/// <summary>
		/// Private, so outside code must go through create, which performs the null checks this
		/// constructor skips.
		/// </summary>
		private EntityEditorDialogState(dialog.types.StringInput erName, dialog.types.StringInput mappingName, dialog.types.StringInput namedDriverName, EntitySQLMapping mapping, Entity entity, string selectedAttr, erschema.RelsSQLMapping rels, RemovedAttrs removedAttrs)
		{
			this.erName = erName;
			this.mappingName = mappingName;
			this.namedDriverName = namedDriverName;
			this.mapping = mapping;
			this.entity = entity;
			this.selectedAttr = selectedAttr;
			this.rels = rels;
			this.removedAttrs = removedAttrs;
		}

		// ---------- Factory methods ----------

		public static EntityEditorDialogState create(dialog.types.StringInput erName, dialog.types.StringInput mappingName, dialog.types.StringInput namedDriverName, EntitySQLMapping mapping, Entity entity, string selectedAttrOrNull, erschema.RelsSQLMapping rels, RemovedAttrs removedAttrs)
		{
			// Each check throws through SchemaException.ensure before any object is built, so a
			// rejected call produces nothing; selectedAttrOrNull is not checked, so null is
			// accepted there.
			SchemaException.ensure(erName != null);
			SchemaException.ensure(mappingName != null);
			SchemaException.ensure(namedDriverName != null);
			SchemaException.ensure(mapping != null);
			SchemaException.ensure(entity != null);
			SchemaException.ensure(rels != null);
			SchemaException.ensure(removedAttrs != null);
			return new EntityEditorDialogState(erName, mappingName, namedDriverName, mapping, entity, selectedAttrOrNull, rels, removedAttrs);
		}

		// ---------- Accessor methods ----------

		public virtual dialog.types.StringInput getErName()
		{
			return erName;
		}

		public virtual dialog.types.StringInput getMappingName()
		{
			return mappingName;
		}

		public virtual dialog.types.StringInput getNamedDriverName()
		{
			return namedDriverName;
		}

		public virtual EntitySQLMapping getMapping()
		{
			return mapping;
		}

		public virtual Entity getEntity()
		{
			return entity;
		}

		/// <summary>
		/// Can return null when no attribute is selected, so callers must check the result before
		/// using it.
		/// </summary>
		public virtual string tryGetSelectedAttr()
		{
			return selectedAttr;
		}

		public virtual erschema.RelsSQLMapping getRels()
		{
			return rels;
		}

		public virtual RemovedAttrs getRemovedAttrs()
		{
			return removedAttrs;
		}

		// ---------- Modifier methods (with-* methods) ----------

		public virtual EntityEditorDialogState setErName(dialog.types.StringInput erName)
		{
			// The receiver is never changed and the result is a new state, so a caller that
			// ignores the return value loses the edit.
			SchemaException.ensure(erName != null);
			return new EntityEditorDialogState(erName, this.mappingName, this.namedDriverName, this.mapping, this.entity, this.selectedAttr, this.rels, this.removedAttrs);
		}

		public virtual EntityEditorDialogState setMappingName(dialog.types.StringInput mappingName)
		{
			SchemaException.ensure(mappingName != null);
			return new EntityEditorDialogState(this.erName, mappingName, this.namedDriverName, this.mapping, this.entity, this.selectedAttr, this.rels, this.removedAttrs);
		}

		public virtual EntityEditorDialogState setNamedDriverName(dialog.types.StringInput namedDriverName)
		{
			SchemaException.ensure(namedDriverName != null);
			return new EntityEditorDialogState(this.erName, this.mappingName, namedDriverName, this.mapping, this.entity, this.selectedAttr, this.rels, this.removedAttrs);
		}

		public virtual EntityEditorDialogState setMapping(EntitySQLMapping mapping)
		{
			SchemaException.ensure(mapping != null);
			return new EntityEditorDialogState(this.erName, this.mappingName, this.namedDriverName, mapping, this.entity, this.selectedAttr, this.rels, this.removedAttrs);
		}

		public virtual EntityEditorDialogState setEntity(Entity entity)
		{
			SchemaException.ensure(entity != null);
			return new EntityEditorDialogState(this.erName, this.mappingName, this.namedDriverName, this.mapping, entity, this.selectedAttr, this.rels, this.removedAttrs);
		}

		/// <summary>
		/// Unlike the other setters there is no null check, because null here clears the selection.
		/// </summary>
		public virtual EntityEditorDialogState setSelectedAttr(string selectedAttrOrNull)
		{
			return new EntityEditorDialogState(this.erName, this.mappingName, this.namedDriverName, this.mapping, this.entity, selectedAttrOrNull, this.rels, this.removedAttrs);
		}

		public virtual EntityEditorDialogState setRels(erschema.RelsSQLMapping rels)
		{
			SchemaException.ensure(rels != null);
			return new EntityEditorDialogState(this.erName, this.mappingName, this.namedDriverName, this.mapping, this.entity, this.selectedAttr, rels, this.removedAttrs);
		}

		public virtual EntityEditorDialogState setRemovedAttrs(RemovedAttrs removedAttrs)
		{
			SchemaException.ensure(removedAttrs != null);
			return new EntityEditorDialogState(this.erName, this.mappingName, this.namedDriverName, this.mapping, this.entity, this.selectedAttr, this.rels, removedAttrs);
		}

		// ---------- equals ----------

		public override bool Equals(object obj)
		{
			// The type check comes before eq, so comparing with null or with another type yields
			// false instead of throwing.
			return obj is EntityEditorDialogState && eq((EntityEditorDialogState)obj);
		}

		public virtual bool eq(EntityEditorDialogState obj)
		{
			if (obj == null)
				return false;
			// The same reference short-circuits the eight field comparisons.
			if (this == obj)
				return true;
			// The field checks run left to right and stop at the first mismatch.
			return eqErName(this, obj) && eqMappingName(this, obj) && eqNamedDriverName(this, obj) && eqMapping(this, obj) && eqEntity(this, obj) && eqSelectedAttr(this, obj) && eqRels(this, obj) && eqRemovedAttrs(this, obj);
		}

		private static bool eqErName(EntityEditorDialogState o1, EntityEditorDialogState o2)
		{
			dialog.types.StringInput x1 = o1.getErName();
			dialog.types.StringInput x2 = o2.getErName();
			// Two nulls count as equal and null against non-null as unequal; otherwise the field's
			// own eq decides. The comparers for the other fields below follow the same pattern.
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !x1.eq(x2))
				return false;
			return true;
		}

		private static bool eqMappingName(EntityEditorDialogState o1, EntityEditorDialogState o2)
		{
			dialog.types.StringInput x1 = o1.getMappingName();
			dialog.types.StringInput x2 = o2.getMappingName();
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !x1.eq(x2))
				return false;
			return true;
		}

		private static bool eqNamedDriverName(EntityEditorDialogState o1, EntityEditorDialogState o2)
		{
			dialog.types.StringInput x1 = o1.getNamedDriverName();
			dialog.types.StringInput x2 = o2.getNamedDriverName();
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !x1.eq(x2))
				return false;
			return true;
		}

		private static bool eqMapping(EntityEditorDialogState o1, EntityEditorDialogState o2)
		{
			EntitySQLMapping x1 = o1.getMapping();
			EntitySQLMapping x2 = o2.getMapping();
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !x1.eq(x2))
				return false;
			return true;
		}

		private static bool eqEntity(EntityEditorDialogState o1, EntityEditorDialogState o2)
		{
			Entity x1 = o1.getEntity();
			Entity x2 = o2.getEntity();
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !x1.eq(x2))
				return false;
			return true;
		}

		private static bool eqSelectedAttr(EntityEditorDialogState o1, EntityEditorDialogState o2)
		{
			string x1 = o1.tryGetSelectedAttr();
			string x2 = o2.tryGetSelectedAttr();
			// The selected attribute is the one field that can be null for instances built through
			// create, and it is compared by string value through StringImpl.equals, not by
			// reference.
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !com.ms.vjsharp.lang.StringImpl.equals(x1, (object)x2))
				return false;
			return true;
		}

		private static bool eqRels(EntityEditorDialogState o1, EntityEditorDialogState o2)
		{
			erschema.RelsSQLMapping x1 = o1.getRels();
			erschema.RelsSQLMapping x2 = o2.getRels();
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !x1.eq(x2))
				return false;
			return true;
		}

		private static bool eqRemovedAttrs(EntityEditorDialogState o1, EntityEditorDialogState o2)
		{
			RemovedAttrs x1 = o1.getRemovedAttrs();
			RemovedAttrs x2 = o2.getRemovedAttrs();
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !x1.eq(x2))
				return false;
			return true;
		}

		// ---------- toString ----------

		public override string ToString()
		{
			// Produces text such as {erName=..., mappingName=..., ..., removedAttrs=...}, with
			// each part taken from that field's own string form.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("erName=").append((object)getErName()).append(", ");
			sb.append("mappingName=").append((object)getMappingName()).append(", ");
			sb.append("namedDriverName=").append((object)getNamedDriverName()).append(", ");
			sb.append("mapping=").append((object)getMapping()).append(", ");
			sb.append("entity=").append((object)getEntity()).append(", ");
			sb.append("selectedAttr=").append(tryGetSelectedAttr()).append(", ");
			sb.append("rels=").append((object)getRels()).append(", ");
			sb.append("removedAttrs=").append((object)getRemovedAttrs());
			sb.append("}");
			return sb.ToString();
		}

		// ---------- hashCode ----------

		public override int GetHashCode()
		{
			// The hash is computed only on the first call and later calls return the cached value;
			// all the fields it reads are readonly, so the cached value stays valid for the life
			// of the object.
			if (hash == 0) {
				int result = TYPE_HASH;
				// Each field's hash is shifted by its own fixed offset and then XORed in; these
				// fields can be dereferenced directly because create and the setters reject null
				// for them.
				result ^= erName.GetHashCode() + 1674782248;
				result ^= mappingName.GetHashCode() + -1684604631;
				result ^= namedDriverName.GetHashCode() + 1923687324;
				result ^= mapping.GetHashCode() + -1566115458;
				result ^= entity.GetHashCode() + 1672228147;
				// A null selection contributes only its offset constant, so no null is
				// dereferenced here.
				result ^= selectedAttr != null ? com.ms.vjsharp.lang.StringImpl.hashCode(selectedAttr) + -188053380 : -188053380;
				result ^= rels.GetHashCode() + -605702070;
				result ^= removedAttrs.GetHashCode() + 1153213810;
				// If the XORs cancel out to 0, TYPE_HASH is stored instead, because a stored 0
				// would look uncomputed and force recomputation on every call.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		// ---------- clone ----------

		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// base.MemberwiseClone makes a shallow copy, so the clone shares every field reference
			// and any hash value already cached.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
