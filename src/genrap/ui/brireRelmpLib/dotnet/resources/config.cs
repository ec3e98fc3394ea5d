/*
 * Constants for the component library: the default font name, key and mouse-button codes, debug
 * switches, and timing values for cursor blinking and autoscroll repeat.
 */
namespace genrap.ui.brireRelmpLib.dotnet.resources
{
    public class Config
    {
        public const string DEFAULT_FONT = "Arial";
        public const int DRAG_CTRL_KEY = 8;
        public const int LEFT_BUTTON = 1;
        public const bool DEBUG_ALL_LEVELS = true;
        public static readonly int DEBUG_LEVEL = 0;
        public const string DEBUG_OCEAN = "m2.ocean";
        public const int CURSOR_BLINKING_RATE = 500;
        public const int AUTOSCROLL_REPEAT_TIME = 150;
    }
}
