/*
 * Holds a toolbar, an image list and zoom-in, zoom-out, up and down buttons for the y2, y3 and y4
 * axes, and builds that image list from embedded resources with four named keys.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BxGraphViewer.Life {
    class LifeButton {

        private UiLife2 m_UiLife2;

        #region y2軸
        private ToolStrip tsLife;
        private System.Windows.Forms.ImageList imgListYButton;
        /// <summary>
        /// Each of the y2, y3 and y4 axes gets the same four buttons: zoom in, zoom out, up and
        /// down.
        /// </summary>
        private ToolStripButton y2ZoomIn;
        private ToolStripButton y2ZoomOut;
        private ToolStripButton y2Up;
        private ToolStripButton y2Down;
        private ToolStripButton y3ZoomIn;
        private ToolStripButton y3ZoomOut;
        private ToolStripButton y3Up;
        private ToolStripButton y3Down;
        private ToolStripButton y4ZoomIn;
        private ToolStripButton y4ZoomOut;
        private ToolStripButton y4Up;
        private ToolStripButton y4Down;
        #endregion

        internal LifeButton(UiLife2 uiLife2, System.ComponentModel.IContainer components) {
        }

        /// <summary>
        /// Passing the container to the ImageList registers it there, so it is disposed along with
        /// the container.
        /// </summary>
        private void InitializeComponent2(System.ComponentModel.IContainer components) {
            //=================================================================
            // y2軸
            //=================================================================
            this.imgListYButton = new System.Windows.Forms.ImageList(components);

            // The stream is read from UiProfilePain's resources, not this class's, so that
            // resource set must hold imgListYButton.ImageStream.
            this.imgListYButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(new System.ComponentModel.ComponentResourceManager(typeof(UiProfilePain)).GetObject("imgListYButton.ImageStream")));
            // Magenta pixels in the bitmaps are drawn as transparent.
            this.imgListYButton.TransparentColor = System.Drawing.Color.Magenta;
            // Keys are set by index, so the stream must hold at least four images in this order.
            this.imgListYButton.Images.SetKeyName(0, "ZoomInY.bmp");
            this.imgListYButton.Images.SetKeyName(1, "ZoomOutY.bmp");
            this.imgListYButton.Images.SetKeyName(2, "UpBlue.bmp");
            this.imgListYButton.Images.SetKeyName(3, "DownBlue.bmp");
        }

    }
}
