using java.lang;
namespace genrap.ui.compLib.dotnet.comps{using System.Windows.Forms;using System.Drawing;using ocean.common;using ocean.delegates;using ocean.models;using genrap.lang;using genrap.lang.helpers;using genrap.ui.lang;using genrap.ui.compLib.@base;using genrap.ui.compLib.types;using genrap.ui.compLib.dotnet.comps;using genrap.ui.compLib.dotnet.helpers;using genrap.ui.framework;using Menu = genrap.ui.compLib.@base.Menu;using Dictionary = genrap.ui.lang.Dictionary;public class ColorSel{private readonly Menu menu;private readonly Model enabled;private readonly Proc focusTransfer;private readonly Model selectedColor;private readonly ParentComp parentComp;private readonly ArgProc colorSetter;private int[] customColors;private ColorSel.MyColor[] Colors;private static ColorSel.MyColor[] FgColors(Dictionary dictionary){return new ColorSel.MyColor[]{new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getWhite()), RGB.create(255, 255, 255)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getGray()), RGB.create(172, 168, 164)), new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getBlack()), RGB.create(0, 0, 0)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getRed()), RGB.create(222, 0, 0)), new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getGreen()), RGB.create(0, 222, 0)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getBlue()), RGB.create(0, 0, 222)), new ColorSel.MyColor(true, false, dictionary.get(ButtonDictLabelKeys.getMoreColours()), RGB.create(255, 255, 255))};}private static Model colorValuesFg(Dictionary dictionary){return new ConstModel(ColorSel.FgColors(dictionary));}private static Model colorValuesWithDefault(Dictionary dictionary){return new ConstModel(ColorSel.colorsWithDefault(dictionary));}private static ColorSel.MyColor[] BgColors(Dictionary dictionary){return new ColorSel.MyColor[]{new ColorSel.MyColor(false, true, dictionary.get(OtherlabelDictLabelKeys.getTransparent()), RGB.create(255, 255, 255)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getWhite()), RGB.create(255, 255, 255)), new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getGray()), RGB.create(172, 168, 164)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getBlack()), RGB.create(0, 0, 0)), new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getRed()), RGB.create(222, 0, 0)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getGreen()), RGB.create(0, 222, 0)), new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getBlue()), RGB.create(0, 0, 222)), 
new ColorSel.MyColor(true, false, dictionary.get(ButtonDictLabelKeys.getMoreColours()), RGB.create(255, 255, 255))};}private static ColorSel.MyColor[] colorsWithDefault(Dictionary dictionary){return new ColorSel.MyColor[]{new ColorSel.MyColor(false, true, dictionary.get(OtherlabelDictLabelKeys.getDefault()), RGB.create(255, 255, 255)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getWhite()), RGB.create(255, 255, 255)), new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getGray()), RGB.create(172, 168, 164)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getBlack()), RGB.create(0, 0, 0)), new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getRed()), RGB.create(222, 0, 0)), 
new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getGreen()), RGB.create(0, 222, 0)), new ColorSel.MyColor(false, false, dictionary.get(OtherlabelDictLabelKeys.getBlue()), RGB.create(0, 0, 222)), 
new ColorSel.MyColor(true, false, dictionary.get(ButtonDictLabelKeys.getMoreColours()), RGB.create(255, 255, 255))};}private static Model colorValuesBg(Dictionary dictionary){return new ConstModel(ColorSel.BgColors(dictionary));}public static CompHandle createFg(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary){System.Delegate method = new ColorSel.Create(ColorSel.invokeCreateFg);return (CompHandle)(object)UIThread.postDlg(method, new object[]{parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu, dictionary});}public static CompHandle createWithDefault(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary){System.Delegate method = new ColorSel.Create(ColorSel.invokeCreateWithDefault);return (CompHandle)(object)UIThread.postDlg(method, new object[]{parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu, dictionary});}private static CompHandle invokeCreateFg(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary){return new ColorSel(parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu).getHandleFg(dictionary);}private static CompHandle invokeCreateWithDefault(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary){return new ColorSel(parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu).getHandleWithDefault(dictionary);}public static CompHandle createBg(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary){System.Delegate method = new ColorSel.Create(ColorSel.invokeCreateBg);return (CompHandle)(object)UIThread.postDlg(method, new object[]{parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu, dictionary});}private static CompHandle invokeCreateBg(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary){return new ColorSel(parentComp, selectedColor, colorSetter, enabled, focusTransfer, menu).getHandleBg(dictionary);}private ColorSel(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu){
// The constructor only stores its arguments. The colour list and the combo box are set up by one
// of the getHandle methods, which must run before any painting, because colorPainter reads Colors.
this.menu = menu;
this.enabled = enabled;
this.parentComp = parentComp;
this.colorSetter = colorSetter;
this.selectedColor = selectedColor;
// Colors must list the same entries in the same order as the model given to ListAction, because
// the painter maps e.Index straight into this array.
this.focusTransfer = focusTransfer;}private CompHandle getHandleBg(Dictionary dictionary){ArgProc handler = new ArgProcDelegate(new ArgProcHandler(doSelectedColorChanged));ListFilter filter = new ColorSel.ColorListFilter(this);ListAction action = new ListAction(handler, enabled, selectedColor, ColorSel.colorValuesBg(dictionary), filter);Colors = ColorSel.BgColors(dictionary);ComboBox.ItemPainter painter = new ComboBox.ItemPainter(colorPainter);return ComboBox.create(action, painter, focusTransfer, menu);}private CompHandle getHandleFg(Dictionary dictionary){ArgProc handler = new ArgProcDelegate(new ArgProcHandler(doSelectedColorChanged));ListFilter filter = new ColorSel.ColorListFilter(this);ListAction action = new ListAction(handler, enabled, selectedColor, ColorSel.colorValuesFg(dictionary), filter);Colors = ColorSel.FgColors(dictionary);ComboBox.ItemPainter painter = new ComboBox.ItemPainter(colorPainter);return ComboBox.create(action, painter, focusTransfer, menu);}private CompHandle getHandleWithDefault(Dictionary dictionary){ArgProc handler = new ArgProcDelegate(new ArgProcHandler(doSelectedColorChanged));ListFilter filter = new ColorSel.ColorListFilter(this);ListAction action = new ListAction(handler, enabled, selectedColor, ColorSel.colorValuesWithDefault(dictionary), filter);Colors = ColorSel.colorsWithDefault(dictionary);ComboBox.ItemPainter painter = new ComboBox.ItemPainter(colorPainter);return ComboBox.create(action, painter, focusTransfer, menu);}private ListItem colorFilter(object o){if (o is ColorSel.MyColor){return ListItem.create((string)((ColorSel.MyColor)o).nameM.get(), null, null, null);}return ListItem.create("", null, null, null);}private void doSelectedColorChanged(object o){ColorSel.MyColor myColor = (ColorSel.MyColor)o;selectColor(myColor);}private void selectColor(ColorSel.MyColor myColor){genrap.ui.compLib.types.Color value = null;if (myColor.moreColors){
// The custom colours the user picked last are restored on every opening. On the first opening the
// field is still null and the dialog starts with its own defaults.
using (ColorDialog colorDialog = new ColorDialog()){colorDialog.CustomColors = customColors;if (colorDialog.ShowDialog() == DialogResult.OK){
// The custom colours are stored only when the dialog is confirmed. On cancel the method returns
// without calling colorSetter, so the caller's colour stays unchanged.
value = genrap.ui.compLib.types.Color.createColor(ColorHelper.toRGB(colorDialog.Color));customColors = colorDialog.CustomColors;}else{return;}
}}else if (myColor.transparent){value = genrap.ui.compLib.types.Color.createTransparent();}else{value = genrap.ui.compLib.types.Color.createColor(myColor.color);}colorSetter.run(value);}private void colorPainter(DrawItemEventArgs e){e.DrawBackground();if (e.Index >= Colors.Length){return;}
// In the closed combo box the selected item is matched through MyColor.Equals, where any solid
// colour equals the last entry, so a custom colour shows up as that index; the swatch is then
// drawn from the model's colour, not from the list entry.
ColorSel.MyColor myColor = Colors[e.Index];if ((e.State & DrawItemState.ComboBoxEdit) != 0 && e.Index == checked(Colors.Length - 1)){
// A null selection leaves only the background drawn. Any colour kind other than transparent or
// solid reaches Err.err below.
genrap.ui.compLib.types.Color color = (genrap.ui.compLib.types.Color)selectedColor.get();if ((object)color == null){return;}if (color.isTransparent()){
// A transparent selection is shown with the first entry's stored RGB, which is white in the
// background and default lists.
System.Drawing.Color color2 = ColorHelper.toColor(Colors[0].color);drawColoredRectangle(e, color2);return;}if (color.isColor()){
System.Drawing.Color color3 = ColorHelper.toColor(color.asColor());drawColoredRectangle(e, color3);return;}
// The last entry is always the "more colours" item, and a leading transparent entry (the
// transparent or default item) has no real colour, so both are drawn as text only; their stored
// white RGB values are placeholders that never reach the setter.
throw Err.err();}else{if ((e.Index == 0 && Colors[0].transparent) || e.Index == checked(Colors.Length - 1)){
// In the edit area a preset is drawn as a full-width swatch without its name. In the drop-down
// list it gets a small swatch followed by its name.
this.drawString(e, (string)myColor.nameM.get());return;}System.Drawing.Color color4 = ColorHelper.toColor(myColor.color);if ((e.State & DrawItemState.ComboBoxEdit) != 0){
drawColoredRectangle(e, color4);return;}using (Brush brush = new SolidBrush(color4)){using (Brush brush2 = new SolidBrush(e.ForeColor)){
// Swatch layout: a 10px left margin, a swatch a third of the item width wide, then the name 10px
// to its right. For example, a 150px item at X=0 gives a swatch at 10 that is 50 wide and text at
// 70. The swatch is inset by 1px top and bottom.
Rectangle bounds = e.Bounds;int y = checked((bounds.Y + 1));bounds = e.Bounds;int height = checked((bounds.Height - 2));bounds = e.Bounds;int num = checked((bounds.X + 10));int num2 = e.Bounds.Width / 3;int num3 = checked((num + num2 + 10));e.Graphics.FillRectangle(brush, num, y, num2, height);e.Graphics.DrawRectangle(Pens.Black, num, y, num2, height);e.Graphics.DrawString((string)myColor.nameM.get(), e.Font, brush2, (float)num3, (float)y, StringFormat.GenericTypographic);}}}}private void drawString(DrawItemEventArgs e, string s){using (Brush brush = new SolidBrush(e.ForeColor)){
// Text starts 10px in so it lines up with the swatch column of the other items.
e.Graphics.DrawString(s, e.Font, brush, checked((e.Bounds.X + 10)), (float)e.Bounds.Y, StringFormat.GenericTypographic);}}private void drawColoredRectangle(DrawItemEventArgs e, System.Drawing.Color color){using (Brush brush = new SolidBrush(color)){
// The edit-area swatch fills the width minus 10px on each side. An item narrower than 20px gives a
// negative width.
Rectangle bounds = e.Bounds;int y = checked((bounds.Y + 1));bounds = e.Bounds;int height = checked((bounds.Height - 2));bounds = e.Bounds;int num = checked((bounds.X + 10));int num2 = checked((e.Bounds.Width - 20));e.Graphics.FillRectangle(brush, num, y, num2, height);e.Graphics.DrawRectangle(Pens.Black, num, y, num2, height);}}public class MyColor{public readonly RGB color;public readonly Model nameM;public readonly bool moreColors;public readonly bool transparent;public MyColor(bool moreColors, bool transparent, Model nameM, RGB color){
// A null name or null RGB is rejected here, so later code may read nameM.get() and color without
// checks. The name is read once here but read again at every later use, so it follows the
// dictionary model.
Err.errN(nameM.get());Err.errN(color);this.nameM = nameM;this.color = color;this.moreColors = moreColors;this.transparent = transparent;}public override int GetHashCode(){return ((string)this.nameM.get()).GetHashCode();}public override bool Equals(object o){
if (o is ColorSel.MyColor){
// Entries compare by translated name, matching GetHashCode, so two entries whose names translate
// alike count as equal.
ColorSel.MyColor myColor = (ColorSel.MyColor)o;return ((string)this.nameM.get()).Equals((string)myColor.nameM.get());}if (o is genrap.ui.compLib.types.Color){
genrap.ui.compLib.types.Color color = (genrap.ui.compLib.types.Color)o;if (color.isTransparent()){return this.transparent;}if (color.isColor()){
// The "more colours" entry matches every solid colour, so a value outside the fixed list still has
// a list entry to select. Because the lists are searched in order, a preset with an equal RGB is
// found first.
RGB rGB = color.asColor();return ((object)this.color).Equals((object)rGB) || this.moreColors;}
throw Err.err();}
// Any other type is reported through Err.err. false is returned in case that call comes back.
Err.err("Invalid object to equals");return false;}}private class ColorListFilter : ListFilter{private ColorSel parent;public ColorListFilter(ColorSel colorSel){
this.parent = colorSel;}public ListItem convert(object o){return this.parent.colorFilter(o);}}private delegate CompHandle Create(ParentComp parentComp, Model selectedColor, ArgProc colorSetter, Model enabled, Proc focusTransfer, Menu menu, Dictionary dictionary);}}
