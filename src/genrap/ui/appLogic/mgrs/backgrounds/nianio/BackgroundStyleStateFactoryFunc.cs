/*
 * Builds the starting BackgroundStyleState for a background-style editor, either from defaults or
 * from an existing BackgroundStyle. Every path starts from one shared default state and then
 * applies setters, each return value replacing the local variable. The public overload that takes
 * a style checks its kind and hands off to a private overload for solid fill, gradient or image.
 * An unrecognized style kind or image positioning throws the error built by Err.errM.
 */
using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.ui.appLogic.mgrs.backgrounds.types;
using genrap.ui.appLogic.mgrs.backgrounds.helpers;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.backgrounds.nianio {
    public class BackgroundStyleStateFactoryFunc {
        static private BackgroundStyleState createDefaultState()
        {
            // Every field gets a value even when no style is selected, so each overload below only
            // overrides the fields of its own style.
            BackgroundStyleState state = BackgroundStyleState.create(Color.createTransparent(), DialogConsts.DEFAULT_GRADIENT_COLOR1, DialogConsts.DEFAULT_GRADIENT_COLOR2, "", (RSImage) null, ImageFilePathBrowseState.createIdle(), 
                ImageFilePathVerificationState.createIncorrect(), ImagePositioning.createStretched(), SelectedBackgroundStyle.createNone());
            return state;
        }
        static public BackgroundStyleState createInitialState()
        {
            return BackgroundStyleStateFactoryFunc.createDefaultState();
        }
        static public BackgroundStyleState createInitialState(BackgroundStyle styleOrNull)
        {
            BackgroundStyleState state;
            // A null style yields the plain default state, whose selected style is none.
            if (styleOrNull == null) 
                state = BackgroundStyleStateFactoryFunc.createInitialState();
            else if (styleOrNull.isSolidFill())
                state = BackgroundStyleStateFactoryFunc.createInitialState(styleOrNull.asSolidFill());
            else if (styleOrNull.isGradientFill())
            {
                Gradient styleGradient = styleOrNull.asGradientFill();
                // The gradient colours reach the overload as strings and are turned back into
                // Color values there with Color.createColor.
                state = BackgroundStyleStateFactoryFunc.createInitialState(styleGradient.getColor1(), styleGradient.getColor2());
            }
            else if (styleOrNull.isImageBackground())
            {
                RSWallpaper wallpaper = styleOrNull.asImageBackground();
                state = BackgroundStyleStateFactoryFunc.createInitialState(wallpaper.getImage(), wallpaper.getPositioning());
            }
            else
            {
                // Any style that is not solid, gradient or image throws, so no state is returned
                // for it.
                throw Err.errM(styleOrNull);
            }
            return state;
        }
        static private BackgroundStyleState createInitialState(Color solidFillColor)
        {
            BackgroundStyleState state;
            state = BackgroundStyleStateFactoryFunc.createDefaultState();
            // Only the solid colour and the selected style change; the gradient colours keep the
            // dialog defaults.
            state = state.setSolidFillColor(solidFillColor);
            state = state.setSelectedStyle(SelectedBackgroundStyle.createSolidFill());
            return state;
        }
        static private BackgroundStyleState createInitialState(String gradientFillColor1, String gradientFillColor2)
        {
            BackgroundStyleState state;
            state = BackgroundStyleStateFactoryFunc.createDefaultState();
            state = state.setGradientFillColor1(Color.createColor(gradientFillColor1));
            state = state.setGradientFillColor2(Color.createColor(gradientFillColor2));
            state = state.setSelectedStyle(SelectedBackgroundStyle.createGradientFill());
            return state;
        }
        static private BackgroundStyleState createInitialState(RSImage image, Positioning positioning)
        {
            BackgroundStyleState state;
            state = BackgroundStyleStateFactoryFunc.createDefaultState();
            state = state.setImage(image);
            // Each document positioning maps to the matching ImagePositioning; for example, a
            // tiled wallpaper gets createTiled.
            if (positioning.isStretched())
                state = state.setImagePositioning(ImagePositioning.createStretched());
            else if (positioning.isCentered())
                state = state.setImagePositioning(ImagePositioning.createCentered());
            else if (positioning.isTiled())
                state = state.setImagePositioning(ImagePositioning.createTiled());
            else
            {
                // Throwing here discards the partly built state that already holds the image.
                throw Err.errM(positioning);
            }
            // The file path stays empty and the verification stays incorrect from the defaults;
            // only the RSImage and the positioning are carried over.
            state = state.setSelectedStyle(SelectedBackgroundStyle.createWallpaper());
            return state;
        }
    }
}
