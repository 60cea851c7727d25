/*
 * Static layout numbers for drawing sequence and profile rectangles and arrows.
 */
namespace ConditionModel {
    public class DrawConst {
        public DrawConst() {
        }
        public static int SEQ_RECT_TOP_X = 355;
        public static int SEQ_RECT_TOP_Y = 30;
        public static int SEQ_RECT_WIDTH = 130;
        public static int PRO_RECT_X = 360;
        public static int PRO_RECT_WIDTH = 115;
        public static int PRO_RECT_HEIGHT = 50;
        public static int PRO_RECT_HEIGHT_A = 55;
        /// <summary>
        /// 355 + 145 = 500, and J_ARROW_X is 355 - 20 = 335. Both are computed once at type
        /// initialization, so later writes to SEQ_RECT_TOP_X do not move them.
        /// </summary>
        public static int ARROW_X = SEQ_RECT_TOP_X + 145;
        public static int J_ARROW_X = SEQ_RECT_TOP_X - 20;
        public static int MOUSE_CLICK_X = 5;
    }
}
