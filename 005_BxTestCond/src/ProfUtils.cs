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
        /// Pairs each display text with its step type; the array order is the order the step types
        /// are listed.
        /// </summary>
        private KeyValuePair<string, enumPatternType>[] ProfilePatternTypeArray = new KeyValuePair<string, enumPatternType>[]
        {
                            new KeyValuePair<string, enumPatternType>(msgtxt.CC_CHARGE, enumPatternType.CC_CHARGE),
        new KeyValuePair<string, MelmeVo.enumPatternType>(msgtxt.CC_CHARGE_AH, enumPatternType.CC_CHARGE_AH),
        new KeyValuePair<string, MelmeVo.enumPatternType>(msgtxt.CC_DISCHARGE, enumPatternType.CC_DISCHARGE),
                new KeyValuePair<string, MelmeVo.enumPatternType>(msgtxt.CP_DISCHARGE, enumPatternType.CP_DISCHARGE),
       new KeyValuePair<string, MelmeVo.enumPatternType>(msgtxt.REST, enumPatternType.REST)
    };



        // -------------------------------------------
        // Contruct Parameter Mode
        // -------------------------------------------
        public ProfUtils(Form fmMain, MainUtils mu)
        {
            // The cast throws InvalidCastException unless fmMain is a FormMain, so callers must
            // pass the main window itself.
            mm = (FormMain)fmMain;
            this.mu = mu;
        }

        // ------------------------------
        // SET UTILS
        // ------------------------------
        public void setUtils()
        {
            // Deferred out of the constructor so pe is only looked up once mu can supply it; until
            // setUtils runs, pe and du stay null.
            pe = mu.getFormProfileEditor();
            du = new DatabaseUtils();
        }



    }
}
