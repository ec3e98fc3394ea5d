/*
 * Bundles eight values into one immutable object: a Configuration, a config-file path option, a
 * quiet-mode flag, menu and toolbar views, icon and shortcut mappings, and action definitions.
 * Instances come only from create or from the set methods. Each of these checks its argument and
 * returns a fresh FullConfig with one field replaced, so no instance changes after construction.
 * Equality compares all eight fields through their own eq methods. GetHashCode combines the
 * fields' hashes once and caches the result in the one field that is not readonly.
 */
namespace genrap.config
{
using System;
using System.Runtime.CompilerServices;
using ocean.common;
using genrap.config.ui.types;
using schema.runtime;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;

      public class FullConfig : ImmObject
      {
      /// <summary>
      /// This factory is the only public way to build an instance from scratch. Every reference
      /// argument is checked non-null through SchemaException.ensure, so the fields of any
      /// FullConfig are non-null, and GetHashCode relies on that. The check for quietMode is a
      /// constant true, since a bool cannot be null.
      /// </summary>
      public static FullConfig create(Configuration config, FSPathOption configFile, bool quietMode, MainMenuView mainMenuState, AppToolbarsView toolbar, IconMappings icons, GenRapShortCutMappings shortcuts, ActionDefinitions actions)
      {
        SchemaException.ensure ( config != null );
        SchemaException.ensure ( configFile != null );
        SchemaException.ensure ( true );
        SchemaException.ensure ( mainMenuState != null );
        SchemaException.ensure ( toolbar != null );
        SchemaException.ensure ( icons != null );
        SchemaException.ensure ( shortcuts != null );
        SchemaException.ensure ( actions != null );
        return new FullConfig ( config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      /// <summary>
      /// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0 as a
      /// result.
      /// </summary>
      private int hash = 0;
      /// <summary>
      /// Seed for the hash mix, and also the value stored instead of 0 when the mix happens to
      /// produce 0.
      /// </summary>
      private const int TYPE_HASH = 740296401;
      
      private readonly Configuration config;
      private readonly FSPathOption configFile;
      private readonly bool quietMode;
      private readonly MainMenuView mainMenuState;
      private readonly AppToolbarsView toolbar;
      private readonly IconMappings icons;
      private readonly GenRapShortCutMappings shortcuts;
      private readonly ActionDefinitions actions;
      
      /// <summary>
      /// Private so that all construction goes through create or the set methods, which do the null
      /// checks; it stores its arguments without checking them.
      /// </summary>
      private FullConfig(Configuration config, FSPathOption configFile, bool quietMode, MainMenuView mainMenuState, AppToolbarsView toolbar, IconMappings icons, GenRapShortCutMappings shortcuts, ActionDefinitions actions)
      {
        
        this.config = config;
        this.configFile = configFile;
        this.quietMode = quietMode;
        this.mainMenuState = mainMenuState;
        this.toolbar = toolbar;
        this.icons = icons;
        this.shortcuts = shortcuts;
        this.actions = actions;
      }
      
      public virtual Configuration getConfig() {
        return this.config;
      }
      
      public virtual FSPathOption getConfigFile() {
        return configFile;
      }
      
      public virtual bool getQuietMode() {
        return quietMode;
      }
      
      public virtual MainMenuView getMainMenuState() {
        return mainMenuState;
      }
      
      public virtual AppToolbarsView getToolbar() {
        return toolbar;
      }
      
      public virtual IconMappings getIcons() {
        return icons;
      }
      
      public virtual GenRapShortCutMappings getShortcuts() {
        return shortcuts;
      }
      
      public virtual ActionDefinitions getActions() {
        return actions;
      }
      
      /// <summary>
      /// Each set method returns a new instance with only the named field replaced and the other
      /// seven carried over, leaving this instance unchanged, so callers must use the return value.
      /// The argument gets the same non-null check as in create.
      /// </summary>
      public virtual FullConfig setConfig(Configuration config) {
        SchemaException.ensure ( config != null );
        return new FullConfig ( config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      public virtual FullConfig setConfigFile(FSPathOption configFile) {
        SchemaException.ensure ( configFile != null );
        return new FullConfig ( this.config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      public virtual FullConfig setQuietMode(bool quietMode) {
        SchemaException.ensure ( true );
        return new FullConfig ( this.config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      public virtual FullConfig setMainMenuState(MainMenuView mainMenuState) {
        SchemaException.ensure ( mainMenuState != null );
        return new FullConfig ( this.config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      public virtual FullConfig setToolbar(AppToolbarsView toolbar) {
        SchemaException.ensure ( toolbar != null );
        return new FullConfig ( this.config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      public virtual FullConfig setIcons(IconMappings icons) {
        SchemaException.ensure ( icons != null );
        return new FullConfig ( this.config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      public virtual FullConfig setShortcuts(GenRapShortCutMappings shortcuts) {
        SchemaException.ensure ( shortcuts != null );
        return new FullConfig ( this.config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      public virtual FullConfig setActions(ActionDefinitions actions) {
        SchemaException.ensure ( actions != null );
        return new FullConfig ( this.config, configFile, quietMode, mainMenuState, toolbar, icons, shortcuts, actions );
      }
      
      /// <summary>
      /// Accepts only FullConfig instances, subclasses included; anything else, including null, is
      /// unequal.
      /// </summary>
      public override bool Equals(Object obj)
      {
        return ( ( obj is FullConfig ) && (eq ( (FullConfig)obj ) ) );
      }
      
      /// <summary>
      /// Returns false for null and true at once for the same reference. Otherwise all eight fields
      /// must match, and comparison stops at the first mismatch in the order listed.
      /// </summary>
      public virtual bool eq(FullConfig obj)
      {
        if ( obj == null ) return false;
        if ( this == obj ) return true;
        
        return eqConfig ( this, obj ) && eqConfigFile ( this, obj ) && eqQuietMode ( this, obj ) && eqMainMenuState ( this, obj ) && eqToolbar ( this, obj ) && eqIcons ( this, obj ) && eqShortcuts ( this, obj ) && eqActions ( this, obj );
      }

      /// <summary>
      /// Treats two nulls as equal and a single null as unequal, then defers to the field type's
      /// own eq. The other helpers below follow the same pattern except eqQuietMode, which compares
      /// the bools directly.
      /// </summary>
      private static bool eqConfig(FullConfig /*!*/ o1, FullConfig /*!*/ o2)
      {
        Configuration a = o1.getConfig(), b = o2.getConfig();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }
      
      private static bool eqConfigFile(FullConfig /*!*/ o1, FullConfig /*!*/ o2)
      {
        FSPathOption a = o1.getConfigFile(), b = o2.getConfigFile();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }
      
      private static bool eqQuietMode(FullConfig /*!*/ o1, FullConfig /*!*/ o2)
      {
        bool a = o1.getQuietMode(), b = o2.getQuietMode();
        return a == b;
      }
      
      private static bool eqMainMenuState(FullConfig /*!*/ o1, FullConfig /*!*/ o2)
      {
        MainMenuView a = o1.getMainMenuState(), b = o2.getMainMenuState();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }
      
      private static bool eqToolbar(FullConfig /*!*/ o1, FullConfig /*!*/ o2)
      {
        AppToolbarsView a = o1.getToolbar(), b = o2.getToolbar();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }
      
      private static bool eqIcons(FullConfig /*!*/ o1, FullConfig /*!*/ o2)
      {
        IconMappings a = o1.getIcons(), b = o2.getIcons();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }
      
      private static bool eqShortcuts(FullConfig /*!*/ o1, FullConfig /*!*/ o2)
      {
        GenRapShortCutMappings a = o1.getShortcuts(), b = o2.getShortcuts();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }
      
      private static bool eqActions(FullConfig /*!*/ o1, FullConfig /*!*/ o2)
      {
        ActionDefinitions a = o1.getActions(), b = o2.getActions();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.eq(b);
      }

      /// <summary>
      /// Produces a brace-wrapped, comma-separated list of name=value pairs in field order, such as
      /// "{config=..., configFile=..., quietMode=true, ...}", with each field in its own string
      /// form.
      /// </summary>
      public override String ToString() {
        StringBuffer s = new StringBuffer();
        s.append("{");
        s.append("config=");
        s.append(this.getConfig());
        s.append(", ");
        s.append("configFile=");
        s.append(this.getConfigFile());
        s.append(", ");
        s.append("quietMode=");
        s.append(this.getQuietMode());
        s.append(", ");
        s.append("mainMenuState=");
        s.append(this.getMainMenuState());
        s.append(", ");
        s.append("toolbar=");
        s.append(this.getToolbar());
        s.append(", ");
        s.append("icons=");
        s.append(this.getIcons());
        s.append(", ");
        s.append("shortcuts=");
        s.append(this.getShortcuts());
        s.append(", ");
        s.append("actions=");
        s.append(this.getActions());
        s.append("}");
        return s.ToString();
      }
      
      public override int GetHashCode()
      {
        // Computed on the first call and reused afterward, which holds only because every field is
        // readonly and the instance never changes.
        if ( hash == 0 ) {
          Int32 h = TYPE_HASH;
          // Each field's hash is offset by its own constant before the XOR, so two fields with
          // equal hashes do not cancel each other out. The additions wrap on overflow in C#'s
          // default unchecked context.
          h = h ^ ( ( config.GetHashCode() + 1615711378 ) );
          h = h ^ ( ( configFile.GetHashCode() + -1263362770 ) );
          // The constants for true and false are bitwise complements of each other, so flipping
          // the flag changes every bit of its contribution.
          h = h ^ ( quietMode ? 2129858215 : -2129858216 );
          h = h ^ ( ( mainMenuState.GetHashCode() + -325494423 ) );
          h = h ^ ( ( toolbar.GetHashCode() + 751201323 ) );
          h = h ^ ( ( icons.GetHashCode() + -1605263414 ) );
          h = h ^ ( ( shortcuts.GetHashCode() + -1263853155 ) );
          h = h ^ ( ( actions.GetHashCode() + 729491885 ) );
          // If the mix comes out as exactly 0, TYPE_HASH is stored instead. Storing 0 would mark
          // the cache as empty and force recomputation on every call.
          hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
      }
      }
}
