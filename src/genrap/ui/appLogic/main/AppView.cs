/*
 * Assembles the report's viewport area: a bordered panel whose grid layout puts the report view in
 * the centre, scrollbars at the bottom and right, and rulers at the top and left. The view reads
 * the viewport model through a filter that turns each ViewportDoc into a ViewOption. User actions
 * come back through MyViewMM, which forwards them to the logic and viewport command interfaces or
 * keeps drag-and-drop state in a shared simple model. Scrollbar and ruler callbacks convert pixel
 * values into logical pixels or centimetres before issuing commands. Continuous vertical scrolling
 * goes through a ContinuousScroller that calls back into MyViewMM.scrollVertical.
 */
namespace genrap.ui.appLogic.main{
   using genrap.reportschema.@base;
   using genrap.logic.intf.types;
   using genrap.logic.intf;
   using genrap.logic.intf.appliers;
   using genrap.ui.compLib.types;
   using genrap.ui.brireRelmpLib.@base;
   using genrap.ui.brireRelmpLib.types;
   using genrap.ui.compLib.@base;
   using ocean.common;
   using genrap.reportschema.clipboard;
   using genrap.reportschema.document;
   using genrap.ui.appLogic.intf;
   using ocean.models;
   using genrap.config.ui.types;
   using genrap.ui.appLogic.dialogs;
   using genrap.ui.appLogic.helpers;
   using genrap.ui.appLogic.mgrs.operations;
   using genrap.ui.appLogic.cont_scroller;
   using genrap.ui.appLogic.cont_scroller.intf;
   using genrap.ui.framework;
   using genrap.ui.framework.types;
   using genrap.ui.appLogic.layouts;
   using Pnt = genrap.logic.intf.types.Pnt;

   //
   //    AppView represents the viewport and also its surroundings like scrollbars, rulers ...
   //
   public class AppView
   {
      /// <summary>
      /// Outer panel holding the view, both scrollbars and both rulers; getHandle hands its handle
      /// to the parent.
      /// </summary>
      private readonly genrap.ui.framework.Panel comp;
      /// <summary>
      /// Focus transfer procedure obtained from the report view after it is created, and returned
      /// unchanged by getFocusTransfer.
      /// </summary>
      private readonly Proc focusTransfer;
      private readonly  genrap.logic.intf.appliers.ViewportCmd.MMIntf viewportMM;
      private readonly  Model viewportM;
      private readonly  genrap.logic.intf.appliers.AppCmd.MMIntf appMM; 
      private readonly  genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
      private readonly ErrorDialog dialog;
      private readonly CutAndPasteOperations cutAndPasteOperations;
      private readonly ViewHandle view;
      /// <summary>
      /// Drives repeated vertical scroll steps. It is assigned last in the constructor and MyViewMM
      /// reaches it only through its owner, so continuous scrolling works only after construction
      /// has returned.
      /// </summary>
      private readonly ContinuousScroller dif;
      private readonly ShortCutMappings shortCutMappings;
      private readonly ActionsFactory actionsFactory;

      public AppView(ParentComp parentComp,
                     CompsFactory cFactory, BrireRelmpsFactory gFactory,
                     Model viewportM, Model erSchemaM, Model elStateM,
                     genrap.logic.intf.appliers.ViewportCmd.MMIntf viewportMM, Model logicM , genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM,
                     SimpleModel dndSM, SelIntf selFunc, genrap.logic.intf.FontMS fms, ErrorDialog dialog,
                     genrap.logic.intf.appliers.AppCmd.MMIntf appMM, 
                     CutAndPasteOperations cutAndPasteOperations, Model contextActionM, ImageSet imageSet,
                     ProcQueue scrollQueue, ShortCutMappings shortCutMappings,
                     Shortcuts shortcuts, ActionsFactory actionsFactory)
      {
         this.dialog = dialog;
         this.shortCutMappings = shortCutMappings;
         this.actionsFactory = actionsFactory;
         this.viewportMM = viewportMM;
         this.viewportM = viewportM;
         this.appMM = appMM;
         this.logicMM = logicMM;
         this.cutAndPasteOperations = cutAndPasteOperations;

         // The view never reads ViewportDoc directly: ViewFilter maps every value of viewportM to
         // a ViewOption, which is None while the viewport is hidden.
         Model filterViewM = new FilterModel(viewportM, createViewFilter());
         // MyViewMM gets this AppView as owner before construction ends. The owner fields it reads
         // are all assigned above, except dif, which is assigned at the end.
         MyViewMM viewModMembers = new MyViewMM( 
                                            this , ScrollHelper.createVScrollModel(viewportM),
                                            appMM, logicMM, 
                                            logicM, dndSM,  
                                            selFunc);

	      this.view = gFactory.createReportView( filterViewM, viewModMembers , 
			   fms, contextActionM, 
			   imageSet, 0 , shortcuts); 

         // Read only after createReportView, because the procedure comes from the created view.
         this.focusTransfer = view.getFocusTransfer();

         // Each scrollbar reports its new pixel offset to its ArgProc. Horizontal changes become a
         // logical X on the viewport, and vertical ones become a logical-Y scroll through logicMM.
         CompHandle hScroll = cFactory.createScroll( Orientation.createHorizontal() , ScrollHelper.createHScrollModel(viewportM),
                                               doHScrollChangedProc()  );

         CompHandle vScroll = cFactory.createScroll( Orientation.createVertical()   , ScrollHelper.createVScrollModel(viewportM), 
                                               doVScrollChangedProc() );

         // The horizontal ruler also takes the schema, element state and fonts, because both its
         // model and MyHRulerMM's tab conversion depend on the paragraph's offset from the margin.
         CompHandle hRuler = cFactory.createRuler( Orientation.createHorizontal(), RulerHelper.createHRulerModel(viewportM, erSchemaM, elStateM, fms), 
                              new MyHRulerMM( viewportM, erSchemaM, elStateM, logicMM, fms ) );
	      CompHandle vRuler = cFactory.createRuler( Orientation.createVertical() , RulerHelper.createVRulerModel(viewportM), 
                                      new MyVRulerMM( viewportM, logicMM )   );

         
	      PanelBorder border = PanelBorder.createValue( BorderValue.create( BorderType.createLoweredBevel(), Insets.create(2,2,2,0), 
								                                                    Insets.create(1,0,0,0) ) );
	      comp = genrap.ui.framework.FrameworkCreator.createPanelWithBorder(border, new genrap.ui.appLogic.layouts.GridLayout());
	      // Grid positions: view in the centre, horizontal scrollbar at the bottom, vertical
	      // scrollbar at the right, horizontal ruler at the top, vertical ruler at the left.
	      comp.add( view.getHandle() , genrap.ui.appLogic.layouts.GridLayout.createLocation(GridLocation.createCenter()));
	      comp.add( hScroll    , genrap.ui.appLogic.layouts.GridLayout.createLocation(GridLocation.createBottom()));
	      comp.add( vScroll    , genrap.ui.appLogic.layouts.GridLayout.createLocation(GridLocation.createRight())); 
	      comp.add( hRuler     , genrap.ui.appLogic.layouts.GridLayout.createLocation(GridLocation.createTop()));  
	      comp.add( vRuler     , genrap.ui.appLogic.layouts.GridLayout.createLocation(GridLocation.createLeft()));

	      // The scroller receives MyViewMM wrapped as a VerticalScroller, so each step it takes
	      // ends in MyViewMM.scrollVertical and its clamping.
	      this.dif = new ContinuousScroller( convert(viewModMembers), scrollQueue);
      }


      /// <summary>
      /// Adapts the view's ViewMM to the VerticalScroller interface that ContinuousScroller
      /// expects.
      /// </summary>
      private VerticalScroller convert(ViewMM viewMM)
      {
         return new ViewVerticalScroller(viewMM);
      }

      public void setContextModel( Model action)
      {
         view.setContextActionModel(action);
      }


      public Proc getFocusTransfer()
      {
         return focusTransfer;
      }

      public CompHandle getHandle()
      {
         return comp.getHandle();
      }

      private ArgProc doHScrollChangedProc()
      {
         return new HScrollChangedProc(this);
      }


      /// <summary>
      /// Passes the fixed 65536.0 where getLogPx passes the viewport's dpi, and divides by no zoom,
      /// so scrollbar offsets convert the same way whatever the viewport's zoom.
      /// </summary>
      private long px2logpx(int i)
      {
         return LengthHelper.px2logpx(i, 65536.0);
      }

      private ArgProc doVScrollChangedProc()
      {
         return new VScrollChangedProc(this);
      }



      private static Filter createViewFilter()
      {
         return new ViewFilter();
      }

      /// <summary>
      /// Converts a ruler pixel position into logical pixels. A shown viewport supplies its dpi and
      /// zoom; a hidden one uses 1.0 for both; any other state throws. The converted value is
      /// divided by the zoom and truncated to long. For example, a conversion of 1000.0 at zoom 2.0
      /// gives 500.
      /// </summary>
      private static long getLogPx(ViewportDoc vs, int px)
      {
         double dpi;
         double zoom;
         if(vs.isShown())
         {
            Viewport view = vs.asShown();
            dpi = ViewportHelper.getDpi(view);
            zoom = view.getZoom();
         }else if(vs.isHidden())
         {
            dpi = 1.0;
            zoom = 1.0;
         }else
         {
            throw Err.err();
         }

         return com.ms.vjsharp.util.Utilities.doubleToLong( LengthHelper.px2logpx(px,dpi) / zoom);
      }

      /// <summary>
      /// Converts a ruler pixel value into centimetres and undoes the zoom, using 1.0 while hidden.
      /// For example, at zoom 0.5 the centimetre value from LengthHelper is doubled. Any state
      /// other than shown or hidden throws.
      /// </summary>
      private static double getCm(Model viewportM, int px)
      {
         ViewportDoc vs = (ViewportDoc) viewportM.get();
         double zoom;
         if(vs.isShown())
         {
            zoom = vs.asShown().getZoom();
         }else if(vs.isHidden())
         {
            zoom = 1.0;
         }else
         {
            throw Err.err();
         }
         return LengthHelper.px2cm(px ) / zoom;
      }

      /// <summary>
      /// Forwards each scroll step from ContinuousScroller to the wrapped ViewMM without change.
      /// </summary>
      private class ViewVerticalScroller : VerticalScroller
      {
         private readonly ViewMM viewMM;

         public ViewVerticalScroller(ViewMM viewMM)
         {
            this.viewMM = viewMM;
         }

         public void scrollVertical(int px)
         {
            viewMM.scrollVertical(px);
         }
      }

      /// <summary>
      /// Horizontal scrollbar callback: turns the reported pixel offset into logical pixels and
      /// sets it directly as the viewport's logical X.
      /// </summary>
      private class HScrollChangedProc : ArgProc
      {
         private readonly AppView owner;

         public HScrollChangedProc(AppView owner)
         {
            this.owner = owner;
         }

         public void run(object o)
         {
            // The argument must be a boxed java.lang.Integer; any other type makes the cast throw.
            int px = ( (java.lang.Integer) o).intValue();
            long lpx = owner.px2logpx(px);
            owner.viewportMM.setLogX(lpx);
         }
      }

      /// <summary>
      /// Vertical scrollbar callback. Unlike the horizontal one, it issues scrollLogY through
      /// logicMM instead of setting the viewport's Y directly.
      /// </summary>
      private class VScrollChangedProc : ArgProc
      {
         private readonly AppView owner;

         public VScrollChangedProc(AppView owner)
         {
            this.owner = owner;
         }

         public void run(object o)
         {
            java.lang.Integer offsetY = (java.lang.Integer) o;
            owner.logicMM.scrollLogY( owner.px2logpx(offsetY.intValue()));
         }
      }

      /// <summary>
      /// The rewind point in the view's own point type; null stays null.
      /// </summary>
      private static genrap.ui.brireRelmpLib.types.Pnt tryConvertPnt(genrap.logic.intf.types.Pnt pOrNull)
      {
         return (pOrNull == null) ? null : genrap.ui.brireRelmpLib.types.Pnt.create(pOrNull.getX(), pOrNull.getY());
      }

      /// <summary>
      /// Builds what the report view displays from a ViewportDoc. A hidden viewport yields
      /// ViewOption None; otherwise the shown viewport is flattened into a View.
      /// </summary>
      private class ViewFilter : Filter
      {
         public object filter(object o)
         {
            ViewportDoc vs = (ViewportDoc) o;
            ViewOption vo;
            if( vs.isHidden())
            {
               vo = ViewOption.createNone();
            }else
            {
               Viewport view0 = vs.asShown();


               // Sizes, gaps, scroll position, first-page offset and caret are taken in pixels
               // through ViewportHelper; the rest comes from the render view and the viewport
               // itself.
               View view = View.create( ViewportHelper.getPWPx(view0) ,
                                        ViewportHelper.getPHPx(view0) ,
                                        view0.getRenderView().getFirstPage() ,
                                        ViewportHelper.getXGapPx(view0) ,
                                        ViewportHelper.getYGapPx(view0) ,
                                        ViewportHelper.getXPx(view0) ,
                                        ViewportHelper.getYPx(view0) ,
                                        view0.getZoom() ,
                                        ViewportHelper.getDpi(view0),
                                        view0.getRenderView().getPages(),
                                        ViewportHelper.getCaret(view0),
                                        view0.getMouseCursor(),
                                        view0.getRenderView().getPagesCount(),
                                        view0.getVisiblePages(),
                                        ViewportHelper.getFPOffsetPx(view0),
                                        ViewportHelper.getFirstVisPage(view0),
                                        ViewportHelper.getFVisPOffsetPx(view0),
                                        tryConvertPnt(ViewportHelper.tryGetRewind(view0))
                                      );

               vo = ViewOption.createView(view);
            }

            return vo;
         }
      }

      /// <summary>
      /// Receives everything the report view reports: size, mouse and key input, drag and drop,
      /// scrolling, context menu and auto-scroll. Most calls pass straight to logicMM. Drag state
      /// is kept in dndSM between dragStart, dndMove and the drop calls.
      /// </summary>
      private class MyViewMM : ViewMM
      {
         private readonly AppView owner;
         private readonly  genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
         private readonly  genrap.logic.intf.appliers.AppCmd.MMIntf appMM;
         private readonly SimpleModel dndSM;
         private readonly SelIntf selFunc;
         private readonly Model vScrollM;
         private readonly Model logicM;

         public MyViewMM(AppView owner, Model vScrollM,
                  genrap.logic.intf.appliers.AppCmd.MMIntf appMM, 
                  genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM ,Model logicM,
                  SimpleModel dndSM, SelIntf selFunc)
         {
            this.owner = owner;
            this.logicMM = logicMM;
            this.appMM = appMM;
            this.dndSM = dndSM;
            this.selFunc = selFunc;
            this.vScrollM = vScrollM;
            this.logicM = logicM;
         }

         public void setSize(int width, int height)
         {
            logicMM.setViewSize(width,height);
         }



         public void processMouseEvent(ELMouseEvent @event)
         {
            logicMM.processMouse(@event);
         }

         /// <summary>
         /// Key events are not sent straight to logicMM; KeyProcessor decides between shortcuts,
         /// actions, cut and paste and plain logic commands.
         /// </summary>
         public void processKeyEvent(ELKeyboardEvent @event)
         {
            KeyProcessor.processKey( logicMM, logicM, @event , owner.cutAndPasteOperations, owner.shortCutMappings, owner.actionsFactory);
         }


         /// <summary>
         /// Returns true only when dndSM holds a DragContent. An empty model gives false, because a
         /// null reference casts fine but fails the is test.
         /// </summary>
         public bool dropEnter()
         {
            object ob = (DragContent) dndSM.get();
            return ob is DragContent;
         }

         /// <summary>
         /// Decides whether a press at loc starts a drag. Each selFunc query returns null on
         /// failure, which shows the failure dialog and returns Error. Outside the selection, on
         /// the special place, or with an empty selection, the result is NotDrag. Otherwise the
         /// selection is stored in dndSM as DragContent and the result is Drag.
         /// </summary>
         public DragStartResult dragStart( Loc loc, bool special)
         {
            java.lang.Boolean is_inside_or_error = selFunc.tryIsInside(loc);

            if((object)is_inside_or_error == null)
            {
               owner.dialog.showOperationFailed();
               return DragStartResult.createError();
            }else if( is_inside_or_error.booleanValue())
            {
               java.lang.Boolean is_on_special_place_or_error = selFunc.tryIsOnSepcialPlace(loc);
               if((object)is_on_special_place_or_error == null)
               {
                  owner.dialog.showOperationFailed();
                  return DragStartResult.createError();
               }else if( is_on_special_place_or_error.booleanValue())
               {
                  return DragStartResult.createNotDrag();
               }else
               {
                  RSClipboard cliporError = selFunc.tryGetSelection();
                  if(cliporError == null)
                  {
                     owner.dialog.showOperationFailed();
                     return DragStartResult.createError();
                  }else  if( cliporError.isEmpty())
                  {
                     return DragStartResult.createNotDrag();
                  }else
                  {
                     // Content, entity-part and value clipboards are treated identically; any
                     // other clipboard kind throws.
                     DragContent dragContent = DragContent.create(cliporError , false, special );
                     if( cliporError.isContent())
                     {
                        dndSM.set(dragContent);
                        return DragStartResult.createDrag();
                     }else if( cliporError.isEntityPart())
                     {
                        dndSM.set(dragContent);
                        return DragStartResult.createDrag();
                     }else if( cliporError.isValue())
                     {
                        dndSM.set(dragContent);
                        return DragStartResult.createDrag();
                     }else
                     {
                        throw Err.err();
                     }

                  }                     
               }
            }
            // Reached only when loc lies outside the selection.
            return DragStartResult.createNotDrag();
         }

         public void dndMove(Loc loc)
         {
            // Assumes a DragContent is already stored in dndSM; the cast throws on any other
            // non-null value.
            DragContent dragContent = (DragContent) dndSM.get();
            logicMM.externalDrag( loc , dragContent.getClip() , dragContent.getRealExternal() );
         }


         /// <summary>
         /// Leaving the view and cancelling the drag both issue the same externalDragCancel
         /// command.
         /// </summary>
         public void dndExit()
         {
            logicMM.externalDragCancel();
         }

         public void dndCancel()
         {
            logicMM.externalDragCancel();
         }

         public void mouseDraggedCancel()
         {
            logicMM.mouseDraggedCancel();
         }

         /// <summary>
         /// A drop inside the view is handled by cutAndPasteOperations using the stored
         /// DragContent; delete is passed on unchanged.
         /// </summary>
         public void dndStopInside(Loc loc, bool delete)
         {
            owner.cutAndPasteOperations.doDndStop((DragContent) dndSM.get(), loc, delete);
         }

         public void dropStopOutside(bool delete)
         {
            logicMM.mouseDroppedOutside(delete);
         }


         /// <summary>
         /// Wraps the possibly-null point in a PntOption, so null is stored as an empty rewind
         /// point rather than rejected.
         /// </summary>
         public void setRewindBase(Pnt pOrNull)
         {
            owner.viewportMM.setRewind( PntOption.create(pOrNull));
         }

         /// <summary>
         /// Adds px to the current scrollbar offset and clamps it to the range 0 to total minus
         /// amount before setting logical Y. For example, with total 1000, amount 400, offset 550
         /// and px 100, the sum is 650, which is at least 600, so Y becomes px2logpx(600).
         /// </summary>
         public void scrollVertical(int px)
         {
            Scroll scroll = (Scroll) vScrollM.get();
	         int wheeloffset = scroll.getOffset() + px;
	         // When the content fits in view, total minus amount is 0 or less, and Y is forced to
	         // 0 whatever the sum.
	         if(wheeloffset <= 0 || (scroll.getTotal() - scroll.getAmount()) <= 0)
               owner.viewportMM.setLogY(0L);
	         else if(wheeloffset >= (scroll.getTotal() - scroll.getAmount()))
               owner.viewportMM.setLogY(owner.px2logpx( scroll.getTotal() - scroll.getAmount()));
	         else
		         owner.viewportMM.setLogY(owner.px2logpx( wheeloffset));
         }

         /// <summary>
         /// Reads the current rewind point from the viewport. It returns null while hidden and
         /// throws with the document for any state other than shown or hidden.
         /// </summary>
         private Pnt tryGetRewindBase()
         {
            ViewportDoc viewportDoc = (ViewportDoc) owner.viewportM.get();
            Pnt rewindPntOrNull;
            if( viewportDoc.isHidden())
            {
               rewindPntOrNull = null;
            }else if(viewportDoc.isShown())
            {
               Pnt pnt = viewportDoc.asShown().tryGetRewind();
               rewindPntOrNull = pnt;
            }else
            {
               throw Err.errM(viewportDoc);
            }
            return rewindPntOrNull;
         }

	      /// <summary>
	      /// Passes the value, null included, to the ContinuousScroller unchanged.
	      /// </summary>
	      public void scrollVerticalContinuously( java.lang.Integer pxOrNull)
         {
               owner.dif.scrollVerticalContinuous(pxOrNull);
         }

         public void contextMenuClosed( Pnt loc)
         {
            logicMM.contextMenuClosed(loc);
         }

         public void startAutoScroll()
         {
          logicMM.startAutoScroll();
         }

         public void stopAutoScroll()
         {
            logicMM.stopAutoScroll();
         }

         public void setAutoScrollLocation(Loc location)
         {
            logicMM.setAutoScrollLocation(location);
         }
      }

      /// <summary>
      /// Turns horizontal ruler edits into document commands. Margin drags become left and right
      /// margins in centimetres, and tab edits become logical-pixel positions measured from the
      /// paragraph's offset within the margin.
      /// </summary>
      private class MyHRulerMM : RulerMM
      {

         private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
         private readonly FontMS fms;
         private readonly Model viewM;
         private readonly Model erSchemaM;
         private readonly Model elStateM;

         public MyHRulerMM( Model viewportM,  Model erSchemaM,  Model elStateM,
                            genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, FontMS fms)
         {
            this.logicMM = logicMM;
            this.fms = fms;
            this.viewM = viewportM;
            this.erSchemaM = erSchemaM;
            this.elStateM = elStateM;
         }

         /// <summary>
         /// The start margin maps to the left margin and the end margin to the right, each
         /// converted with getCm at the current zoom.
         /// </summary>
         public void setStartMargin(int value)
         {
            double cm = AppView.getCm(viewM, value);

            Length  length = LengthHelper.createCm(cm);
            logicMM.setDocMargin( MarginSide.createLeft() ,length );
         }

         public void setEndMargin(int value)
         {
            double cm = AppView.getCm(viewM, value);

            Length length = LengthHelper.createCm(cm);
            logicMM.setDocMargin( MarginSide.createRight() ,length );
         }

         /// <summary>
         /// Inserts a left-aligned tab stop at the clicked pixel, taken relative to the paragraph
         /// start.
         /// </summary>
         public void insertTabPos(int px)
         {
	         try

            {
            long value_l = convToTabPosLogPx( px );

            // A negative position lies before the paragraph start, so no tab is inserted.
            if( value_l < 0L)
               return;
            RSHTabPos tabPos = RSHTabPos.create( RSHPosType.createLeft() , LengthHelper.createLogPx(value_l) );
            logicMM.insertHTabPos( tabPos );
            }
            catch(System.Exception e)
            {
               // Any exception is only printed as a stack trace, so the ruler call returns
               // normally and no tab is inserted.
               java.lang.Throwable th ;
               th = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
               th.printStackTrace();
            }



         }

         /// <summary>
         /// Same conversion as insertTabPos, without the exception catch. The logical-pixel value
         /// itself identifies the tab to remove.
         /// </summary>
         public void removeTabPos(int value)
         {
            long value_l = convToTabPosLogPx( value );
            if( value_l < 0L)
               return;
            logicMM.removeHTabPos(value_l);
         }

         /// <summary>
         /// Subtracts the paragraph's pixel offset from the margin before converting. For example,
         /// a click at 150 px with an offset of 50 px converts 100 px through getLogPx.
         /// </summary>
         private long convToTabPosLogPx( int px)
         {
            ViewportDoc vs = (ViewportDoc) viewM.get();
            int offset_margin_px = RulerHelper.getParOffsetFromMarginInPx(vs, fms, erSchemaM , elStateM);
            return getLogPx(vs,  ( px - offset_margin_px) );
         }

      }

      /// <summary>
      /// Vertical ruler: start and end margins become top and bottom margins in centimetres.
      /// </summary>
      private class MyVRulerMM : RulerMM
      {
         private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
         private readonly Model viewportM;

         public MyVRulerMM( Model viewportM, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM)
         {
            this.logicMM = logicMM;
            this.viewportM = viewportM;
         }

         public void setStartMargin( int value)
         {
             double cm = AppView.getCm(viewportM,  value);

             Length length = LengthHelper.createCm(cm);
             logicMM.setDocMargin( MarginSide.createTop() ,length );
         }

         public void setEndMargin(int value)
         {
            double cm = AppView.getCm(viewportM,  value);

            Length length = LengthHelper.createCm(cm);
            logicMM.setDocMargin( MarginSide.createBottom() ,length );
         }

         /// <summary>
         /// Both tab-position calls do nothing on the vertical ruler.
         /// </summary>
         public void insertTabPos(int value)
         {}

         public void removeTabPos(int value)
         {}
      }




   }
}
