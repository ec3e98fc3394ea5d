/*
 * RepositoryActionsEnabled holds six independent boolean flags (addLink, delete, edit, editLabel,
 * pasteNode and isOpen) as an immutable value. It is built with create and changed only through
 * setters, each returning a new copy with one flag replaced. Two instances are equal exactly when
 * all six flags match. The hash folds each flag in with one of its own two constants and caches
 * the result.
 */
using System;
using System.Runtime.CompilerServices;
using genrap.logic.intf.appliers;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RepositoryActionsEnabled : ImmObject
	{
		private const int TYPE_HASH = 568161678;
		/// <summary>
		/// Cached hash. Zero means not computed.
		/// </summary>
		private int hash;
		private readonly bool addLink;
		private readonly bool delete;
		private readonly bool edit;
		private readonly bool editLabel;
		private readonly bool pasteNode;
		private readonly bool isOpen;
		
		/// <summary>
		/// Argument order here and in create is addLink, delete, edit, editLabel, pasteNode,
		/// isOpen. Each setter passes the five unchanged flags in this same order, so reordering
		/// parameters means updating all six setters.
		/// </summary>
		private RepositoryActionsEnabled(bool addLink, bool delete, bool edit, bool editLabel, bool pasteNode, bool isOpen)
		{
			this.hash = 0;
			this.addLink = addLink;
			this.delete = delete;
			this.edit = edit;
			this.editLabel = editLabel;
			this.pasteNode = pasteNode;
			this.isOpen = isOpen;
		}
		
		public static RepositoryActionsEnabled create(bool addLink, bool delete, bool edit, bool editLabel, bool pasteNode, bool isOpen)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RepositoryActionsEnabled(addLink, delete, edit, editLabel, pasteNode, isOpen);
		}
		
		public virtual bool getAddLink()
		{
			return this.addLink;
		}
		
		public virtual bool getDelete()
		{
			return this.delete;
		}
		
		public virtual bool getEdit()
		{
			return this.edit;
		}
		
		public virtual bool getEditLabel()
		{
			return this.editLabel;
		}
		
		public virtual bool getPasteNode()
		{
			return this.pasteNode;
		}
		
		public virtual bool getIsOpen()
		{
			return this.isOpen;
		}
		
		/// <summary>
		/// Returns a new instance with only addLink changed. For example, setAddLink(true) on an
		/// all-false value gives a value equal to create(true, false, false, false, false, false).
		/// </summary>
		public virtual RepositoryActionsEnabled setAddLink(bool addLink)
		{
			SchemaException.ensure(true);
			return new RepositoryActionsEnabled(addLink, this.delete, this.edit, this.editLabel, this.pasteNode, this.isOpen);
		}
		
		public virtual RepositoryActionsEnabled setDelete(bool delete)
		{
			SchemaException.ensure(true);
			return new RepositoryActionsEnabled(this.addLink, delete, this.edit, this.editLabel, this.pasteNode, this.isOpen);
		}
		
		public virtual RepositoryActionsEnabled setEdit(bool edit)
		{
			SchemaException.ensure(true);
			return new RepositoryActionsEnabled(this.addLink, this.delete, edit, this.editLabel, this.pasteNode, this.isOpen);
		}
		
		public virtual RepositoryActionsEnabled setEditLabel(bool editLabel)
		{
			SchemaException.ensure(true);
			return new RepositoryActionsEnabled(this.addLink, this.delete, this.edit, editLabel, this.pasteNode, this.isOpen);
		}
		
		public virtual RepositoryActionsEnabled setPasteNode(bool pasteNode)
		{
			SchemaException.ensure(true);
			return new RepositoryActionsEnabled(this.addLink, this.delete, this.edit, this.editLabel, pasteNode, this.isOpen);
		}
		
		public virtual RepositoryActionsEnabled setIsOpen(bool isOpen)
		{
			SchemaException.ensure(true);
			return new RepositoryActionsEnabled(this.addLink, this.delete, this.edit, this.editLabel, this.pasteNode, isOpen);
		}
		
		public override bool Equals(object obj)
		{
			return obj is RepositoryActionsEnabled && this.eq((RepositoryActionsEnabled)obj);
		}
		
		/// <summary>
		/// Compares the six flags in declaration order and stops at the first difference. Null
		/// gives false, and the same reference gives true at once.
		/// </summary>
		public virtual bool eq(RepositoryActionsEnabled obj)
		{
			if (null == obj)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return RepositoryActionsEnabled.eqAddLink(this, obj) && RepositoryActionsEnabled.eqDelete(this, obj) && RepositoryActionsEnabled.eqEdit(this, obj) && RepositoryActionsEnabled.eqEditLabel(this, obj) && RepositoryActionsEnabled.eqPasteNode(this, obj) && RepositoryActionsEnabled.eqIsOpen(this, obj);
		}
		
		private static bool eqAddLink(RepositoryActionsEnabled o1, RepositoryActionsEnabled o2)
		{
			bool o1AddLink = o1.getAddLink();
			bool o2AddLink = o2.getAddLink();
			return o1AddLink == o2AddLink;
		}
		
		private static bool eqDelete(RepositoryActionsEnabled o1, RepositoryActionsEnabled o2)
		{
			bool o1Delete = o1.getDelete();
			bool o2Delete = o2.getDelete();
			return o1Delete == o2Delete;
		}
		
		private static bool eqEdit(RepositoryActionsEnabled o1, RepositoryActionsEnabled o2)
		{
			bool o1Edit = o1.getEdit();
			bool o2Edit = o2.getEdit();
			return o1Edit == o2Edit;
		}
		
		private static bool eqEditLabel(RepositoryActionsEnabled o1, RepositoryActionsEnabled o2)
		{
			bool o1EditLabel = o1.getEditLabel();
			bool o2EditLabel = o2.getEditLabel();
			return o1EditLabel == o2EditLabel;
		}
		
		private static bool eqPasteNode(RepositoryActionsEnabled o1, RepositoryActionsEnabled o2)
		{
			bool o1PasteNode = o1.getPasteNode();
			bool o2PasteNode = o2.getPasteNode();
			return o1PasteNode == o2PasteNode;
		}
		
		private static bool eqIsOpen(RepositoryActionsEnabled o1, RepositoryActionsEnabled o2)
		{
			bool o1IsOpen = o1.getIsOpen();
			bool o2IsOpen = o2.getIsOpen();
			return o1IsOpen == o2IsOpen;
		}
		
		/// <summary>
		/// Fields appear as name=value pairs in declaration order, separated by ", " and wrapped in
		/// braces.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer strBuf = new StringBuffer();
			strBuf.append("{");
			strBuf.append("addLink=");
			strBuf.append(this.getAddLink());
			strBuf.append(", ");
			strBuf.append("delete=");
			strBuf.append(this.getDelete());
			strBuf.append(", ");
			strBuf.append("edit=");
			strBuf.append(this.getEdit());
			strBuf.append(", ");
			strBuf.append("editLabel=");
			strBuf.append(this.getEditLabel());
			strBuf.append(", ");
			strBuf.append("pasteNode=");
			strBuf.append(this.getPasteNode());
			strBuf.append(", ");
			strBuf.append("isOpen=");
			strBuf.append(this.getIsOpen());
			strBuf.append("}");
			return strBuf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				// For every flag, the constant used when false is the bitwise complement of the
				// one used when true (~742474987 is -742474988), so flipping one flag flips every
				// bit of that flag's term. Because XOR is order-independent, the result does not
				// depend on the order in which flags are folded in.
				hash ^= this.addLink?742474987:- 742474988;
				hash ^= this.delete?1635045115:- 1635045116;
				hash ^= this.edit?- 606090406:606090405;
				hash ^= this.editLabel?- 1120416838:1120416837;
				hash ^= this.pasteNode?- 153406491:153406490;
				hash ^= this.isOpen?1790266340:- 1790266341;
				// A zero XOR result is stored as TYPE_HASH, so zero keeps meaning not computed and
				// the block is not re-run on later calls.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
