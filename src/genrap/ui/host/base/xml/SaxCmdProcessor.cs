/*
 * Turns a stream of start-element, character and end-element commands into nested TreeData and
 * ArrData records, guided by an XSD element map held in SaxParseState. process handles one command
 * and returns the next state. A start tag looks up its schema element through the parent frame's
 * type, then either marks a simple inlined element for collection or pushes a new stack frame with
 * an id and attributes. Character data accumulates as text, and an end tag converts that text and
 * folds the closed element into its parent's rows. The SaxSequenceFlag records what the next end
 * tag closes.
 */
namespace genrap.ui.host.@base.xml {
    
    using System;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.datatypes;
    using com.ms.vjsharp.cor;
    
    
    /// <generated/>
    public class SaxCmdProcessor {
        
        /// <summary>
        /// Pushes a frame for the element qName that just started, first flushing any pending
        /// inlined values in list into the parent frame e. The flushed row is list with e's entries
        /// added, stored as the single row under e's name, and it replaces the top frame, or
        /// becomes the first frame when the stack is empty. The new frame gets an ID field from
        /// setID, the checked attributes, the given type variant, an empty previous-element name
        /// and index -1.
        /// </summary>
        [JavaThrownExceptions("1;genrap/ui/host/base/xml/SaxCmdException;")]
        private static Stack createStack(int id, String qName, StackElemData e, genrap.odl.intf.types.erschema.XSDType type, AttributeElems attributes, genrap.odl.intf.types.erschema.XSDTypeVariant XSDTypeV, TreeData list, Stack stack) {
            TreeData newTree = TreeData.EMPTY;
            newTree = SaxCmdProcessor.setID(newTree, qName, id);
            // list has entries only when inlined simple values were collected for the parent since
            // its last flush.
            if ((list.size() > 0)) {
                TreeData tree = TreeData.EMPTY;
                ArrData arr = ArrData.EMPTY;
                // Example: with list {name: Ann} and e named person holding {personID: 3}, e's
                // data becomes {person: [{name: Ann, personID: 3}]}.
                TreeData data = list;
                TreeData.Entry[] arrData = e.getData().getAll();
                for (int i = 0; (i < arrData.Length); i++) {
                    TreeData.Entry entry = arrData[i];
                    ocean.common.Err.errN(entry);
                    data = data.put(entry.key, entry.value);
                }
                arr = arr.add(data);
                tree = tree.put(e.getName(), FieldData.createArr(arr));
                e = e.setData(tree);
                if ((stack.size() > 0)) {
                    stack = stack.put((stack.size() - 1), e);
                }
                else {
                    stack = stack.add(e);
                }
            }
            // Attributes are checked against the attributes declared on the new element's own
            // type, not on the parent's type.
            newTree = SaxCmdProcessor.addAttributes(newTree, attributes, type.getAttributes(), qName);
            stack = stack.add(StackElemData.create(qName, "", newTree, XSDTypeV, -1));
            return stack;
        }
        
        /// <summary>
        /// Attaches the finished child frame pop to e, which is the new top of the stack after pop
        /// was removed. The child goes under its own name inside the parent's last row. If the
        /// parent has no rows yet, its current data plus the child becomes its first row. Otherwise
        /// the child is appended to the last row's list for that name, or starts that list.
        /// Example: parent order {orderID: 1} with child item {itemID: 2} gives {orderID: 1, order:
        /// [{orderID: 1, item: [{itemID: 2}]}]}. A second item {itemID: 3} then extends item to two
        /// rows.
        /// </summary>
        private static Stack addElement(int id, StackElemData popOrNull, StackElemData eOrNull, String qNameOrNull, Stack stack) {
            ocean.common.Err.errN(popOrNull);
            ocean.common.Err.errN(eOrNull);
            ocean.common.Err.errN(qNameOrNull);
            TreeData data = eOrNull.getData();
            String popName = popOrNull.getName();
            String eName = eOrNull.getName();
            ArrData arrE = SaxCmdProcessor.getArrData(data, eName);
            ArrData arrPop = SaxCmdProcessor.getArrData(popOrNull.getData(), popName);
            TreeData tree = TreeData.EMPTY;
            TreeData newTree = popOrNull.getData();
            if ((arrE.size() > 0)) {
                TreeData lastElem = arrE.get((arrE.size() - 1));
                ArrData arrEe = SaxCmdProcessor.getArrData(lastElem, popName);
                // The last row is taken out so that the changed copy can be added back at the end,
                // which keeps the row order.
                arrE = arrE.remove((arrE.size() - 1));
                if ((arrEe.size() > 0)) {
                    // A child without rows under its own name is appended as its whole data tree;
                    // otherwise each of its rows is appended individually.
                    if ((arrPop.size() == 0)) {
                        arrEe = arrEe.add(newTree);
                    }
                    else {
                        int i = 0;
                        while ((i < arrPop.size())) {
                            arrEe = arrEe.add(arrPop.get(i));
                            i = (i + 1);
                        }
                    }
                    lastElem = lastElem.put(popName, FieldData.createArr(arrEe));
                }
                else {
                    ArrData newArr = ArrData.EMPTY;
                    if ((arrPop.size() == 0)) {
                        newArr = newArr.add(newTree);
                    }
                    else {
                        // Each child row is copied entry by entry into a fresh tree before it is
                        // added.
                        int i = 0;
                        while ((i < arrPop.size())) {
                            TreeData.Entry[] arrPopData = arrPop.get(i).getAll();
                            TreeData tmpTree = TreeData.EMPTY;
                            for (int index = 0; (index < arrPopData.Length); index++) {
                                TreeData.Entry entry = arrPopData[index];
                                ocean.common.Err.errN(entry);
                                tmpTree = tmpTree.put(entry.key, entry.value);
                            }
                            newArr = newArr.add(tmpTree);
                            i = (i + 1);
                        }
                    }
                    lastElem = lastElem.put(popName, FieldData.createArr(newArr));
                }
                arrE = arrE.add(lastElem);
                data = data.put(eName, FieldData.createArr(arrE));
                eOrNull = eOrNull.setData(data);
            }
            else {
                // The parent has no rows yet. Its current data, with the child list added, becomes
                // the first row, and the parent's top-level fields are also kept outside that row.
                tree = eOrNull.getData();
                if ((arrPop.size() == 0)) {
                    arrPop = arrPop.add(newTree);
                }
                tree = tree.put(popName, FieldData.createArr(arrPop));
                arrE = arrE.add(tree);
                data = data.put(eName, FieldData.createArr(arrE));
                eOrNull = eOrNull.setData(data);
            }
            // Recording the child's name lets addSequenceElements and the next start tag tell
            // whether a following child repeats the same element.
            eOrNull = eOrNull.setPrevElemName(qNameOrNull);
            stack = stack.put((stack.size() - 1), eOrNull);
            return stack;
        }
        
        /// <summary>
        /// Attaches a closed element pop, whose inlined simple children were collected in treeD, to
        /// its parent e. The child's own entries are put into treeD to form one row. If the
        /// parent's last closed child had the same name, the row is appended to that child's list
        /// in the parent's last row. The parent's data is then rebuilt with just its row list, plus
        /// the parent's ID taken from any scalar the child holds under its name plus "ID".
        /// Otherwise the row starts a new one-element list for this name in the parent's last row,
        /// or in a new first row.
        /// </summary>
        private static Stack addSequenceElements(StackElemData popOrNull, StackElemData eOrNull, String qNameOrNull, TreeData treeD, Stack stack) {
            ocean.common.Err.errN(popOrNull);
            ocean.common.Err.errN(eOrNull);
            ocean.common.Err.errN(qNameOrNull);
            TreeData data = popOrNull.getData();
            TreeData.Entry[] arrData = data.getAll();
            for (int i = 0; (i < arrData.Length); i++) {
                TreeData.Entry entry = arrData[i];
                ocean.common.Err.errN(entry);
                treeD = treeD.put(entry.key, entry.value);
            }
            // In this class prevElemName is set only by addElement and by this method, and both
            // leave the parent with at least one row, so the last-row lookup below has a row to
            // read.
            if (eOrNull.getPrevElemName().Equals(popOrNull.getName())) {
                ArrData prevArr = SaxCmdProcessor.getArrData(eOrNull.getData(), eOrNull.getName());
                TreeData tmpPrevTree = prevArr.get((prevArr.size() - 1));
                ArrData arrRes = SaxCmdProcessor.getArrData(tmpPrevTree, popOrNull.getName());
                arrRes = arrRes.add(treeD);
                prevArr = prevArr.remove((prevArr.size() - 1));
                tmpPrevTree = tmpPrevTree.remove(popOrNull.getName());
                tmpPrevTree = tmpPrevTree.put(popOrNull.getName(), FieldData.createArr(arrRes));
                prevArr = prevArr.add(tmpPrevTree);
                TreeData tmpTree = TreeData.EMPTY;
                // Example: a closed element item holding the scalar 5 under itemID yields "5".
                // setID then stores that value under the parent's ID field name unless the parent
                // has a primary key.
                String elemID = SaxCmdProcessor.tryGetID(popOrNull.getData(), (popOrNull.getName() + "ID"));
                if ((elemID != null)) {
                    tmpTree = SaxCmdProcessor.setID(tmpTree, eOrNull.getName(), elemID);
                }
                tmpTree = tmpTree.put(eOrNull.getName(), FieldData.createArr(prevArr));
                eOrNull = eOrNull.setData(tmpTree);
                stack = stack.put((stack.size() - 1), eOrNull);
            }
            else {
                ArrData arrRes = ArrData.EMPTY;
                arrRes = arrRes.add(treeD);
                TreeData tmpPrevTree = eOrNull.getData();
                ArrData arrE = SaxCmdProcessor.getArrData(tmpPrevTree, eOrNull.getName());
                if ((arrE.size() > 0)) {
                    tmpPrevTree = tmpPrevTree.remove(eOrNull.getName());
                    TreeData tmpArr = arrE.get((arrE.size() - 1));
                    // The child list for this name in the last row is replaced by a one-element
                    // list, not appended to.
                    tmpArr = tmpArr.put(popOrNull.getName(), FieldData.createArr(arrRes));
                    arrE = arrE.remove((arrE.size() - 1));
                    arrE = arrE.add(tmpArr);
                    tmpPrevTree = tmpPrevTree.put(eOrNull.getName(), FieldData.createArr(arrE));
                    eOrNull = eOrNull.setData(tmpPrevTree);
                }
                else {
                    // The parent has no rows yet. Its data plus the child becomes the first row,
                    // and the parent's data is reduced to that one-row list under its own name.
                    tmpPrevTree = tmpPrevTree.put(popOrNull.getName(), FieldData.createArr(arrRes));
                    arrE = arrE.add(tmpPrevTree);
                    TreeData tmpTree = TreeData.EMPTY;
                    tmpTree = tmpTree.put(eOrNull.getName(), FieldData.createArr(arrE));
                    eOrNull = eOrNull.setData(tmpTree);
                }
            }
            eOrNull = eOrNull.setPrevElemName(qNameOrNull);
            stack = stack.put((stack.size() - 1), eOrNull);
            return stack;
        }
        
        /// <summary>
        /// Puts the closed root frame back as the only stack frame so that tryGetTree can read the
        /// result. Before that, the pending inlined values in list are merged into its last row
        /// under its own name, or into its whole data when it has no rows.
        /// </summary>
        private static Stack addRootList(StackElemData root, TreeData list, Stack stack) {
            TreeData data = root.getData();
            ArrData arr = SaxCmdProcessor.getArrData(data, root.getName());
            TreeData row = data;
            if ((arr.size() > 0)) {
                row = arr.get((arr.size() - 1));
                arr = arr.remove((arr.size() - 1));
            }
            TreeData.Entry[] entries = list.getAll();
            for (int i = 0; (i < entries.Length); i++) {
                row = row.put(entries[i].key, entries[i].value);
            }
            arr = arr.add(row);
            data = data.put(root.getName(), FieldData.createArr(arr));
            stack = stack.add(root.setData(data));
            return stack;
        }
        
        /// <summary>
        /// Adds the element's generated ID as a text scalar under the field name from
        /// XMLSchemaHelper.getID, for example id 7 becomes "7". This is skipped when hasPrimKey
        /// reports a primary key for the element; both helpers receive an empty mapping.
        /// </summary>
        private static TreeData setID(TreeData tree, String elem, int id) {
            EntitiesXMLMapping xmlMapping = EntitiesXMLMapping.EMPTY;
            if (!genrap.odl_xml.helpers.XMLSchemaHelper.hasPrimKey(elem, xmlMapping)) {
                tree = tree.put(genrap.odl_xml.helpers.XMLSchemaHelper.getID(elem, xmlMapping), FieldData.createScalar((id + "")));
            }
            return tree;
        }
        
        /// <summary>
        /// Same as the int overload, but for an ID that is already text, such as one read back by
        /// tryGetID.
        /// </summary>
        private static TreeData setID(TreeData tree, String elem, String id) {
            EntitiesXMLMapping xmlMapping = EntitiesXMLMapping.EMPTY;
            if (!genrap.odl_xml.helpers.XMLSchemaHelper.hasPrimKey(elem, xmlMapping)) {
                tree = tree.put(genrap.odl_xml.helpers.XMLSchemaHelper.getID(elem, xmlMapping), FieldData.createScalar(id));
            }
            return tree;
        }
        
        /// <summary>
        /// Converts each XML attribute of an element into a scalar field of tree, skipping
        /// namespace and schema-location declarations. Each value is checked against the declared
        /// XML type of the attribute in localAttrs and stored converted under the name from
        /// XMLSchemaHelper.getAttrName. A conversion error becomes a SaxCmdException with a type
        /// error, and any other result is rejected through Err.errM.
        /// </summary>
        [JavaThrownExceptions("1;genrap/ui/host/base/xml/SaxCmdException;")]
        private static TreeData addAttributes(TreeData tree, AttributeElems nodes, XSDAttributes localAttrs, String entity) {
            for (int i = 0; (i < nodes.size()); i++) {
                String attrName = nodes.get(i).getName();
                String attrValue = nodes.get(i).tryGetValue();
                if ((((((!attrName.Equals("xmlns:xsi")
                            && !attrName.Equals("xsi:noNamespaceSchemaLocation"))
                            && !attrName.Equals("xmlns"))
                            && !attrName.Equals("xmlns:xs"))
                            && !attrName.Equals("targetNamespace"))
                            && !attrName.Equals("elementFormDefaultf"))) {
                    XSDAttribute atType = localAttrs.tryGet(attrName);
                    if ((atType == null)) {
                        ocean.common.Err.errN(atType);
                    }
                    XMLType xmlType = atType.getXmlType();
                    TypeVariant tvariant = genrap.odl_xml.metadata.XMLTypeTransformation.checkTransform(attrValue, xmlType);
                    if (tvariant.isValue()) {
                        String attrNames = genrap.odl_xml.helpers.XMLSchemaHelper.getAttrName(attrName);
                        tree = tree.put(attrNames, FieldData.createScalar(tvariant.asValue()));
                    }
                    else if (tvariant.isError()) {
                        throw new SaxCmdException(ErrorKind.createTypeError(tvariant.asError()));
                    }
                    else {
                        throw ocean.common.Err.errM(tvariant);
                    }
                }
            }
            return tree;
        }
        
        /// <summary>
        /// Reads the row list stored under key. A missing field counts as an empty list so that
        /// callers can append to it. A scalar or identifier under the same key means a name clash
        /// and throws, and so do null and error fields.
        /// </summary>
        private static ArrData getArrData(TreeData tree, String key) {
            FieldData field = tree.tryGet(key);
            ArrData arr = ArrData.EMPTY;
            if ((field == null)) {
                arr = ArrData.EMPTY;
            }
            else if (field.isScalar()) {
                throw ocean.common.Err.err("Two thigs defined with the same name!");
            }
            else if (field.isIdent()) {
                throw ocean.common.Err.err("Two thigs defined with the same name!");
            }
            else if (field.isArr()) {
                arr = field.asArr();
            }
            else if (field.isNull()) {
                throw ocean.common.Err.err();
            }
            else if (field.isError()) {
                throw ocean.common.Err.err();
            }
            else {
                throw ocean.common.Err.errM(field);
            }
            return arr;
        }
        
        /// <summary>
        /// Returns the scalar text under key, or null when the field is missing or holds a list.
        /// Identifier, null and error fields throw.
        /// </summary>
        private static String tryGetID(TreeData tree, String key) {
            FieldData field = tree.tryGet(key);
            String idValue = null;
            if ((field == null)) {
                idValue = null;
            }
            else if (field.isScalar()) {
                idValue = field.asScalar();
            }
            else if (field.isIdent()) {
                throw ocean.common.Err.err("Two thigs defined with the same name!");
            }
            else if (field.isArr()) {
                idValue = null;
            }
            else if (field.isNull()) {
                throw ocean.common.Err.err();
            }
            else if (field.isError()) {
                throw ocean.common.Err.err();
            }
            else {
                throw ocean.common.Err.errM(field);
            }
            return idValue;
        }
        
        /// <generated/>
        public static SaxParseState process(SaxParseState state, SaxCallBackCmd cmd) {
            // Handles one parser command and returns the state to use for the next one. A
            // SaxCmdException from a handler is caught and printed. The state held in this method
            // is then returned in place of the handler's result, so parsing can go on with the
            // next command.
            XSDElemMap elems = state.getElems();
            TreeData list = state.getList();
            int j = state.getIndex();
            SaxSequenceFlag flag = state.getFlag();
            Stack stack = state.getStack();
            int id = state.getId();
            String prevElemName = state.getPrevName();
            XMLType xmlType = state.getXmlType();
            try {
                if (cmd.isStartElement()) {
                    return SaxCmdProcessor.processStartElement(state, cmd.asStartElement(), elems, list, j, flag, stack, id, prevElemName);
                }
                else if (cmd.isEndElement()) {
                    // The collected text belongs to the element now closing. Clearing it first
                    // means the next element starts with empty text, and the cleared state is also
                    // what gets returned if the handler fails.
                    String value = state.getValue();
                    state = state.setValue("");
                    return SaxCmdProcessor.processEndElement(state, cmd.asEndElement(), list, flag, stack, id, xmlType, value);
                }
                else if (cmd.isCharacters()) {
                    return SaxCmdProcessor.processCharacters(state, cmd.asCharacters());
                }
                else {
                    throw ocean.common.Err.errM(cmd);
                }
            }
            catch (SaxCmdException e) {
                ocean.common.Err.errN(state);
                SaxCmdProcessor.printError(e);
            }
            return state;
        }
        
        /// <summary>
        /// Wraps a type or parser error in an OceanError and prints its stack trace instead of
        /// throwing it. Any other error kind is thrown through Err.errM.
        /// </summary>
        private static void printError(SaxCmdException e) {
            ErrorKind errorKind = e.getErrorKind();
            if (errorKind.isTypeError()) {
                ocean.common.OceanError ex = new ocean.common.OceanError(("Xml-File type error: " + errorKind.asTypeError()));
                ((java.lang.Throwable)ex).printStackTrace();
            }
            else if (errorKind.isParserError()) {
                ocean.common.OceanError ex = new ocean.common.OceanError(("Xml-File parse error: " + errorKind.asParserError()));
                ((java.lang.Throwable)ex).printStackTrace();
            }
            else {
                throw ocean.common.Err.errM(errorKind);
            }
        }
        
        /// <summary>
        /// Text for one element may arrive in several character commands, so each piece is appended
        /// to the value collected so far.
        /// </summary>
        private static SaxParseState processCharacters(SaxParseState state, SaxCharacterElementCmd character) {
            state = state.setValue((state.getValue() + character.getValue()));
            return state;
        }
        
        /// <summary>
        /// Finishes the element named by the end command, and the flag decides which case applies.
        /// AddElem closes an inlined simple element, whose converted text goes into the pending
        /// list. AddSequenceElem closes the element that owns that list. AddSimpleElem closes the
        /// top frame and attaches it to its parent with addElement, first checking a simple frame's
        /// text and storing it under XMLSchemaHelper.getValueName.
        /// </summary>
        [JavaThrownExceptions("1;genrap/ui/host/base/xml/SaxCmdException;")]
        private static SaxParseState processEndElement(SaxParseState state, SaxEndElementCmd cmd, TreeData list, SaxSequenceFlag flag, Stack stack, int id, XMLType xmlType, String value) {
            // With one frame left and the AddSimpleElem flag, the closing tag belongs to the root
            // and nothing changes, so the root frame stays for tryGetTree. In the AddSimpleElem
            // branch below the stack therefore holds at least two frames, and a parent exists
            // after the pop.
            if (((stack.size() > 1) 
                        || ((stack.size() == 1) 
                        && (SaxCmdProcessor.isFlagAddElem(flag) || SaxCmdProcessor.isFlagSequenceElem(flag))))) {
                String qName = cmd.getQName();
                if (flag.isAddElem()) {
                    TypeVariant data = genrap.odl_xml.metadata.XMLTypeTransformation.checkTransform(value, xmlType);
                    if (data.isValue()) {
                        list = list.put(qName, FieldData.createScalar(data.asValue()));
                    }
                    else if (data.isError()) {
                        throw new SaxCmdException(ErrorKind.createTypeError(data.asError()));
                    }
                    else {
                        throw ocean.common.Err.errM(data);
                    }
                    // After an inlined value, an end tag that arrives without a new start tag
                    // closes the value's owner, which the AddSequenceElem flag marks.
                    state = state.setFlag(SaxSequenceFlag.createAddSequenceElem());
                    state = state.setList(list);
                }
                else if (flag.isAddSequenceElem()) {
                    // The closing tag ends the element whose inlined children are in the pending
                    // list; they are merged into it and attached to the parent, if any, and the list is
                    // cleared.
                    StackElemData popped = stack.get((stack.size() - 1));
                    stack = stack.remove((stack.size() - 1));
                    if ((stack.size() == 0)) {
                        stack = SaxCmdProcessor.addRootList(popped, list, stack);
                    }
                    else {
                        StackElemData parent = stack.get((stack.size() - 1));
                        stack = SaxCmdProcessor.addSequenceElements(popped, parent, qName, list, stack);
                    }
                    state = state.setList(TreeData.EMPTY);
                    state = state.setFlag(SaxSequenceFlag.createAddSimpleElem());
                }
                else if (flag.isAddSimpleElem()) {
                    StackElemData pop = stack.get((stack.size() - 1));
                    if (SaxCmdProcessor.isSimple(pop)) {
                        TreeData currTree = pop.getData();
                        // The text is validated against the frame's simple type, but the original
                        // text, not the converted value, is what gets stored.
                        TypeVariant data = genrap.odl_xml.metadata.XMLTypeTransformation.checkTransform(value, pop.getTypeVariant().asSimple());
                        if (data.isValue()) {
                            currTree = currTree.put(genrap.odl_xml.helpers.XMLSchemaHelper.getValueName(), FieldData.createScalar(value));
                        }
                        else if (data.isError()) {
                            throw new SaxCmdException(ErrorKind.createTypeError(data.asError()));
                        }
                        else {
                            throw ocean.common.Err.errM(data);
                        }
                        pop = pop.setData(currTree);
                    }
                    stack = stack.remove((stack.size() - 1));
                    StackElemData parent = stack.get((stack.size() - 1));
                    stack = SaxCmdProcessor.addElement(id, pop, parent, qName, stack);
                }
                else {
                    throw ocean.common.Err.errM(flag);
                }
                state = state.setStack(stack);
            }
            return state;
        }
        
        /// <summary>
        /// True only for a simple type variant. Sequence, choice and all are complex, and any other
        /// variant is rejected.
        /// </summary>
        private static bool isSimple(StackElemData pop) {
            XSDTypeVariant typeV = pop.getTypeVariant();
            bool simple;
            if (typeV.isSimple()) {
                simple = true;
            }
            else if (typeV.isSequence()) {
                simple = false;
            }
            else if (typeV.isChoice()) {
                simple = false;
            }
            else if (typeV.isAll()) {
                simple = false;
            }
            else {
                throw ocean.common.Err.errM(typeV);
            }
            return simple;
        }
        
        /// <summary>
        /// Handles a start tag by first finding its schema element. For the root or a simple parent
        /// it is looked up in the global map, for a sequence parent by position, and for a choice
        /// or all parent by membership in the group. The element's computed type then decides the
        /// action. A simple inlinable element only sets the AddElem flag and the expected XML type.
        /// Every other element gets a new frame through createStack, which increases the id by one
        /// and clears the pending list.
        /// </summary>
        [JavaThrownExceptions("1;genrap/ui/host/base/xml/SaxCmdException;")]
        private static SaxParseState processStartElement(SaxParseState state, SaxStartElementCmd cmd, XSDElemMap elems, TreeData list, int j, SaxSequenceFlag flag, Stack stack, int id, String prevElemName) {
            String qName = cmd.getQName();
            AttributeElems attr = cmd.getAttr();
            // Placeholder parent for the root case, with an empty name, a string simple type and
            // index -1. createStack writes it to the stack only when list has entries.
            StackElemData e = StackElemData.create("", "", TreeData.EMPTY, XSDTypeVariant.createSimple(XMLType.createString()), -1);
            XSDElem element;
            if ((stack.size() > 0)) {
                e = stack.get((stack.size() - 1));
                XSDTypeVariant XSDTypeV = e.getTypeVariant();
                if (XSDTypeV.isSimple()) {
                    element = elems.tryGet(qName);
                    ocean.common.Err.errN(element);
                }
                else if (XSDTypeV.isSequence()) {
                    XSDElems elements = XSDTypeV.asSequence();
                    // Unless the last event was an inlined value, the search restarts from the
                    // position and previous name stored on the parent frame, and this tag becomes
                    // the state's previous name.
                    if (!SaxCmdProcessor.isFlagSequenceElem(flag)) {
                        prevElemName = e.getPrevElemName();
                        j = e.getIndex();
                        state = state.setPrevName(qName);
                    }
                    // getElemIndex receives the current position j and the previous name. A result
                    // at or past the sequence length is reported through Err.err.
                    j = genrap.odl_xml.helpers.XMLSchemaHelper.getElemIndex(elements, j, qName, prevElemName, elems);
                    if ((j >= elements.size())) {
                        ocean.common.Err.err(qName);
                    }
                    element = elements.get(j);
                    state = state.setIndex(j);
                    // The found position is saved on the parent frame so that the next child tag
                    // of this sequence continues from it.
                    if (!SaxCmdProcessor.isFlagSequenceElem(flag)) {
                        e = e.setIndex(j);
                        stack = stack.remove((stack.size() - 1));
                        stack = stack.add(e);
                    }
                }
                else if (XSDTypeV.isChoice()) {
                    XSDComplexGroup choices = XSDTypeV.asChoice();
                    XSDElemMap choicesElems = choices.getElems();
                    j = genrap.odl_xml.helpers.XMLSchemaHelper.getElemIn(choicesElems.getAll(), qName, prevElemName, elems);
                    // -1 or the group length both mean the name is not in the choice or all group;
                    // Err.err throws, so the element is rejected.
                    if ((j == -1)) {
                        ocean.common.Err.err(qName);
                        return state;
                    }
                    if ((j == choicesElems.getAll().Length)) {
                        ocean.common.Err.err(qName);
                        return state;
                    }
                    element = choicesElems.tryGet(qName);
                    ocean.common.Err.errN(element);
                }
                else if (XSDTypeV.isAll()) {
                    XSDComplexGroup all = XSDTypeV.asAll();
                    XSDElemMap allElems = all.getElems();
                    j = genrap.odl_xml.helpers.XMLSchemaHelper.getElemIn(allElems.getAll(), qName, prevElemName, elems);
                    if ((j == -1)) {
                        ocean.common.Err.err(qName);
                        return state;
                    }
                    if ((j == allElems.getAll().Length)) {
                        ocean.common.Err.err(qName);
                        return state;
                    }
                    element = allElems.tryGet(qName);
                    ocean.common.Err.errN(element);
                }
                else {
                    throw ocean.common.Err.errM(XSDTypeV);
                }
            }
            else {
                // An empty stack means this is the root element, which is looked up in the global
                // element map.
                element = elems.tryGet(qName);
                ocean.common.Err.errN(element);
            }
            XSDType type = genrap.odl_xml.helpers.XMLSchemaHelper.tryComputeType(element, elems);
            if ((type == null)) {
                ocean.common.Err.errN(type);
            }
            XSDTypeVariant typeVariant = type.getType();
            if (typeVariant.isSimple()) {
                // Inlined simple elements get no frame. Their text becomes a field of the pending
                // list when the end tag arrives.
                if (genrap.odl_xml.helpers.XMLSchemaHelper.shouldInline(element, elems)) {
                    XMLType xmlType = typeVariant.asSimple();
                    state = state.setFlag(SaxSequenceFlag.createAddElem());
                    state = state.setXmlType(xmlType);
                    state = state.setStack(stack);
                }
                else {
                    // A simple element that is not inlined gets its own frame like a sequence, and
                    // its text is later stored under the value field name.
                    state = SaxCmdProcessor.proccessSequence(state, list, j, flag, stack, id, type, qName, attr, e, typeVariant);
                }
            }
            else if (typeVariant.isSequence()) {
                state = SaxCmdProcessor.proccessSequence(state, list, j, flag, stack, id, type, qName, attr, e, typeVariant);
            }
            else if (typeVariant.isChoice()) {
                // Choice and all groups get a frame directly. Unlike proccessSequence, this path
                // does not update the parent's saved index first.
                stack = SaxCmdProcessor.createStack(id, qName, e, type, attr, typeVariant, list, stack);
                state = state.setFlag(SaxSequenceFlag.createAddSimpleElem());
                state = state.setList(TreeData.EMPTY);
                state = state.setId((id + 1));
                state = state.setStack(stack);
            }
            else if (typeVariant.isAll()) {
                stack = SaxCmdProcessor.createStack(id, qName, e, type, attr, typeVariant, list, stack);
                state = state.setFlag(SaxSequenceFlag.createAddSimpleElem());
                state = state.setList(TreeData.EMPTY);
                state = state.setId((id + 1));
                state = state.setStack(stack);
            }
            else {
                throw ocean.common.Err.errM(typeVariant);
            }
            return state;
        }
        
        /// <summary>
        /// Pushes a frame for a sequence element or a simple element that is not inlined. When the
        /// previous event was an inlined value, e gets the current position j, and createStack
        /// writes e back to the stack when the pending list is non-empty.
        /// </summary>
        [JavaThrownExceptions("1;genrap/ui/host/base/xml/SaxCmdException;")]
        private static SaxParseState proccessSequence(SaxParseState state, TreeData list, int j, SaxSequenceFlag flag, Stack stack, int id, XSDType type, String qName, AttributeElems attr, StackElemData e, XSDTypeVariant XSDTypeV) {
            if (SaxCmdProcessor.isFlagSequenceElem(flag)) {
                e = e.setIndex(j);
            }
            stack = SaxCmdProcessor.createStack(id, qName, e, type, attr, XSDTypeV, list, stack);
            state = state.setFlag(SaxSequenceFlag.createAddSimpleElem());
            state = state.setList(TreeData.EMPTY);
            state = state.setId((id + 1));
            state = state.setStack(stack);
            return state;
        }
        
        /// <summary>
        /// True only for AddSequenceElem, the flag set after an inlined value ends; an unknown flag
        /// is rejected.
        /// </summary>
        private static bool isFlagSequenceElem(SaxSequenceFlag flag) {
            bool isSequence;
            if (flag.isAddSimpleElem()) {
                isSequence = false;
            }
            else if (flag.isAddSequenceElem()) {
                isSequence = true;
            }
            else if (flag.isAddElem()) {
                isSequence = false;
            }
            else {
                throw ocean.common.Err.errM(flag);
            }
            return isSequence;
        }
        
        /// <summary>
        /// True only for AddElem, the flag set while an inlined simple element is open.
        /// </summary>
        private static bool isFlagAddElem(SaxSequenceFlag flag) {
            bool isAddElem;
            if (flag.isAddSimpleElem()) {
                isAddElem = false;
            }
            else if (flag.isAddSequenceElem()) {
                isAddElem = false;
            }
            else if (flag.isAddElem()) {
                isAddElem = true;
            }
            else {
                throw ocean.common.Err.errM(flag);
            }
            return isAddElem;
        }
        
        /// <generated/>
        public static TreeData tryGetTree(SaxParseState state) {
            // Returns the records as a one-field tree that maps the top frame's name to its row
            // list, or null when the stack is empty. After the root's end tag, the root frame is
            // the one left on the stack.
            Stack stack = state.getStack();
            TreeData newRes = TreeData.EMPTY;
            if ((stack.size() > 0)) {
                StackElemData pop = stack.get((stack.size() - 1));
                stack = stack.remove((stack.size() - 1));
                ArrData arr = SaxCmdProcessor.getArrData(pop.getData(), pop.getName());
                newRes = newRes.put(pop.getName(), FieldData.createArr(arr));
                return newRes;
            }
            else {
                return null;
            }
        }
        
        /// <generated/>
        public SaxCmdProcessor() {
        }
        
        /// <generated/>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <generated/>
        [JavaFlags(4227073)]
        public override String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
