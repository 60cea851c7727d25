/*
 * The form's graph and condition controllers are wired here to the life data of the selected
 * channel, and form refresh requests are passed on to them. Simple voltage and current traces are
 * drawn, and the form settings are saved and loaded as XML. CreateTestExecGraphControler must run
 * first: it creates both controllers and registers them with the shared ControlCenter, and the
 * update methods skip forwarding while the controller fields are null. SaveInfo and
 * Load_LastSettings share one settings file under the user's application data folder, and both use
 * the formInfo and custom fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ResultModel;
using PfxControl;
using ConditionModel;
using MelmeVo;
using log4net;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace BxTestExec
{
    public partial class FormMain : Form, IObserver
    {

        public void CreateTestExecGraphControler(
            FormSelectInfo param,
            GraphCustomData custom,
            PictureBox picBox,
            DataGridView gridgene,
            DataGridView gridcondition,
            DataGridView gridsequence,
            TreeView treeSequence,
            DataGridView gridresult,
            DataGridView gridcellmonitorVolt,
            DataGridView gridcellmonitorTemp,
            DataGridView gridcellmonitor2Volt,
            DataGridView gridcellmonitor2Temp,
            DataGridView gridchamber,
            Graphics graphics)
        {

            //ライフデータを生成
            LifeData data = null;
            // Life data is only looked up when gridExecState has a current cell; otherwise both
            // controllers are initialised with null data.
            if (gridExecState.CurrentCell != null)
            {
                PfxModel model = getControlCenter().GetPfxModel(GetSelectChNo());
                if (model != null)
                {
                    data = model.LifeData;
                }
            }
            // Each call creates fresh controllers. Both get the same settings, data and
            // ControlCenter, but the graph controller gets the result, cell-monitor and chamber
            // grids, while the condition controller gets the generator, condition and sequence
            // views.
            controler = new TestExecGraphControler();
            //コントローラを初期化
            controler.Init(param, custom, data, Program.ControlCenter, picBox, gridresult, gridcellmonitorVolt, gridcellmonitorTemp,
                gridcellmonitor2Volt, gridcellmonitor2Temp, gridchamber);
            condcontroler = new TestExecCondControler();
            //コントローラを初期化
            condcontroler.Init(param, custom, data, Program.ControlCenter, picBox, gridgene, gridcondition, gridsequence, treeSequence);


            // Registration comes after Init, so any notification from ControlCenter reaches
            // controllers that are already configured.
            getControlCenter().AddObserver(controler);
            getControlCenter().AddObserver(condcontroler);
        }

        public ControlCenter getControlCenter()
        {
            return Program.ControlCenter;
        }

        /// <summary>
        /// Only the vertical axis is drawn: a gray line from an origin 50 px from the left and 25
        /// px above the bottom, up to y = 15.
        /// </summary>
        public void drawAxis(PictureBox pic, Graphics grp)
        {

            Pen p = new Pen(Color.Gray, 1.2f); ;
            int height = pic.Height;
            int width = pic.Width;

            int leftMargin = 50;
            int bottomMargin = 25;
            Point origin = new Point(leftMargin, height - bottomMargin);
            Point originRight = new Point(width - 20, origin.Y);
            Point originTop = new Point(origin.X, 15);

            grp.DrawLine(p, origin.X, origin.Y, originTop.X, originTop.Y);

        }

        /// <summary>
        /// Curr must be non-null and hold at least as many entries as Volt, because the current
        /// loop is bounded by Volt.Count. A null Volt returns without drawing.
        /// </summary>
        public void drawVoltGraph(PictureBox pic, Graphics grp, List<float> Volt, List<float> Curr)
        {

            if (Volt == null)
            {
                return;
            }
            Pen p = new Pen(Color.Gray, 1.2f); ;

            // The scale is one horizontal pixel per sample and 20 vertical pixels per unit above
            // the baseline. For example, with a 300 px tall box the baseline is 275, so a value of
            // 3.5 is drawn at y = 275 - 70 = 205.
            int horizRange = 1;
            int voltVertRange = 20;
            int currVertRange = 20;

            int height = pic.Height;
            int width = pic.Width;

            int leftMargin = 50;
            int bottomMargin = 25;
            Point origin = new Point(leftMargin, height - bottomMargin);
            Point originRight = new Point(width - 20, origin.Y);
            Point originTop = new Point(origin.X, 15);

            p = new Pen(Color.Green, 1.2f);
            // Nothing is drawn unless there are more than two samples.
            if (Volt.Count > 2)
            {
                for (int i = 0; i < Volt.Count - 1; i++)
                {
                    // Each segment joins sample i at x = 50 + i to sample i + 1 at x = 51 + i.
                    // originRight.Y equals origin.Y, so both ends are measured from the same
                    // baseline.
                    grp.DrawLine(p, (float)(origin.X + i * horizRange), origin.Y - Volt[i] * voltVertRange, (float)(origin.X + i * horizRange + 1), originRight.Y - Volt[i + 1] * voltVertRange);
                }
            }

            p = new Pen(Color.Red, 1.2f);
            if (Volt.Count > 2)
            {
                for (int i = 0; i < Volt.Count - 1; i++)
                {
                    // The current trace uses the same x positions as the voltage trace, so the two
                    // curves line up sample for sample.
                    grp.DrawLine(p, (float)(origin.X + i * horizRange), origin.Y - Curr[i] * currVertRange, (float)(origin.X + i * horizRange + 1), originRight.Y - Curr[i + 1] * currVertRange);
                }
            }

        }

        /// <summary>
        /// Unlike the tab overload below, this overload needs a model for the selected channel
        /// before it forwards anything, and it passes that model to the controller. Data stays null
        /// when no cell is selected.
        /// </summary>
        public void UpDateFromForm(PictureBox picBox, DataGridView gridView,Graphics graphics){

            //ライフデータを生成
            LifeData data = null;
            PfxModel model = getControlCenter().GetPfxModel(GetSelectChNo());
            if (gridExecState.CurrentCell != null && model != null)
            {
                data = model.LifeData;
            }
            
            if(controler != null && model != null){

                controler.UpDateFromForm(formInfo, custom, data, picBox, gridView, graphics, model);

            }
        }

        /// <summary>
        /// This follows the same pattern as the picture-box overload but refreshes the voltage and
        /// temperature grids.
        /// </summary>
        public void UpdateFromForm(DataGridView gridVolt, DataGridView gridTemp)
        {
            //ライフデータを生成
            LifeData data = null;
            PfxModel model = getControlCenter().GetPfxModel(GetSelectChNo());
            if (gridExecState.CurrentCell != null && model != null)
            {
                data = model.LifeData;
            }

            if (controler != null && model != null)
            {

                controler.UpDateFromForm(formInfo, custom, data, gridVolt, gridTemp, model);

            }
        }

        /// <summary>
        /// The refresh is forwarded even when no model exists, in which case data is null. The
        /// selected graph tab is passed through.
        /// </summary>
        public void UpDateFromForm(PictureBox picBox, DataGridView gridView, Graphics graphics, ViewTypeGraph selectedTab)
        {
            //ライフデータを生成
            LifeData data = null;
            if (gridExecState.CurrentCell != null)
            {
                PfxModel model = getControlCenter().GetPfxModel(GetSelectChNo());
                if (model != null)
                {
                    data = model.LifeData;
                }
            }

            if (controler != null)
            {
                controler.UpDateFromForm(formInfo, custom, data, picBox, gridView, graphics, selectedTab);
            }

        }

        /// <summary>
        /// When a cell is selected but its channel has no model, nothing is refreshed. With no
        /// selected cell, the controller is still called with null data. The grid is passed and the
        /// tree slot is null.
        /// </summary>
        public void UpDateCondForm(PictureBox picBox, DataGridView gridView, Graphics graphics)
        {

            //ライフデータを生成
            LifeData data = null;
            if (gridExecState.CurrentCell != null)
            {
                PfxModel model = getControlCenter().GetPfxModel(GetSelectChNo());
                if (model != null)
                {
                    data = model.LifeData;
                }else{
                    return;
                }
            }

            if (condcontroler != null)
            {
                condcontroler.UpDateCondForm(formInfo, custom, data, picBox, gridView, null, graphics);
            }


        }

        /// <summary>
        /// This mirrors the grid overload but passes the sequence tree and leaves the grid slot
        /// null.
        /// </summary>
        public void UpDateCondForm(PictureBox picBox, TreeView treeSequence, Graphics graphics)
        {

            //ライフデータを生成
            LifeData data = null;
            if (gridExecState.CurrentCell != null)
            {
                PfxModel model = getControlCenter().GetPfxModel(GetSelectChNo());
                if (model != null)
                {
                    data = model.LifeData;
                }else{
                    return;
                }
            }

            if (condcontroler != null)
            {
                condcontroler.UpDateCondForm(formInfo, custom, data, picBox, null, treeSequence, graphics);
            }
        }

        public void SaveInfo()
        {
            //ファイル書き込み
            string path = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.ApplicationData)
                + "\\\\" + @"Dorvatix\\SD007-BPC_V2\\TestExecUser.set";

            if (path == null)
            {
                return;
            }
            // formInfo and custom are wrapped in one UserDefineInfo so they are written as a
            // single XML document, which Load_LastSettings reads back.
            UserDefineInfo info = new UserDefineInfo();
            info.Info = formInfo;
            info.Custom = custom;

            XmlSerializer serialize = new XmlSerializer(typeof(UserDefineInfo));

            // FileMode.Create overwrites any earlier settings file. The settings folder is
            // created first when it does not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Stream fs = new FileStream(path, FileMode.Create))
            {
                serialize.Serialize(fs, info);
                fs.Close();
            }



        }

        public bool Load_LastSettings()
        {
            // ユーザ情報ファイル名
            string path = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.ApplicationData)
                + "\\\\" + @"Dorvatix\\SD007-BPC_V2\\TestExecUser.set";
            // A missing file reports false and leaves the current settings untouched.
            if (!System.IO.File.Exists(path))
                return false;
            UserDefineInfo info = new UserDefineInfo();
            XmlSerializer reSerializer = new XmlSerializer(typeof(UserDefineInfo));
            try
            {
                using (Stream fs = new FileStream(path, FileMode.Open))
                {
                    info = (UserDefineInfo)reSerializer.Deserialize(fs);
                }

                // These fields are only assigned after deserialization succeeds, so a read failure
                // keeps their previous values.
                formInfo = info.Info;
                custom = info.Custom;
            }
            catch(Exception e)
            {
                // Any open or parse error is shown to the user together with the exception
                // message, and the method returns false.
                MessageBox.Show("ファイルの読み込みに失敗しました。\nフォーム設定を初期値で起動します。\n"+e.Message);
                return false;
            }
            return true;
        }

    }
}
