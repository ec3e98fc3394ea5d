/*
 * Holds six required values as one immutable record: a document, an application state, a
 * repository option, a full configuration, a main menu view and a dictionary. Instances come only
 * from create, which rejects any null through SchemaException.ensure. Each set method returns a
 * fresh copy with one value replaced and leaves the receiver untouched, so a held reference never
 * sees later changes. Equality compares the six values pairwise through their own eq methods, and
 * the hash code is derived from the same six values on first use and then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.logic.intf.appliers
{
	
	public class AppDoc : ImmObject {
		private const int TYPE_HASH = 1967734647;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is not readonly so that GetHashCode
		/// can fill it in on first use; every instance returned by a setter starts again at 0.
		/// </summary>
		private int hash;
		
		private readonly genrap.logic.intf.appliers.DocumentDoc document;
		
		private readonly genrap.logic.intf.appliers.AppState appState;
		
		private readonly genrap.logic.intf.appliers.RepositoryDocOption repository;
		
		private readonly genrap.config.FullConfig config;
		
		private readonly genrap.config.ui.types.FullMenuView mainMenu;
		
		private readonly genrap.lang.Dictionary dictionary;
		
		/// <summary>
		/// Private, so create and the set methods are the only ways to build an instance, and they
		/// perform the null checks this constructor omits.
		/// </summary>
		private AppDoc(genrap.logic.intf.appliers.DocumentDoc document, genrap.logic.intf.appliers.AppState appState, genrap.logic.intf.appliers.RepositoryDocOption repository, genrap.config.FullConfig config, genrap.config.ui.types.FullMenuView mainMenu, genrap.lang.Dictionary dictionary) {
			hash = 0;
			this.document = document;
			this.appState = appState;
			this.repository = repository;
			this.config = config;
			this.mainMenu = mainMenu;
			this.dictionary = dictionary;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure on the first null argument, checked in parameter
		/// order, before any object is built.
		/// </summary>
		public static genrap.logic.intf.appliers.AppDoc create(genrap.logic.intf.appliers.DocumentDoc document, genrap.logic.intf.appliers.AppState appState, genrap.logic.intf.appliers.RepositoryDocOption repository, genrap.config.FullConfig config, genrap.config.ui.types.FullMenuView mainMenu, genrap.lang.Dictionary dictionary) {
			SchemaException.ensure((document != null));
			SchemaException.ensure((appState != null));
			SchemaException.ensure((repository != null));
			SchemaException.ensure((config != null));
			SchemaException.ensure((mainMenu != null));
			SchemaException.ensure((dictionary != null));
			return new AppDoc(document, appState, repository, config, mainMenu, dictionary);
		}
		
		public virtual genrap.logic.intf.appliers.DocumentDoc getDocument() {
			return this.document;
		}
		
		public virtual genrap.logic.intf.appliers.AppState getAppState() {
			return this.appState;
		}
		
		public virtual genrap.logic.intf.appliers.RepositoryDocOption getRepository() {
			return this.repository;
		}
		
		public virtual genrap.config.FullConfig getConfig() {
			return this.config;
		}
		
		public virtual genrap.config.ui.types.FullMenuView getMainMenu() {
			return this.mainMenu;
		}
		
		public virtual genrap.lang.Dictionary getDictionary() {
			return this.dictionary;
		}
		
		/// <summary>
		/// Returns a new instance with the document swapped and the other five values shared by
		/// reference, while the receiver keeps its old document. The other five set methods follow
		/// the same pattern for their own value.
		/// </summary>
		public virtual genrap.logic.intf.appliers.AppDoc setDocument(genrap.logic.intf.appliers.DocumentDoc document) {
			SchemaException.ensure((document != null));
			return new AppDoc(document, this.appState, this.repository, this.config, this.mainMenu, this.dictionary);
		}
		
		public virtual genrap.logic.intf.appliers.AppDoc setAppState(genrap.logic.intf.appliers.AppState appState) {
			SchemaException.ensure((appState != null));
			return new AppDoc(this.document, appState, this.repository, this.config, this.mainMenu, this.dictionary);
		}
		
		public virtual genrap.logic.intf.appliers.AppDoc setRepository(genrap.logic.intf.appliers.RepositoryDocOption repository) {
			SchemaException.ensure((repository != null));
			return new AppDoc(this.document, this.appState, repository, this.config, this.mainMenu, this.dictionary);
		}
		
		public virtual genrap.logic.intf.appliers.AppDoc setConfig(genrap.config.FullConfig config) {
			SchemaException.ensure((config != null));
			return new AppDoc(this.document, this.appState, this.repository, config, this.mainMenu, this.dictionary);
		}
		
		public virtual genrap.logic.intf.appliers.AppDoc setMainMenu(genrap.config.ui.types.FullMenuView mainMenu) {
			SchemaException.ensure((mainMenu != null));
			return new AppDoc(this.document, this.appState, this.repository, this.config, mainMenu, this.dictionary);
		}
		
		public virtual genrap.logic.intf.appliers.AppDoc setDictionary(genrap.lang.Dictionary dictionary) {
			SchemaException.ensure((dictionary != null));
			return new AppDoc(this.document, this.appState, this.repository, this.config, this.mainMenu, dictionary);
		}

		/// <summary>
		/// Uses an is test, so an instance of a subclass can compare equal to an AppDoc that holds
		/// the same six values.
		/// </summary>
		public override bool Equals(object obj) {
			return ((obj is genrap.logic.intf.appliers.AppDoc) && eq((genrap.logic.intf.appliers.AppDoc)obj));
		}
		
		/// <summary>
		/// Reference identity returns true at once. Otherwise the six field comparisons run in
		/// declaration order, and &amp;&amp; stops at the first mismatch, so the remaining eq calls
		/// are skipped.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.AppDoc obj) {
			if ((obj == null)) return false;
			if ((((object)this) == ((object)obj))) return true;
			return (
			genrap.logic.intf.appliers.AppDoc.eqDocument(this, obj) && 
			genrap.logic.intf.appliers.AppDoc.eqAppState(this, obj) && 
			genrap.logic.intf.appliers.AppDoc.eqRepository(this, obj) && 
			genrap.logic.intf.appliers.AppDoc.eqConfig(this, obj) && 
			genrap.logic.intf.appliers.AppDoc.eqMainMenu(this, obj) && 
			genrap.logic.intf.appliers.AppDoc.eqDictionary(this, obj)
		);
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls give true, exactly one null gives false, and otherwise
		/// the value's own eq decides. Instances built through create never hold null, so in
		/// practice this reduces to v1.eq(v2). The other eq helpers below have the same shape.
		/// </summary>
		private static bool eqDocument(genrap.logic.intf.appliers.AppDoc o1, genrap.logic.intf.appliers.AppDoc o2) {
			genrap.logic.intf.appliers.DocumentDoc v1 = o1.getDocument();
			genrap.logic.intf.appliers.DocumentDoc v2 = o2.getDocument();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}
		
		private static bool eqAppState(genrap.logic.intf.appliers.AppDoc o1, genrap.logic.intf.appliers.AppDoc o2) {
			genrap.logic.intf.appliers.AppState v1 = o1.getAppState();
			genrap.logic.intf.appliers.AppState v2 = o2.getAppState();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}
		
		private static bool eqRepository(genrap.logic.intf.appliers.AppDoc o1, genrap.logic.intf.appliers.AppDoc o2) {
			genrap.logic.intf.appliers.RepositoryDocOption v1 = o1.getRepository();
			genrap.logic.intf.appliers.RepositoryDocOption v2 = o2.getRepository();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}
		
		private static bool eqConfig(genrap.logic.intf.appliers.AppDoc o1, genrap.logic.intf.appliers.AppDoc o2) {
			genrap.config.FullConfig v1 = o1.getConfig();
			genrap.config.FullConfig v2 = o2.getConfig();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}
		
		private static bool eqMainMenu(genrap.logic.intf.appliers.AppDoc o1, genrap.logic.intf.appliers.AppDoc o2) {
			genrap.config.ui.types.FullMenuView v1 = o1.getMainMenu();
			genrap.config.ui.types.FullMenuView v2 = o2.getMainMenu();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}
		
		private static bool eqDictionary(genrap.logic.intf.appliers.AppDoc o1, genrap.logic.intf.appliers.AppDoc o2) {
			genrap.lang.Dictionary v1 = o1.getDictionary();
			genrap.lang.Dictionary v2 = o2.getDictionary();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}

		/// <summary>
		/// Builds text such as {document=..., appState=..., ...}, listing all six values in
		/// declaration order, each rendered by its own string conversion.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("document=");
			sb.append(((object)this.getDocument()));
			sb.append(", ");
			sb.append("appState=");
			sb.append(((object)this.getAppState()));
			sb.append(", ");
			sb.append("repository=");
			sb.append(((object)this.getRepository()));
			sb.append(", ");
			sb.append("config=");
			sb.append(((object)this.getConfig()));
			sb.append(", ");
			sb.append("mainMenu=");
			sb.append(((object)this.getMainMenu()));
			sb.append(", ");
			sb.append("dictionary=");
			sb.append(((object)this.getDictionary()));
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant, so equal
		/// hashes in different slots do not simply cancel. Field hashes are read without null
		/// checks, which relies on create and the setters. The additions wrap under the default
		/// unchecked int arithmetic.
		/// </summary>
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int i = TYPE_HASH;
				i ^= (this.document.GetHashCode() + -637663637);
				i ^= (this.appState.GetHashCode() + -342639552);
				i ^= (this.repository.GetHashCode() + -143655782);
				i ^= (this.config.GetHashCode() + 1615711378);
				i ^= (this.mainMenu.GetHashCode() + -1508032504);
				i ^= (this.dictionary.GetHashCode() + -1647406618);
				// A result of 0 is replaced by TYPE_HASH because 0 marks the cache as empty;
				// storing 0 would force a recomputation on every call.
				this.hash = ((i != 0) ? i : TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// The attributes declare CloneNotSupportedException in the Java manner. The result comes
		/// from base.MemberwiseClone, a shallow copy that shares all six field objects and copies
		/// the cached hash as it stands.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(((object)this));
			return base.MemberwiseClone();
		}
	}
}
