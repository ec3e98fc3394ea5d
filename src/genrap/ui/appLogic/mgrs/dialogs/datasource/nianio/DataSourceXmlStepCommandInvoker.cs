/*
 * Applies XML data source wizard step commands to an immutable step state, and each handler
 * returns a new state. createInvoke hands the command to an InvokerST, which dispatches it to the
 * matching handler here. It then forwards any external commands the handlers posted, such as
 * opening a file chooser, to the outer data source deliverer. The file path handlers keep the step
 * error list in step with whether the path is empty, and the history handler replays a stored XML
 * source through those same handlers.
 */
using genrap.ui.appLogic.mgrs.types;
using ocean.common;
using com.ms.vjsharp.lang;
using genrap.config;

namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio {
    
    public class DataSourceXmlStepCommandInvoker: DataSourceXmlStepCmd.NianioMMFunc {
        
        /// <summary>
        /// External commands are forwarded after invoke has finished and before the result is read;
        /// each is wrapped by createXmlStepExtCmd and posted in list order.
        /// </summary>
        public static DataSourceXmlStepState createInvoke(DataSourceXmlStepState xmlStepState,DataSourceXmlStepCmd value,DataSourceExtCmds.AccIntfFunc deliverer) {
            DataSourceXmlStepCmd.InvokerST invokerST=DataSourceXmlStepCmd.InvokerST.create(xmlStepState,new DataSourceXmlStepCommandInvoker());
            invokerST.getIntf().invoke(value);
            invokeXmlStepExternal(deliverer,invokerST.getExternalCmds());
            DataSourceXmlStepState result=invokerST.getResult();
            return result;
        }

        private static void invokeXmlStepExternal(DataSourceExtCmds.AccIntfFunc deliverer,DataSourceXmlStepExtCmds result) {
            {
                int i=0;
                while (i<result.size()) {
                    deliverer.post(DataSourceExtCmd.createXmlStepExtCmd(result.get(i)));
                    i=i+1;
                }
            }
        }

        /// <summary>
        /// The error check runs on the old state before the path is stored. An empty path keeps the
        /// EmptyXsdFile error or adds it, and a non-empty path clears it.
        /// </summary>
        public virtual DataSourceXmlStepState setXsdFileCmd(DataSourceXmlStepState xmlStepState,string @string,DataSourceXmlStepExtCmds.AccIntfFunc deliverer) {
            DataSourceXmlStepCommandInvoker far_this=this;
            xmlStepState=far_this.setWizardValidState(xmlStepState,@string,DataSourceErrorHeader.createEmptyXsdFile());
            xmlStepState=xmlStepState.setInput(xmlStepState.getInput().setXsd(@string));
            DataSourceXmlStepState result=xmlStepState;
            return result;
        }

        public virtual DataSourceXmlStepState setXmlFileCmd(DataSourceXmlStepState xmlStepState,string @string,DataSourceXmlStepExtCmds.AccIntfFunc deliverer) {
            DataSourceXmlStepCommandInvoker far_this=this;
            xmlStepState=far_this.setWizardValidState(xmlStepState,@string,DataSourceErrorHeader.createEmptyXmlFile());
            xmlStepState=xmlStepState.setInput(xmlStepState.getInput().setXml(@string));
            // The XML path is also copied into the chooser parameters that both browse commands
            // post.
            xmlStepState=xmlStepState.setXmlFileChooserParams(xmlStepState.getXmlFileChooserParams().setXmlPath(@string));
            DataSourceXmlStepState result=xmlStepState;
            return result;
        }

        /// <summary>
        /// Keeps at most one copy of header in the error list. Example: errors [EmptyXmlFile] with
        /// path "a.xml" finds index 0 and removes it, giving []. Path "" with the header already
        /// listed changes nothing, and with the header absent it appends it.
        /// </summary>
        private DataSourceXmlStepState setWizardValidState(DataSourceXmlStepState xmlStepState,string @string,DataSourceErrorHeader header) {
            DataSourceXmlStepCommandInvoker far_this=this;
            bool errorMissing=far_this.getIndex(header,xmlStepState.getStepErrors())==-1;
            if (!StringImpl.equals(@string,"")) {
                if (!errorMissing) {
                    xmlStepState=xmlStepState.setStepErrors(xmlStepState.getStepErrors().remove(far_this.getIndex(header,xmlStepState.getStepErrors())));
                }
            } else {
                if (errorMissing) {
                    xmlStepState=xmlStepState.setStepErrors(xmlStepState.getStepErrors().add(header));
                }
            }
            DataSourceXmlStepState result=xmlStepState;
            return result;
        }

        /// <summary>
        /// Stores the option as last chosen, then for an XML option sets the XML file before the
        /// XSD file, so both error checks and the chooser path are refreshed. Every other option
        /// kind ends in an exception: the listed kinds through Err.err(), anything else through
        /// Err.errM.
        /// </summary>
        public virtual DataSourceXmlStepState setLastHistoryChosenCmd(DataSourceXmlStepState state,DatabaseServerOption option,DataSourceXmlStepExtCmds.AccIntfFunc deliverer) {
            state=state.setLastHistoryChosen(option);
            DataSourceXmlStepState result;
            if (option.isXml()) {
                state=setXmlFileCmd(state,option.asXml().getUri(),deliverer);
                state=setXsdFileCmd(state,option.asXml().getXsd(),deliverer);
                result=state;
            } else { if (option.isDb2() || option.isOracle() || option.isNone() || option.isServer() || option.isMulti() || option.isLotus()) {
                throw Err.err();
            }
            throw Err.errM(option); }
            return result;
        }

        /// <summary>
        /// Linear search by eq that returns the first matching position, or -1 when nothing matches
        /// or the table is empty.
        /// </summary>
        private int getIndex(DataSourceErrorHeader header,DataSourceErrorTable stepErrors) {
            int defaultIndex=-1;
            {
                int index=0;
                while (index<stepErrors.size()) {
                    DataSourceErrorHeader currentHeader=stepErrors.get(index);
                    if (currentHeader.eq(header)) {
                        return index;
                    }
                    index=index+1;
                }
            }
            return defaultIndex;
        }

        public virtual DataSourceXmlStepState xmlBrowseButtonPressedCmd(DataSourceXmlStepState state,DataSourceXmlStepExtCmds.AccIntfFunc deliverer) {
            deliverer.post(DataSourceXmlStepExtCmd.createOpenXmlFileChooserExtCmd(state.getXmlFileChooserParams()));
            DataSourceXmlStepState result=state;
            return result;
        }

        /// <summary>
        /// Posts the same XML chooser parameters as the XML browse command.
        /// </summary>
        public virtual DataSourceXmlStepState xsdBrowseButtonPressedCmd(DataSourceXmlStepState state,DataSourceXmlStepExtCmds.AccIntfFunc deliverer) {
            deliverer.post(DataSourceXmlStepExtCmd.createOpenXsdFileChooserExtCmd(state.getXmlFileChooserParams()));
            DataSourceXmlStepState result=state;
            return result;
        }

        public DataSourceXmlStepCommandInvoker() {
        }
    }
}
