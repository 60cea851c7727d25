/*
 * Fills a drop-down button with the voltage, current and temperature monitor values, captioned by
 * CaptionLocal and drawn with the image of the same index.
 */
using System.Windows.Forms;
using MelmeVo;

namespace BxGraphViewer
{
    public class YAxisControl
    {
        #region メソッド

        public static void SetY1Item(ToolStripDropDownButton btn,ImageList ims)
        {
            IKiValue[] ikey ={ Program.GraphViewerGraphController.Pfx.GetMonVoltageClone(),
                               Program.GraphViewerGraphController.Pfx.GetMonCurrentClone(),
                               Program.GraphViewerGraphController.Pfx.GetMonTemperatureClone()};

            // Cleared first so that repeated calls do not stack items. ims needs at least three
            // images.
            btn.DropDownItems.Clear();
            for (int i = 0; i < ikey.Length; i++)
            {
                btn.DropDownItems.Add(ikey[i].CaptionLocal, ims.Images[i]);
            }
        }
        #endregion
    }
}
