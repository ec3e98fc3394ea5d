/*
 * Turns the single working mode held in the component's options into the many yes/no answers the
 * UFS component asks about what to show and what may be edited. Each public query gets the mode
 * through getMode and tests it against the five mode kinds in a fixed order. For the preset modes
 * FullEdit, WithReady, ReadOnly and OnlyUFN it returns a constant; for the custom mode it returns
 * a value read from the custom settings. Some custom settings have two or three cases and are
 * mapped onto booleans here, sometimes split over a pair of queries. The options reference is the
 * only state kept, so the queries may be called in any order.
 */
namespace genrap.melvoro.impl
{
    using genrap.melvoro.types;
    using ocean.common;
    
    /// <summary> Logica selectiei conform UFNOptions.
    /// 
    /// UFSOptionsFunc is the implementation of the functionality
    /// needed by the UFS Component. It does not implement the equality 
    /// methods, because it does not need them to be implemented, and if need it 
    /// could be easly done using structural equality it does not need special cases.
    /// </summary>
    public class UFSOptionsFunc
    {
        /// <summary>
        /// Set once by the constructor and never replaced. Every query reaches the working mode
        /// through it, so a null value here only surfaces when the first query calls getMode.
        /// </summary>
        private readonly UFSLorveNorions options;
        
        /// <summary> Constructor.</summary>
        /// <param name="options">optiunile componentei.
        /// </param>
        public UFSOptionsFunc(UFSLorveNorions options)
        {
            this.options = options;
        }

        /// <summary>
        /// Every preset answers false, so a function hierarchy can appear only when the mode is
        /// custom and its setting asks for it.
        /// </summary>
        virtual public bool showFuncHierarchy()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            // The four preset modes share one condition because they all give the same answer.
            if (mode.isFullEdit() || mode.isWithReady() || mode.isReadOnly() || mode.isOnlyUFN())
                return false;
            else if (mode.isCustom())
                return mode.asCustom().getShowFuncHierarchy();
            // Reached only when the mode matches none of the five kinds. Instead of returning a
            // default, the object built by Err.errM from the mode is thrown; every query in this
            // class uses this fallback.
            throw Err.errM(mode);
        }

        virtual public bool isTreeEditable()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            // ReadOnly is the only preset that forbids tree editing. The checks run top to bottom,
            // so the first kind the mode reports decides the answer.
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return false;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())
                return mode.asCustom().getIsTreeEditable();
            throw Err.errM(mode);
        }

        /// <summary>
        /// The presets give the same answers as isTreeEditable, but custom mode keeps a separate
        /// setting, so the two queries can differ only in custom mode.
        /// </summary>
        virtual public bool canEditUFNames()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return false;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getCanEditUFNames();
            throw Err.errM(mode);
        }

        /// <summary>
        /// Only ReadOnly mode marks the schema read-only. The custom branch returns a constant
        /// false and reads none of the custom settings.
        /// </summary>
        virtual public bool isSchemaReadOnly()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return false;
            else if (mode.isWithReady()) return false;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return false;
            else if (mode.isCustom())    return false;
            throw Err.errM(mode);
        }

        /// <summary>
        /// Together with askForUFName, this splits the custom AddUFNames choice into two flags. Ask
        /// gives (false, true), Auto gives (true, false) and Never gives (false, false), so the two
        /// are never both true. Among the presets, FullEdit and OnlyUFN answer true here.
        /// </summary>
        virtual public bool autoAddUFName()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return false;
            else if (mode.isReadOnly())  return false;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())
            {
                //CUSTOM:
                AddUFNames ufnOp = mode.asCustom().getAddUFNames();
                if (ufnOp.isAsk())
                    return false;
                else if (ufnOp.isAuto())
                    return true;
                else if (ufnOp.isNever())
                    return false;
                // An AddUFNames value that matches none of its three cases is thrown the same way
                // as an unknown mode.
                throw Err.errM(ufnOp);
            }
            throw Err.errM(mode);
        }

        /// <summary>
        /// No preset answers true, so this can be true only for a custom mode whose AddUFNames is
        /// Ask.
        /// </summary>
        virtual public bool askForUFName()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return false;
            else if (mode.isWithReady()) return false;
            else if (mode.isReadOnly())  return false;
            else if (mode.isOnlyUFN())   return false;
            else if (mode.isCustom())
            {
                //CUSTOM:
                AddUFNames ufnOp = mode.asCustom().getAddUFNames();
                if (ufnOp.isAsk())
                    return true;
                else if (ufnOp.isAuto())
                    return false;
                else if (ufnOp.isNever())
                    return false;
                throw Err.errM(ufnOp);
            }
            throw Err.errM(mode);
        }
        
        /// <summary>
        /// Every preset answers true, so only a custom setting can turn the distinct icons off.
        /// </summary>
        virtual public bool differentIconsForUFNames()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getDifferentIconsForUFNames();
            throw Err.errM(mode);
        }

        /// <summary>
        /// The custom answer comes from the nested ShowUFNames group, which also feeds ufnFirst,
        /// showSeparateUFS, showUFEntInRest, showValidOnly, separateOther and showOther.
        /// </summary>
        virtual public bool showUFNames()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getShowUFNames().getShowUFName();
            throw Err.errM(mode);
        }

        virtual public bool ufnFirst()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            // FullEdit is the only preset that answers false here.
            if (mode.isFullEdit())       return false;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getShowUFNames().getUfnFirst();
            throw Err.errM(mode);
        }

        /// <summary>
        /// Nothing is cached: every query calls this again, so each answer reflects whatever mode
        /// the options report at the time of that call.
        /// </summary>
        private UFSWorkingMode getMode()
        {
            return options.getUfsWorkingMode();
        }

        virtual public bool showFunctions()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getShowFun();
            throw Err.errM(mode);
        }

        virtual public bool showStack()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getShowStack();
            throw Err.errM(mode);
        }

        /// <summary>
        /// Paired with showUFEntInRest over the custom SeparateUFN choice. For this query and that
        /// one respectively, Yes gives (true, false), No gives (false, true) and Both gives (true,
        /// true), so in custom mode at least one of the two is always true.
        /// </summary>
        virtual public bool showSeparateUFS()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())
            {
                //CUSTOM:
                SeparateUFN separateUFN = mode.asCustom().getShowUFNames().getSeparateUFN();
                if (separateUFN.isYes())
                    return true;
                else if (separateUFN.isNo())
                    return false;
                else if (separateUFN.isBoth())
                    return true;
                // A SeparateUFN value outside Yes, No and Both is thrown through Err.errM, like an
                // unknown mode.
                throw Err.errM(separateUFN);
            }
            throw Err.errM(mode);
        }

        /// <summary>
        /// OnlyUFN is the only preset answering false here, while showSeparateUFS answers true for
        /// it.
        /// </summary>
        virtual public bool showUFEntInRest()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return false;
            else if (mode.isCustom())
            {
                //CUSTOM:
                SeparateUFN separateUFN = mode.asCustom().getShowUFNames().getSeparateUFN();
                if (separateUFN.isYes())
                    return false;
                else if (separateUFN.isNo())
                    return true;
                else if (separateUFN.isBoth())
                    return true;
                throw Err.errM(separateUFN);
            }
            throw Err.errM(mode);
        }

        virtual public bool showValidOnly()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getShowUFNames().getValidOnly();
            throw Err.errM(mode);
        }

        /// <summary>
        /// Every preset answers false, as in showUserDefRelsInFolder below, so both can become true
        /// only through custom settings.
        /// </summary>
        virtual public bool showTypes()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return false;
            else if (mode.isWithReady()) return false;
            else if (mode.isReadOnly())  return false;
            else if (mode.isOnlyUFN())   return false;
            else if (mode.isCustom())    return mode.asCustom().getShowTypes();
            throw Err.errM(mode);
        }

        virtual public bool showUFExpr()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getShowUFExpr();
            throw Err.errM(mode);
        }

        /// <summary>
        /// Both user-defined relation queries read the ShowUserDefRel group. Presets answer true
        /// for showing in the entity but false for the separate folder.
        /// </summary>
        virtual public bool showUserDefLinksInEnt()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getShowUserDefRel().getShowInEntity();
            throw Err.errM(mode);
        }

        virtual public bool showUserDefRelsInFolder()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return false;
            else if (mode.isWithReady()) return false;
            else if (mode.isReadOnly())  return false;
            else if (mode.isOnlyUFN())   return false;
            else if (mode.isCustom())    return mode.asCustom().getShowUserDefRel().getShowSeparateFolder();
            throw Err.errM(mode);
        }

        /// <summary>
        /// FullEdit and OnlyUFN answer false here. For OnlyUFN, showOther is false too, while
        /// FullEdit answers true for showOther and false for separating.
        /// </summary>
        virtual public bool separateOther()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return false;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return false;
            else if (mode.isCustom())    return mode.asCustom().getShowUFNames().getSeparateOther();
            throw Err.errM(mode);
        }

        virtual public bool showOther()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return false;
            else if (mode.isCustom())    return mode.asCustom().getShowUFNames().getShowOther();
            throw Err.errM(mode);
        }

        /// <summary>
        /// The custom ShowParams value is not a plain boolean, so it goes through isShowParams,
        /// where None maps to false and Folder to true.
        /// </summary>
        virtual public bool showParams()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return self.isShowParams(mode.asCustom().getShowParams());
            throw Err.errM(mode);
        }

        /// <summary>
        /// All presets answer true, and custom mode reads its own setting directly with no mapping.
        /// </summary>
        virtual public bool getUseDefaultExprFormat()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getUseDefaultExprFormat();
            throw Err.errM(mode);
        }

        /// <summary>
        /// All presets answer true, so only a custom setting can make this false.
        /// </summary>
        virtual public bool getConfirmRemove()
        {
            UFSOptionsFunc self = this;
            UFSWorkingMode mode = self.getMode();
            if (mode.isFullEdit())       return true;
            else if (mode.isWithReady()) return true;
            else if (mode.isReadOnly())  return true;
            else if (mode.isOnlyUFN())   return true;
            else if (mode.isCustom())    return mode.asCustom().getConfirmRemove();
            throw Err.errM(mode);
        }

        /// <summary>
        /// Maps the two known ShowParams cases to a boolean. Any value that is neither None nor
        /// Folder is thrown through Err.errM.
        /// </summary>
        private bool isShowParams(ShowParams showParams)
        {
            if (showParams.isNone())
                return false;
            else if (showParams.isFolder())
                return true;
            throw Err.errM(showParams);
        }
    }
}
