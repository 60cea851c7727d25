/*
 * Keeps references to the main form, the profile editor, the main utilities and a database helper,
 * plus a label-to-pattern-type table. Setup takes two steps: the constructor stores the main form
 * and MainUtils, then setUtils must run before pe and du hold anything.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    public class ProfUtils
    {
        private FormMain mm;
        private FormProfileEditor pe;
        private MainUtils mu;
        private DatabaseUtils du;

        /// <summary>
        /// Five fixed pairs that map message-text labels to their pattern types, in the order
        /// listed.
        /// </summary>
        private KeyValuePair<string, enumPatternType>[] ProfilePatternTypeArray = new KeyValuePair<string, enumPatternType>[]
        {
                            new KeyValuePair<string, enumPatternType>(msgtxt.CC_CHARGE, enumPatternType.PATTERN_CC_CHG),
        new KeyValuePair<string, MelmeVo.enumPatternType>(msgtxt.CC_CHARGE_AH, enumPatternType.PATTERN_CC_CAP_CHG),
        new KeyValuePair<string, MelmeVo.enumPatternType>(msgtxt.CC_DISCHARGE, enumPatternType.PATTERN_CC_DIS),
                new KeyValuePair<string, MelmeVo.enumPatternType>(msgtxt.CP_DISCHARGE, enumPatternType.PATTERN_CP_DIS),
       new KeyValuePair<string, MelmeVo.enumPatternType>(msgtxt.REST, enumPatternType.PATTERN_REST)
    };



        // -------------------------------------------
        // Contruct Parameter Mode
        // -------------------------------------------
        public ProfUtils(Form fmMain, MainUtils mu)
        {
            // The cast throws InvalidCastException if the form passed in is not a FormMain.
            mm = (FormMain)fmMain;
            this.mu = mu;
        }

        // ------------------------------
        // SET UTILS
        // ------------------------------
        public void setUtils()
        {
            // Fetched through mu, so it depends on MainUtils already being able to supply the
            // profile editor.
            pe = mu.getFormProfileEditor();
            // Each call to setUtils replaces du with a fresh instance.
            du = new DatabaseUtils();
        }



    }
}
