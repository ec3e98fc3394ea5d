/*
 * Tagged union of the commands a color chooser's logic accepts, identified by an integer variant
 * from 0 to 13. Variants 0 to 7 are selection moves with no payload and are served as shared
 * singletons. Variants 8 to 13 each carry one non-null payload of a fixed type. Callers test a
 * command with the is methods and read its payload with the matching as method, which fails if the
 * variant differs. MMConv converts between two handler shapes: MM, which receives whole command
 * objects, and MMIntf, which has one method per command.
 */
using System;
using ocean.common;
using java.io;
using java.lang;

namespace genrap.ui.compLib.types
{
/// <summary>
/// interface for transport between ColorChooser and ColorChooserController
/// </summary>
public class CCLogicCmd:schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Payload-free commands exist once each, so their create methods allocate nothing and repeated
  /// calls return the same reference.
  /// </summary>
  private static readonly CCLogicCmd CONST_MOVESELECTIONUP
    =new CCLogicCmd(0);
  private static readonly CCLogicCmd CONST_MOVESELECTIONDOWN
    =new CCLogicCmd(1);
  private static readonly CCLogicCmd CONST_MOVESELECTIONRIGHT
    =new CCLogicCmd(2);
  private static readonly CCLogicCmd CONST_MOVESELECTIONLEFT
    =new CCLogicCmd(3);
  private static readonly CCLogicCmd CONST_MOVESELECTIONHOME
    =new CCLogicCmd(4);
  private static readonly CCLogicCmd CONST_MOVESELECTIONEND
    =new CCLogicCmd(5);
  private static readonly CCLogicCmd CONST_MOVESELECTIONNEXT
    =new CCLogicCmd(6);
  private static readonly CCLogicCmd CONST_MOVESELECTIONBACK
    =new CCLogicCmd(7);

  /// <summary>
  /// Cached hash, with 0 meaning not yet computed.
  /// </summary>
  private int hash=0;
  /// <summary>
  /// The discriminator: 0-7 are the moves, 8 is select, 9 setSelected, 10 setUserColors, 11
  /// setContent, 12 moreColorsClosed and 13 setLabels; the is and as methods rely on exactly these
  /// numbers.
  /// </summary>
  private readonly int variant;
  /// <summary>
  /// Null for variants 0-7 and non-null for 8-13, because only the two-argument constructor sets it
  /// and that constructor rejects null.
  /// </summary>
  private readonly object value;
  private CCLogicCmd(int variant)
  {
    this.variant=variant;
    value=null;
  }
    
  /// <summary>
  /// A null payload fails the ensure check here, so createSelect(null) and the other payload
  /// factories cannot produce a command without a value.
  /// </summary>
  private CCLogicCmd(int variant,object value)
  {
    schema.runtime.err.SchemaException.ensure(value!=null);
    this.variant=variant;
    this.value=value;
  }
    
  public static CCLogicCmd createMoveSelectionUp()
  {
    return CONST_MOVESELECTIONUP;
  }
    
  public static CCLogicCmd createMoveSelectionDown()
  {
    return CONST_MOVESELECTIONDOWN;
  }
    
  public static CCLogicCmd createMoveSelectionRight()
  {
    return CONST_MOVESELECTIONRIGHT;
  }
    
  public static CCLogicCmd createMoveSelectionLeft()
  {
    return CONST_MOVESELECTIONLEFT;
  }
    
  public static CCLogicCmd createMoveSelectionHome()
  {
    return CONST_MOVESELECTIONHOME;
  }
    
  public static CCLogicCmd createMoveSelectionEnd()
  {
    return CONST_MOVESELECTIONEND;
  }
    
  public static CCLogicCmd createMoveSelectionNext()
  {
    return CONST_MOVESELECTIONNEXT;
  }
    
  public static CCLogicCmd createMoveSelectionBack()
  {
    return CONST_MOVESELECTIONBACK;
  }
    
  public static CCLogicCmd createSelect(CCSelection value)
  {
    return new CCLogicCmd(8,value);
  }
    
  public static CCLogicCmd createSetSelected(ChoosedColor value)
  {
    return new CCLogicCmd(9,value);
  }
    
  public static CCLogicCmd createSetUserColors(RGBColors value)
  {
    return new CCLogicCmd(10,value);
  }
    
  public static CCLogicCmd createSetContent(ColorChooserContent value)
  {
    return new CCLogicCmd(11,value);
  }
    
  public static CCLogicCmd createMoreColorsClosed(MoreColorsResult value)
  {
    return new CCLogicCmd(12,value);
  }
    
  public static CCLogicCmd createSetLabels(CCLabels value)
  {
    return new CCLogicCmd(13,value);
  }
    
  /// <summary>
  /// Convenience that wraps color and userColors in a ColorChooserContent before creating a
  /// setContent command (variant 11).
  /// </summary>
  public static CCLogicCmd mkSetContent(
    ChoosedColorOption color,
    RGBColors userColors)
  {
    return createSetContent(
      ColorChooserContent.create(
        color,
        userColors));
  }
    
  /// <summary>
  /// Same pattern for labels: CCLabels.create rejects a null label before the setLabels command
  /// (variant 13) is built.
  /// </summary>
  public static CCLogicCmd mkSetLabels(
    CCLabel defaultLabel,
    CCLabel moreColors)
  {
    return createSetLabels(
      CCLabels.create(
        defaultLabel,
        moreColors));
  }
    
  public virtual bool isMoveSelectionUp()
  {
    return variant==0;
  }
    
  public virtual bool isMoveSelectionDown()
  {
    return variant==1;
  }
    
  public virtual bool isMoveSelectionRight()
  {
    return variant==2;
  }
    
  public virtual bool isMoveSelectionLeft()
  {
    return variant==3;
  }
    
  public virtual bool isMoveSelectionHome()
  {
    return variant==4;
  }
    
  public virtual bool isMoveSelectionEnd()
  {
    return variant==5;
  }
    
  public virtual bool isMoveSelectionNext()
  {
    return variant==6;
  }
    
  public virtual bool isMoveSelectionBack()
  {
    return variant==7;
  }
    
  public virtual bool isSelect()
  {
    return variant==8;
  }
    
  /// <summary>
  /// Guarded by isSelect, so calling asSelect on any other variant fails at the ensure rather than
  /// casting another variant's payload.
  /// </summary>
  public virtual CCSelection asSelect()
  {
    schema.runtime.err.SchemaException.ensure(isSelect());
    return (CCSelection)value;
  }
    
  public virtual bool isSetSelected()
  {
    return variant==9;
  }
    
  public virtual ChoosedColor asSetSelected()
  {
    schema.runtime.err.SchemaException.ensure(isSetSelected());
    return (ChoosedColor)value;
  }
    
  public virtual bool isSetUserColors()
  {
    return variant==10;
  }
    
  public virtual RGBColors asSetUserColors()
  {
    schema.runtime.err.SchemaException.ensure(isSetUserColors());
    return (RGBColors)value;
  }
    
  public virtual bool isSetContent()
  {
    return variant==11;
  }
    
  public virtual ColorChooserContent asSetContent()
  {
    schema.runtime.err.SchemaException.ensure(isSetContent());
    return (ColorChooserContent)value;
  }
    
  public virtual bool isMoreColorsClosed()
  {
    return variant==12;
  }
    
  public virtual MoreColorsResult asMoreColorsClosed()
  {
    schema.runtime.err.SchemaException.ensure(isMoreColorsClosed());
    return (MoreColorsResult)value;
  }
    
  public virtual bool isSetLabels()
  {
    return variant==13;
  }
    
  public virtual CCLabels asSetLabels()
  {
    schema.runtime.err.SchemaException.ensure(isSetLabels());
    return (CCLabels)value;
  }

  /// <summary>
  /// Walks every variant through empty branches; it throws through Err.errM only when the variant
  /// lies outside 0-13.
  /// </summary>
  public virtual void match()
  {
    if(isMoveSelectionUp())
    {}
    else if(isMoveSelectionDown())
    {}
    else if(isMoveSelectionRight())
    {}
    else if(isMoveSelectionLeft())
    {}
    else if(isMoveSelectionHome())
    {}
    else if(isMoveSelectionEnd())
    {}
    else if(isMoveSelectionNext())
    {}
    else if(isMoveSelectionBack())
    {}
    else if(isSelect())
    {}
    else if(isSetSelected())
    {}
    else if(isSetUserColors())
    {}
    else if(isSetContent())
    {}
    else if(isMoreColorsClosed())
    {}
    else if(isSetLabels())
    {}
    else
    {
      throw Err.errM(this);
    }
  }

  /// <summary>
  /// Like match, but the payload branches also call the as accessor, so the ensure check and the
  /// cast for that variant are exercised.
  /// </summary>
  public virtual void matchUnpack()
  {
    if(isMoveSelectionUp())
    {}
    else if(isMoveSelectionDown())
    {}
    else if(isMoveSelectionRight())
    {}
    else if(isMoveSelectionLeft())
    {}
    else if(isMoveSelectionHome())
    {}
    else if(isMoveSelectionEnd())
    {}
    else if(isMoveSelectionNext())
    {}
    else if(isMoveSelectionBack())
    {}
    else if(isSelect())
    {asSelect();}
    else if(isSetSelected())
    {asSetSelected();}
    else if(isSetUserColors())
    {asSetUserColors();}
    else if(isSetContent())
    {asSetContent();}
    else if(isMoreColorsClosed())
    {asMoreColorsClosed();}
    else if(isSetLabels())
    {asSetLabels();}
    else
    {
      throw Err.errM(this);
    }
  }
    
  /// <summary>
  /// Payload commands print as name(payload) using the payload's own ToString, for example
  /// setLabels followed by the CCLabels text in parentheses.
  /// </summary>
  public override String ToString()
  {
    if(isMoveSelectionUp()){return "moveSelectionUp";}
    if(isMoveSelectionDown()){return "moveSelectionDown";}
    if(isMoveSelectionRight()){return "moveSelectionRight";}
    if(isMoveSelectionLeft()){return "moveSelectionLeft";}
    if(isMoveSelectionHome()){return "moveSelectionHome";}
    if(isMoveSelectionEnd()){return "moveSelectionEnd";}
    if(isMoveSelectionNext()){return "moveSelectionNext";}
    if(isMoveSelectionBack()){return "moveSelectionBack";}
    if(isSelect())
    {return "select("+asSelect()+")";}
    if(isSetSelected())
    {return "setSelected("+asSetSelected()+")";}
    if(isSetUserColors())
    {return "setUserColors("+asSetUserColors()+")";}
    if(isSetContent())
    {return "setContent("+asSetContent()+")";}
    if(isMoreColorsClosed())
    {return "moreColorsClosed("+asMoreColorsClosed()+")";}
    if(isSetLabels())
    {return "setLabels("+asSetLabels()+")";}
    // Reached only if the variant is outside 0-13.
    throw schema.runtime.err.SchemaException.err();
  }
    
  /// <summary>
  /// Two commands are equal when their variants match and their payloads are either both null or
  /// equal by Equals; for variants 0-7 this reduces to the variant check.
  /// </summary>
  public virtual bool eq(CCLogicCmd obj)
  {
    if(obj==null){return false;}
    if(this==obj){return true;}
    return variant==obj.variant&&(
      value==null
      ?obj.value==null
      :obj.value!=null&&value.Equals(obj.value));
  }
    
  public override bool Equals(Object obj)
  {
    return obj is CCLogicCmd && eq((CCLogicCmd)obj);
  }
    
  private const int TYPE_HASH = 965181820;
  public override int GetHashCode()
  {
    if(hash==0)
    {
      // Spreads the variant into a base value before the payload part is XORed in. For example,
      // variant 0 gives 0x641 (1601), and variant 8 gives 8*(8-79)+1601 = 1033.
      int h=variant*(variant-79)+0x641;
      // Payload-free commands mix in TYPE_HASH; the others mix in the payload's hash, with strings
      // hashed through the vjsharp StringImpl helper.
      if(value==null){h^=TYPE_HASH;}
      else
      {
        object oValue=value;
        h^=oValue is string
          ?com.ms.vjsharp.lang.StringImpl.hashCode((string)oValue)
          :oValue.GetHashCode();
      }
      // A zero result is swapped for TYPE_HASH so that the zero cache marker keeps its meaning.
      hash = h!=0?h:TYPE_HASH;
    }
    return hash;
  }
  
  /// <summary>
  /// Adapters between the two handler shapes. Wrapping in one direction and then the other yields a
  /// handler that forwards an equivalent command to the original, rebuilding the payload wrappers
  /// for setContent and setLabels.
  /// </summary>
  public class MMConv
  {
    public static CCLogicCmd.MMIntf asIntf(CCLogicCmd.MM mm)
    {
      return new MyMMIntf(mm);
    }

    /// <summary>
    /// Turns each MMIntf method call into a command object and hands it to the wrapped MM's invoke.
    /// </summary>
    private class MyMMIntf:CCLogicCmd.MMIntf
    {
      private readonly CCLogicCmd.MM mm;
      public MyMMIntf(CCLogicCmd.MM mm)
      {
        this.mm=mm;
      }
      public virtual void moveSelectionUp()
      {
        mm.invoke(createMoveSelectionUp());
      }
      public virtual void moveSelectionDown()
      {
        mm.invoke(createMoveSelectionDown());
      }
      public virtual void moveSelectionRight()
      {
        mm.invoke(createMoveSelectionRight());
      }
      public virtual void moveSelectionLeft()
      {
        mm.invoke(createMoveSelectionLeft());
      }
      public virtual void moveSelectionHome()
      {
        mm.invoke(createMoveSelectionHome());
      }
      public virtual void moveSelectionEnd()
      {
        mm.invoke(createMoveSelectionEnd());
      }
      public virtual void moveSelectionNext()
      {
        mm.invoke(createMoveSelectionNext());
      }
      public virtual void moveSelectionBack()
      {
        mm.invoke(createMoveSelectionBack());
      }
      public virtual void select(CCSelection value)
      {
        mm.invoke(createSelect(value));
      }
      public virtual void setSelected(ChoosedColor value)
      {
        mm.invoke(createSetSelected(value));
      }
      public virtual void setUserColors(RGBColors value)
      {
        mm.invoke(createSetUserColors(value));
      }
      /// <summary>
      /// The two arguments are packed into one ColorChooserContent because the setContent command
      /// carries a single payload.
      /// </summary>
      public virtual void setContent(
        ChoosedColorOption color,
        RGBColors userColors)
      {
        mm.invoke(
          createSetContent(
            ColorChooserContent.create(
              color,
              userColors)));
      }
      public virtual void moreColorsClosed(MoreColorsResult value)
      {
        mm.invoke(createMoreColorsClosed(value));
      }
      public virtual void setLabels(
        CCLabel defaultLabel,
        CCLabel moreColors)
      {
        mm.invoke(
          createSetLabels(
            CCLabels.create(defaultLabel,moreColors)));
      }
    }

    public static CCLogicCmd.MM asSimple(CCLogicCmd.MMIntf mm)
    {
      return new MyMM(mm);
    }

    /// <summary>
    /// Turns each command received through invoke into the matching MMIntf call, unpacking the
    /// payload.
    /// </summary>
    private class MyMM:CCLogicCmd.MM
    {
      private readonly CCLogicCmd.MMIntf mm;
      public MyMM(CCLogicCmd.MMIntf mm)
      {
        this.mm=mm;
      }
      public virtual void invoke(CCLogicCmd cmd)
      {
        if(cmd.isMoveSelectionUp())
        {mm.moveSelectionUp();}
        else if(cmd.isMoveSelectionDown())
        {mm.moveSelectionDown();}
        else if(cmd.isMoveSelectionRight())
        {mm.moveSelectionRight();}
        else if(cmd.isMoveSelectionLeft())
        {mm.moveSelectionLeft();}
        else if(cmd.isMoveSelectionHome())
        {mm.moveSelectionHome();}
        else if(cmd.isMoveSelectionEnd())
        {mm.moveSelectionEnd();}
        else if(cmd.isMoveSelectionNext())
        {mm.moveSelectionNext();}
        else if(cmd.isMoveSelectionBack())
        {mm.moveSelectionBack();}
        else if(cmd.isSelect())
        {mm.select(cmd.asSelect());}
        else if(cmd.isSetSelected())
        {mm.setSelected(cmd.asSetSelected());}
        else if(cmd.isSetUserColors())
        {mm.setUserColors(cmd.asSetUserColors());}
        else if(cmd.isSetContent())
        {
          // The bundled payload is split back into its color and userColors parts, reversing
          // MyMMIntf.setContent.
          ColorChooserContent colors=cmd.asSetContent();
          mm.setContent(colors.getColor(),colors.getUserColors());
        }
        else if(cmd.isMoreColorsClosed())
        {mm.moreColorsClosed(cmd.asMoreColorsClosed());}
        else if(cmd.isSetLabels())
        {
          CCLabels labels=cmd.asSetLabels();
          mm.setLabels(labels.getDefaultLabel(),labels.getMoreColors());
        }
        else
        {
          // Not reached for commands built by the factories, since every variant from 0 to 13 has
          // a branch above.
          throw Err.err();
        }
      }
    }

    public MMConv(){}
  }
    
  /// <summary>
  /// Handler shape that takes every command through a single entry point.
  /// </summary>
  public interface MM
  {
    void invoke(CCLogicCmd cmd);
  }

  /// <summary>
  /// Handler shape with one method per command; setContent and setLabels take the unpacked parts of
  /// their payloads.
  /// </summary>
  public interface MMIntf
  {
    void moveSelectionUp();
    void moveSelectionDown();
    void moveSelectionRight();
    void moveSelectionLeft();
    void moveSelectionHome();
    void moveSelectionEnd();
    void moveSelectionNext();
    void moveSelectionBack();
    void select(CCSelection value);
    void setSelected(ChoosedColor value);
    void setUserColors(RGBColors value);
    void setContent(ChoosedColorOption color,RGBColors userColors);
    void moreColorsClosed(MoreColorsResult value);
    void setLabels(CCLabel defaultLabel,CCLabel moreColors);
  }
}
}
