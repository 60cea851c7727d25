/*
 * Holds the display state of one overlaid result file: up to four Y-axis traces, each with a name,
 * colour, 30x10 legend swatch and callout note, plus flags that hide waves or notes. Constructors
 * read categories from the file's profile, build notes sized from the global viewer form and take
 * the shared drawer from the global graph controller. The zoom-out Draw plots selected traces over
 * the first file's full data and records their end points, which Draw2 uses to join a second
 * file's time-shifted zoom-window data. The zoom-in Draw plots one named axis. Serialization keeps
 * the first file's path and display settings, then reads the file again on restore.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;


using ResultModel;
using ConditionModel;
using PfxControl;
using System.Runtime.Serialization;
using System.IO;
using MelmeVo;

namespace BxGraphViewer
{
    //Overlap結果グラフの波形情報クラス
    [Serializable]
    public class OverLapInfo : ISerializable
    {
        //フィールド
        B3kResultFile _b3k;//b3kresultfile
        /// <summary>
        /// Second result file, set only by the six-argument constructor. It is not serialized, so
        /// after a restore it is null and Draw2 returns at once.
        /// </summary>
        B3kResultFile _b3k2;
        bool _EnableWave;//レーダー図の中に波形が表示されているかそうでないか
        bool _EnableNote;//吹き出しの表示非表示
        string _WaveName1;//系統名
        string _WaveName2;
        string _WaveName3;
        string _WaveName4;
        string _FileName;
        string _Category1;//Category1
        string _Category2;//Category2
        Color _Color1;//色
        Color _Color2;
        Color _Color3;
        Color _Color4;
        Bitmap _LineColor1;//線の表示色
        Bitmap _LineColor2;
        Bitmap _LineColor3;
        Bitmap _LineColor4;
        GraphNote _Node1;//吹き出し情報
        GraphNote _Node2;
        GraphNote _Node3;
        GraphNote _Node4;

        //[2012.01.19]
        //追加部分
        bool enY1;//Y1軸波形を利用しているかどうか
        bool enY2;//Y2軸波形を利用しているかどうか
        bool enY3;//Y3軸波形を利用しているかどうか
        bool enY4;//Y4軸波形を利用しているかどうか

        /// <summary>
        /// Each point is written by the zoom-out Draw when its note is selected, and read by Draw2.
        /// Until then it is (0,0). None of the four points is serialized.
        /// </summary>
        PointF Y1point;//ゾーンインした時のY1波形終端指定ポイント
        PointF Y2point;//ゾーンインした時のY2波形終端指定ポイント
        PointF Y3point;//ゾーンインした時のY3波形終端指定ポイント
        PointF Y4point;//ゾーンインした時のY4波形終端指定ポイント

        /// <summary>
        /// Not serialized. The deserializing constructor fetches it again from the graph
        /// controller, just as the other two non-empty constructors do.
        /// </summary>
        GraphDrawer _GraphDrawer;
        OneWaveDrawData _OneWaveDrawData;

        //20150303 userdefine対応
        UserDefineInfo userInfo;
       
        //コンストラクタ
        public OverLapInfo()
        { 
        
        }
        /// <summary>
        /// Needs b3k with a loaded profile, and needs the global viewer form and graph controller
        /// already set up, since the notes take their size from the form and the drawer comes from
        /// the controller. No colour is assigned, so the four swatch bitmaps stay unpainted until a
        /// Color setter runs. No second file is set, so Draw2 draws nothing for this instance.
        /// </summary>
        public OverLapInfo(B3kResultFile b3k ,string waveName1 ,string waveName2 ,string waveName3 ,string waveName4)
        {
            _b3k = b3k;
            _EnableWave = true;
            _EnableNote = true;
            _WaveName1 = waveName1;
            _WaveName2 = waveName2;
            _WaveName3 = waveName3;
            _WaveName4 = waveName4;
            // The full path is kept. FileName returns only the name part, and GetFullPath returns
            // all of it.
            _FileName = b3k.FileName;
            // Categories are copied once here. Assigning B3kResultFile later does not refresh
            // them.
            ProfileName p = b3k.ProfileContainer.Profile.GetProfileName();
            _Category1    = p.Category1;
            _Category2    = p.Category2;
            
            // Legend swatch, 30x10 pixels. The colour setters paint a 5-pixel-high strip into it
            // starting at row 3.
            _LineColor1 = new Bitmap(30, 10);
            _LineColor2 = new Bitmap(30, 10);
            _LineColor3 = new Bitmap(30, 10);
            _LineColor4 = new Bitmap(30, 10);

            // The last argument, 0 to 3, ties each note to the Y axis with the same number used in
            // the draw calls.
            _Node1 = new GraphNote(Program.formGraphViewer.UiProfile.PictSize , _WaveName1, 0);
            _Node2 = new GraphNote(Program.formGraphViewer.UiProfile.PictSize, _WaveName2, 1);
            _Node3 = new GraphNote(Program.formGraphViewer.UiProfile.PictSize, _WaveName3, 2);
            _Node4 = new GraphNote(Program.formGraphViewer.UiProfile.PictSize, _WaveName4, 3);

            SetYEn();  

            // The drawer comes from the shared graph controller, so all overlays draw through the
            // same axis scaling.
            _GraphDrawer = Program.GraphViewerGraphController.GetGraphDrawer();
        }

        /// <summary>
        /// Same setup as the four-name constructor, plus a second file for Draw2 to append. The
        /// file name and categories come from the first file only. b3k2 is stored here and read
        /// nowhere else but Draw2.
        /// </summary>
        public OverLapInfo(B3kResultFile b3k, B3kResultFile b3k2, string waveName1, string waveName2, string waveName3, string waveName4)
        {
            _b3k = b3k;
            _b3k2 = b3k2;
            _EnableWave = true;
            _EnableNote = true;
            _WaveName1 = waveName1;
            _WaveName2 = waveName2;
            _WaveName3 = waveName3;
            _WaveName4 = waveName4;
            _FileName = b3k.FileName;
            ProfileName p = b3k.ProfileContainer.Profile.GetProfileName();
            _Category1 = p.Category1;
            _Category2 = p.Category2;

            _LineColor1 = new Bitmap(30, 10);
            _LineColor2 = new Bitmap(30, 10);
            _LineColor3 = new Bitmap(30, 10);
            _LineColor4 = new Bitmap(30, 10);

            _Node1 = new GraphNote(Program.formGraphViewer.UiProfile.PictSize, _WaveName1, 0);
            _Node2 = new GraphNote(Program.formGraphViewer.UiProfile.PictSize, _WaveName2, 1);
            _Node3 = new GraphNote(Program.formGraphViewer.UiProfile.PictSize, _WaveName3, 2);
            _Node4 = new GraphNote(Program.formGraphViewer.UiProfile.PictSize, _WaveName4, 3);

            SetYEn();

            _GraphDrawer = Program.GraphViewerGraphController.GetGraphDrawer();
        }

        /// <summary>
        /// A wave name equal to msgtxt.CMB_None marks that Y axis as unused. DrawNote shows a
        /// callout only for axes that are in use.
        /// </summary>
        private void SetYEn()
        {
            // Each flag is recomputed from its own name on every call, so SetYEn can be run again
            // at any time with the same result. A null name is not equal to CMB_None and so counts
            // as in use. The flags affect only DrawNote; the draw methods check IsSelected
            // instead.
            if (msgtxt.CMB_None.Equals(_WaveName1))
            {
                enY1 = false;
            }else
            {
                enY1 = true;
            }
            if (msgtxt.CMB_None.Equals(_WaveName2))
            {
                enY2 = false;
            }
            else
            {
                enY2 = true;
            }
            if (msgtxt.CMB_None.Equals(_WaveName3))
            {
                enY3 = false;
            }
            else
            {
                enY3 = true;
            }
            if (msgtxt.CMB_None.Equals(_WaveName4))
            {
                enY4 = false;
            }
            else
            {
                enY4 = true;
            }
        }

        //デシリアライズ
        protected OverLapInfo(SerializationInfo info, StreamingContext context)
        {
            //読み込み
            string FileName     = (string)info.GetValue("B3kResultFileName", typeof(string));
            // Every key read here must match a key written in GetObjectData. GetValue throws if a
            // key is missing from the stream.
            _EnableWave         = (bool)info.GetValue("EnableWave", typeof(bool));
            _EnableNote         = (bool)info.GetValue("EnableNote", typeof(bool));
            _WaveName1          = (string)info.GetValue("WaveName1", typeof(string));
            _WaveName2          = (string)info.GetValue("WaveName2", typeof(string));
            _WaveName3          = (string)info.GetValue("WaveName3", typeof(string));
            _WaveName4          = (string)info.GetValue("WaveName4", typeof(string));
            _Category1          = (string)info.GetValue("Category1", typeof(string));
            _Category2          = (string)info.GetValue("Category2", typeof(string));
            _Color1             = (Color)info.GetValue("Color1", typeof(Color));
            _Color2             = (Color)info.GetValue("Color2", typeof(Color));
            _Color3             = (Color)info.GetValue("Color3", typeof(Color));
            _Color4             = (Color)info.GetValue("Color4", typeof(Color));
            // Notes come back as whole serialized GraphNote objects. Their WaveBrush is not
            // reassigned here, unlike in the Color setters.
            _Node1              = (GraphNote)info.GetValue("Node1", typeof(GraphNote));
            _Node2              = (GraphNote)info.GetValue("Node2", typeof(GraphNote));
            _Node3              = (GraphNote)info.GetValue("Node3", typeof(GraphNote));
            _Node4              = (GraphNote)info.GetValue("Node4", typeof(GraphNote));

            //読み込みデータの代入と加工
            //フィールドに代入する
            _b3k = new B3kResultFile((string)FileName);
            _b3k.ReadHeader();
            _b3k.ReadCondition();
            _b3k.ReadSumnail();
            _b3k.ReadMonData();
            _b3k.ReadOpBoardData();
            _b3k.ReadMonHsData();
            // _FileName comes from the reopened file object rather than straight from the stored
            // string.
            _FileName   = _b3k.FileName;

        //線の表示色作成
        _LineColor1 = new Bitmap(30, 10);
        _LineColor2 = new Bitmap(30, 10);
        _LineColor3 = new Bitmap(30, 10);
        _LineColor4 = new Bitmap(30, 10);

        Graphics g1 = Graphics.FromImage(_LineColor1);
        SolidBrush brush1 = new SolidBrush(_Color1);
        g1.FillRectangle(brush1, 0, 3, 30, 5);

        Graphics g2 = Graphics.FromImage(_LineColor2);
        SolidBrush brush2 = new SolidBrush(_Color2);
        g2.FillRectangle(brush2, 0, 3, 30, 5);

        Graphics g3 = Graphics.FromImage(_LineColor3);
        SolidBrush brush3 = new SolidBrush(_Color3);
        g3.FillRectangle(brush3, 0, 3, 30, 5);

        Graphics g4 = Graphics.FromImage(_LineColor4);
        SolidBrush brush4 = new SolidBrush(_Color4);
        g4.FillRectangle(brush4, 0, 3, 30, 5);

        // The enY flags are not stored; they are rebuilt here from the restored wave names. _b3k2,
        // userInfo and the four end points keep their default values.
        SetYEn();

        _GraphDrawer = Program.GraphViewerGraphController.GetGraphDrawer();
        }

        //Draw for Zoom Out
        public void Draw(Graphics g)
        {
            // Both flags must be on for any trace to be drawn. A disabled note therefore also
            // hides the wave.
            if (!_EnableWave)
            {
                return;
            }
            if (!_EnableNote)
            {
                return;
            }

            // Which traces are drawn depends on each note's IsSelected, not on the enY flags, so a
            // selected note whose name is CMB_None still draws. Each trace uses the first file's
            // full data with no zoom window, and the time list is fetched again for every trace.
            if (_Node1.IsSelected)
            {
                Pen p = new Pen(_Color1, 3);
                List<float> monhs = _b3k.GetData(MonMinMaxIndex.IndexElapsedTime);
                // The Y channel comes from the global axis selection, cast to MonMinMaxIndex. The
                // wave name plays no part in choosing the data.
                List<float> ch = _b3k.GetData((MonMinMaxIndex)Program.tmProfileCustom.Y1AXsisSelect);
                // Index 0 here matches the index Draw2 and the zoom-in Draw use for the first
                // note, so all passes draw this trace against the same axis.
                _GraphDrawer.DrawWave(g, p, 0, monhs, ch);
                // The zoom-out pass records where each trace ends (last time, last value). Draw2
                // prepends this point, so Draw must run before Draw2, or the appended run starts
                // from the previous or default (0,0) point.
                Y1point.X = monhs[monhs.Count - 1];
                // If either list is empty, Count - 1 is -1 and the indexing throws. X may already
                // have been written when that happens.
                Y1point.Y = ch[ch.Count - 1];
            }
            if (_Node2.IsSelected)
            {
                // Same steps as the first block for axis 1. The four blocks are independent, so
                // any mix of selected notes draws.
                Pen p = new Pen(_Color2, 3);
                List<float> monhs = _b3k.GetData(MonMinMaxIndex.IndexElapsedTime);
                List<float> ch = _b3k.GetData((MonMinMaxIndex)Program.tmProfileCustom.Y2AXsisSelect);
                _GraphDrawer.DrawWave(g, p, 1, monhs, ch);
                Y2point.X = monhs[monhs.Count - 1];
                Y2point.Y = ch[ch.Count - 1];
            }
            if (_Node3.IsSelected)
            {
                Pen p = new Pen(_Color3, 3);
                List<float> monhs = _b3k.GetData(MonMinMaxIndex.IndexElapsedTime);
                List<float> ch = _b3k.GetData((MonMinMaxIndex)Program.tmProfileCustom.Y3AXsisSelect);
                _GraphDrawer.DrawWave(g, p, 2, monhs, ch);
                Y3point.X = monhs[monhs.Count - 1];
                Y3point.Y = ch[ch.Count - 1];
            }
            if (_Node4.IsSelected)
            {
                Pen p = new Pen(_Color4, 3);
                List<float> monhs = _b3k.GetData(MonMinMaxIndex.IndexElapsedTime);
                List<float> ch = _b3k.GetData((MonMinMaxIndex)Program.tmProfileCustom.Y4AXsisSelect);
                _GraphDrawer.DrawWave(g, p, 3, monhs, ch);
                Y4point.X = monhs[monhs.Count - 1];
                Y4point.Y = ch[ch.Count - 1];
            }
        }

        //Draw For ZoomIn
        public void Draw(Graphics g ,int YNo ,ProfilePainEnum myProfilePain)
        {

            //スレショルドレベル設定 
            int thlNo009 = Program.tmProfileCustom.XAXsisSelect;

            // Unlike the zoom-out pass, this one ignores IsSelected and draws whichever axis the
            // caller names. A YNo outside 0 to 3 draws nothing. thlNo009 holds the X-axis
            // selection and is passed unchanged as the last argument of every GetDataOp call.
            if (!_EnableWave)
            {
                return;
            }
            if (!_EnableNote)
            {
                return;
            }

            if (YNo == 0)
            {
                Pen p = new Pen(_Color1, 3);
                List<float> monhs = null, ch = null;

                // 処理改善 add start
                if (myProfilePain == ProfilePainEnum.VI)
                {
                    // Only axis 0 has a VI branch. It fetches both lists in one call from
                    // IndexVIPoVolt within the zoom window and ignores the Y1 axis selection.
                    _b3k.GetDataVI(MonMinMaxIndex.IndexVIPoVolt, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, out monhs, out ch);
                }
                else
                {
                    // Time and channel are fetched with the same zoom window and the same trailing
                    // arguments, then passed to DrawWave as a pair.
                    monhs = _b3k.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                    ch = _b3k.GetDataOp((MonMinMaxIndex)Program.tmProfileCustom.Y1AXsisSelect, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                }
                // 処理改善 add end

                _GraphDrawer.DrawWave(g, p, YNo, monhs, ch);

            }
            else if (YNo == 1)
            {
                Pen p = new Pen(_Color2, 3);
                // Axes 1 to 3 always take this non-VI path, each with its own colour and axis
                // selection, even when the pane is VI.
                List<float> monhs = _b3k.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> ch = _b3k.GetDataOp((MonMinMaxIndex)Program.tmProfileCustom.Y2AXsisSelect, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);

                _GraphDrawer.DrawWave(g, p, YNo, monhs, ch);
                
            }
            else if (YNo == 2)
            {
                Pen p = new Pen(_Color3, 3);
                List<float> monhs = _b3k.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> ch = _b3k.GetDataOp((MonMinMaxIndex)Program.tmProfileCustom.Y3AXsisSelect, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);

                _GraphDrawer.DrawWave(g, p, YNo, monhs, ch);

            }
            else if (YNo == 3)
            {
                Pen p = new Pen(_Color4, 3);
                List<float> monhs = _b3k.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> ch = _b3k.GetDataOp((MonMinMaxIndex)Program.tmProfileCustom.Y4AXsisSelect, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);

                _GraphDrawer.DrawWave(g, p, YNo, monhs, ch);
                
            }
        }

        /// <summary>
        /// Shifts each time value by the last MonHS time of the first file within the current zoom
        /// window. For example, a last time of 12.5 and data [0, 0.1, 0.2] gives [12.5, 12.6,
        /// 12.7]. An empty MonHS list throws at Count - 1.
        /// </summary>
        private List<float> AddTime(List<float> data)
        {
            int thlNo009 = Program.tmProfileCustom.XAXsisSelect;

            List<float> result = new List<float>();

            // The offset comes from _b3k, the first file, not from the list being shifted. It is
            // fetched again on each call, so Draw2 reads the first file's zoom window once for
            // every selected note.
            List<float> monhs = _b3k.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);

            float addtime = monhs[monhs.Count - 1];
            for (int i = 0; i < data.Count; i++)
            {
                // Builds a new list, so the input list is left as it was. Count and order carry
                // over unchanged.
                result.Add(data[i] + addtime);
            }
            return result;
        }

        /// <summary>
        /// Draws the second file (_b3k2) after the first. Its times are shifted by AddTime, and the
        /// end point from Draw is inserted at index 0 so the two runs join into one line.
        /// </summary>
        public void Draw2(Graphics g)
        {
            //スレショルドレベル設定 
            int thlNo009 = Program.tmProfileCustom.XAXsisSelect;

            // An overlay built with the single-file constructor has no second file, so nothing is
            // appended.
            if (_b3k2 == null)
            {
                return;
            }
            if (!_EnableWave)
            {
                return;
            }
            if (!_EnableNote)
            {
                return;
            }

            // Each selected note appends its own axis. The second file's time and channel come
            // from the same zoom window as the first file's, not from its full data.
            if (_Node1.IsSelected)
            {
                Pen p = new Pen(_Color1, 3);
                List<float> monhs = _b3k2.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> ch = _b3k2.GetDataOp((MonMinMaxIndex)Program.tmProfileCustom.Y1AXsisSelect, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> list1;

                //adjust time
                list1 = AddTime(monhs);
                
                //add last point
                list1.Insert(0, Y1point.X);
                // Example: Y1point is (12.5, 3.8), the first file's last zoom-window time is 12.5,
                // and the second file has times [0, 0.1] and values [4.0, 4.1]. AddTime gives
                // [12.5, 12.6]. After both inserts, X is [12.5, 12.5, 12.6] and Y is [3.8, 4.0,
                // 4.1]. Both lists gain one item, so lists of equal length stay equal.
                ch.Insert(0, Y1point.Y);

                //演算を_GraphDrawerに渡す
                _GraphDrawer.DrawWave(g, p, 0, list1, ch);
            }
            // Axes 1 to 3 repeat the same steps, each with its own end point, colour and axis
            // selection.
            if (_Node2.IsSelected)
            {
                Pen p = new Pen(_Color2, 3);
                List<float> monhs = _b3k2.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> ch = _b3k2.GetDataOp((MonMinMaxIndex)Program.tmProfileCustom.Y2AXsisSelect, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> list1;

                //adjust time
                list1 = AddTime(monhs);

                //last point
                list1.Insert(0, Y2point.X);
                ch.Insert(0, Y2point.Y);

                _GraphDrawer.DrawWave(g, p, 1, list1, ch);
            }
            if (_Node3.IsSelected)
            {
                Pen p = new Pen(_Color3, 3);
                List<float> monhs = _b3k2.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> ch = _b3k2.GetDataOp((MonMinMaxIndex)Program.tmProfileCustom.Y3AXsisSelect, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> list1;

                //adjust time
                list1 = AddTime(monhs);

                //last point
                list1.Insert(0, Y3point.X);
                ch.Insert(0, Y3point.Y);

                _GraphDrawer.DrawWave(g, p, 2, list1, ch);

            }
            if (_Node4.IsSelected)
            {
                Pen p = new Pen(_Color4, 3);
                List<float> monhs = _b3k2.GetDataOp(MonMinMaxIndex.IndexElapsedTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> ch = _b3k2.GetDataOp((MonMinMaxIndex)Program.tmProfileCustom.Y4AXsisSelect, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInStartTime, Program.GraphViewerGraphController.GraphContorolCenter.ZoomInEndTime, 0, thlNo009);
                List<float> list1;

                //adjust time
                list1 = AddTime(monhs);

                //last point
                list1.Insert(0, Y4point.X);
                ch.Insert(0, Y4point.Y);

                _GraphDrawer.DrawWave(g, p, 3, list1, ch);
            }
        }

        /// <summary>
        /// Each note places itself for the given picture size. Call this before DrawNote when the
        /// picture is resized.
        /// </summary>
        public void CalcDrawPointNote(Size drawPicSize)
        {
            // All four notes are placed, including those for CMB_None axes that DrawNote later
            // skips.
            _Node1.CalcDrawPoint(drawPicSize);
            _Node2.CalcDrawPoint(drawPicSize);
            _Node3.CalcDrawPoint(drawPicSize);
            _Node4.CalcDrawPoint(drawPicSize);
        }

        public void SaveSize(){
            // Forwards to all four notes, whatever their enY flag or selection.
            _Node1.SaveSize();
            _Node2.SaveSize();
            _Node3.SaveSize();
            _Node4.SaveSize();
        }

        public void RestPoint()
        {
            // Applies GraphNote.ResetPoint to all four notes, whether their axes are in use or
            // not.
            _Node1.ResetPoint();
            _Node2.ResetPoint();
            _Node3.ResetPoint();
            _Node4.ResetPoint();
        }//ResetPoint

        /// <summary>
        /// Callouts are shown only when notes are enabled, and only for axes whose wave name is not
        /// CMB_None.
        /// </summary>
        public void DrawNote(Graphics g, Size drawPicSize)
        {
            // Callouts are drawn whatever _EnableWave and IsSelected say, so callouts can show
            // while the traces are hidden.
            if (_EnableNote)
            {
                if (enY1)
                {
                    _Node1.Draw(g, drawPicSize);
                }
                if (enY2)
                {
                    _Node2.Draw(g, drawPicSize);
                }
                if (enY3)
                {
                    _Node3.Draw(g, drawPicSize);
                }
                if (enY4)
                {
                    _Node4.Draw(g, drawPicSize);
                }
            }
        }

        /// <summary>
        /// Clears every selection. The zoom-out and appended draws then skip all traces until a
        /// note is selected again.
        /// </summary>
        public void ClearNoteSelected()
        {
            // Only the flag is cleared. Positions, comments and brushes stay as they were.
            _Node1.IsSelected = false;
            _Node2.IsSelected = false;
            _Node3.IsSelected = false;
            _Node4.IsSelected = false;
        }

        /// <summary>
        /// HgChannel and any value not listed map to SelectedColumn.NONE. MonHS maps to Time.
        /// </summary>
        SelectedColumn MonMinMaxIndex2SelectedColumn(MonMinMaxIndex index)
        {
            // IndexHsElapsedTime shares TIME and IndexHsMonCurrent shares CURRENT with the
            // ordinary indices, so this mapping cannot be reversed uniquely.
            switch (index)
            {
                case MonMinMaxIndex.IndexNone:
                    return SelectedColumn.NONE;
                case MonMinMaxIndex.IndexVolatege:
                    return SelectedColumn.VOLTAGE;
                case MonMinMaxIndex.IndexCurrent:
                    return SelectedColumn.CURRENT;
                case MonMinMaxIndex.IndexTemperature:
                    return SelectedColumn.TEMP;
                case MonMinMaxIndex.IndexPower:
                    return SelectedColumn.POWER;
                case MonMinMaxIndex.IndexCapacityAh:
                    return SelectedColumn.CAPACITY_AH;
                case MonMinMaxIndex.IndexCapacityWh:
                    return SelectedColumn.CAPACITY_WH;
                case MonMinMaxIndex.IndexSOC:
                    return SelectedColumn.SOC;
                case MonMinMaxIndex.IndexSOCBMS:
                    return SelectedColumn.SOCBMS;
                case MonMinMaxIndex.IndexElapsedTime:
                    return SelectedColumn.TIME;
                case MonMinMaxIndex.IndexHsElapsedTime:
                    return SelectedColumn.TIME;
                case MonMinMaxIndex.IndexHsMonCurrent:
                    return SelectedColumn.CURRENT;
                default:
                    return SelectedColumn.NONE;
            }
        }

        /// <summary>
        /// Order is Node1 to Node4, the same order SetPosition reads. This lets callout positions
        /// be saved and put back together.
        /// </summary>
        public Point[] GetPosition()
        {
            // A new array is built on each call. Point is a struct, so changing the array does not
            // move the notes unless it is passed back through SetPosition.
            Point[] ary = new Point[4];
            ary[0] = _Node1.Point;
            ary[1] = _Node2.Point;
            ary[2] = _Node3.Point;
            ary[3] = _Node4.Point;
            return ary;
        }

        /// <summary>
        /// Needs an array of at least four points; fewer throws.
        /// </summary>
        public void SetPosition(Point[] posi)
        {
            // Elements past index 3 are ignored. Selection, comments and brushes are left
            // unchanged.
            _Node1.Point = posi[0];
            _Node2.Point = posi[1];
            _Node3.Point = posi[2];
            _Node4.Point = posi[3];
        }

        public bool EnableWave
        {
            // Turning this or EnableNote off stops all three draw methods. Only EnableNote also
            // hides the callouts in DrawNote.
            get { return _EnableWave; }
            set { _EnableWave = value; }
        }

        public bool EnableNote
        {
            get { return _EnableNote; }
            set { _EnableNote = value; }
        }

        public string WaveName1
        {
            get { return _WaveName1; }
            // The callout text and the axis-in-use flag follow the name, so a rename never leaves
            // a stale note or flag.
            set { _WaveName1 = value;_Node1.Comment = _WaveName1;SetYEn(); }
        }

        public string WaveName2
        {
            get { return _WaveName2; }
            // As with WaveName1, SetYEn recomputes all four flags, not only this axis's flag.
            set { _WaveName2 = value; _Node2.Comment = _WaveName2; SetYEn(); }
        }

        public string WaveName3
        {
            get { return _WaveName3; }
            set { _WaveName3 = value; _Node3.Comment = _WaveName3; SetYEn(); }
        }

        public string WaveName4
        {
            get { return _WaveName4; }
            set { _WaveName4 = value; _Node4.Comment = _WaveName4; SetYEn(); }
        }

        public String GetFullPath()
        {
            // Returns the stored string as given. A value set through FileName without a directory
            // therefore comes back without one.
            return _FileName;
        }

        public string FileName
        {
            // Path.GetFileName removes any directory part, and it returns null for a null path.
            get { return Path.GetFileName(_FileName); }
            set { _FileName = value; }
            
        }

        public string Category1
        {
            get { return _Category1; }
            set { _Category1 = value; }
        }
        
        public string Category2
        {
            get { return _Category2; }
            set { _Category2 = value; }
        }

        public B3kResultFile B3kResultFile
        {
            // Replacing the file does not update _FileName or the categories. FileName and
            // GetFullPath keep the old path, while GetObjectData saves the new file's path.
            get { return _b3k; }
            set { _b3k = value; }
        }
            
        public Color Color1
        {
            get { return _Color1; }
            set 
            {
                _Color1 = value;
                // Repaints only the middle strip of the swatch; rows above and below keep their
                // earlier content. The note gets its own brush in the new colour.
                Graphics g = Graphics.FromImage(_LineColor1);
                SolidBrush brush = new SolidBrush(_Color1);
                g.FillRectangle(brush, 0, 3, 30, 5);
                _Node1.WaveBrush = new SolidBrush(_Color1);
            }
        }
            
        public Color Color2
        {
            get { return _Color2; }
            set 
            {
                _Color2 = value;
                Graphics g = Graphics.FromImage(_LineColor2);
                SolidBrush brush = new SolidBrush(_Color2);
                g.FillRectangle(brush, 0, 3, 30, 5);
                _Node2.WaveBrush = new SolidBrush(_Color2);
            }
        }

        public Color Color3
        {
            get { return _Color3; }
            set 
            {
                _Color3 = value;
                Graphics g = Graphics.FromImage(_LineColor3);
                SolidBrush brush = new SolidBrush(_Color3);
                g.FillRectangle(brush, 0, 3, 30, 5);
                _Node3.WaveBrush = new SolidBrush(_Color3);
            }
        }

        public Color Color4
        {
            get { return _Color4; }
            set 
            {
                _Color4 = value;
                Graphics g = Graphics.FromImage(_LineColor4);
                SolidBrush brush = new SolidBrush(_Color4);
                g.FillRectangle(brush, 0, 3, 30, 5);
                _Node4.WaveBrush = new SolidBrush(_Color4);
            }
        }

        public Bitmap LineColor1
        {
            // The same Bitmap instance is returned on every call, so a legend that holds it sees
            // later colour changes without fetching it again.
            get { return _LineColor1; }
        }

        public Bitmap LineColor2
        {
            get { return _LineColor2; }
        }

        public Bitmap LineColor3
        {
            get { return _LineColor3; }
        }

        public Bitmap LineColor4
        {
            get { return _LineColor4; }
        }

        public GraphNote Node1
        {
            get { return _Node1; }
            // Swapping a note does not refresh its comment or brush, or the enY flags, which come
            // only from the wave names.
            set { _Node1 = value; }
        }

        public GraphNote Node2
        {
            get { return _Node2; }
            set { _Node2 = value; }
        }

        public GraphNote Node3
        {
            get { return _Node3; }
            set { _Node3 = value; }
        }

        public GraphNote Node4
        {
            get { return _Node4; }
            set { _Node4 = value; }
        }

        public UserDefineInfo UserDefineInfo
        {
            // Kept only in memory. GetObjectData does not write it, so after a restore it is null.
            get { return userInfo; }
            set { userInfo = value; }
        }

        #region ISerializable メンバ

        /// <summary>
        /// Stores only the path of the first result file, not its contents, together with names,
        /// categories, colours and notes. The second file and the end points are not stored.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // _b3k must be set before serializing. The path is read from the file object, which
            // can differ from _FileName after B3kResultFile or FileName has been assigned.
            info.AddValue("B3kResultFileName", (object)_b3k.FileName ,typeof(string));
            info.AddValue("EnableWave" ,(object)_EnableWave ,typeof(bool));
            info.AddValue("EnableNote" ,(object)_EnableNote ,typeof(bool));
            info.AddValue("WaveName1" ,(object)_WaveName1 ,typeof(string));
            info.AddValue("WaveName2" ,(object)_WaveName2 ,typeof(string));
            info.AddValue("WaveName3" ,(object)_WaveName3 ,typeof(string));
            info.AddValue("WaveName4" ,(object)_WaveName4 ,typeof(string));
            info.AddValue("Category1" ,(object)_Category1 ,typeof(string));
            info.AddValue("Category2" ,(object)_Category2 ,typeof(string));
            info.AddValue("Color1" ,(object)_Color1 ,typeof(Color));
            info.AddValue("Color2" ,(object)_Color2 ,typeof(Color));
            info.AddValue("Color3" ,(object)_Color3 ,typeof(Color));
            info.AddValue("Color4" ,(object)_Color4 ,typeof(Color));
            // Notes are written as whole GraphNote objects, so GraphNote must itself be
            // serializable for this to succeed.
            info.AddValue("Node1" ,(object)_Node1 ,typeof(GraphNote));
            info.AddValue("Node2" ,(object)_Node2 ,typeof(GraphNote));
            info.AddValue("Node3" ,(object)_Node3 ,typeof(GraphNote));
            info.AddValue("Node4" ,(object)_Node4 ,typeof(GraphNote));
        }

        #endregion
    }
}
