/*
 * Works out the pixel layout of a graph drawn in a PictureBox: where each vertical axis stands,
 * how far the horizontal axis runs, at what height it crosses, and where each selected column's
 * scale is shown. InitDrawPointInfo runs the steps in a fixed order: it stores the box size,
 * derives four scale positions from it, picks a vertical-axis layout from which of columns 1 to 4
 * are selected, builds that layout's table of axis x positions and sets the horizontal axis
 * height. Problems are recorded in the object status instead of thrown.
 */
using MelmeVo;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ResultModel;

namespace PfxControl
{
    /// <summary>
    /// グラフ描画の座標情報を持つクラス
    /// </summary>
    public class GraphDrawPointInfo
    {
        #region== Constant =================================
        /// <summary>
        /// Y軸表示切り替え用定数
        /// </summary>
        private readonly int TOP_OF_YAXIS = 35;

        /// <summary>
        /// Y軸表示切り替え用定数
        /// </summary>
        private readonly int BOTTOM_OF_YAXIS = -30;

        /// <summary>
        /// Y軸表示切り替え用定数
        /// </summary>
        private readonly int SIDE_OF_YAXIS = 35;

        /// <summary>
        /// Y軸表示切り替え用定数
        /// </summary>
        private readonly int BETWEEN_YAXIS = 38;
        #endregion

        #region== Method Private enum ======================================   
        /// <summary>
        /// 処理方法の状態
        /// </summary>
        internal enum ObjectStatus : int
        {
            /// <summary>
            /// Set only at the start of InitDrawPointInfo; every later check can only move the
            /// state to S_ERROR.
            /// </summary>
            S_NORMAL = 0,   // 処理状態 正常
            S_ERROR  = 1,   // エラー
        }
        #endregion

        #region== Field : Private variable =================================
        /// <summary>
        /// Y軸に描画する軸のタイプ
        /// </summary>
        private YAxisTypeMode yAxisMode;
        
        /// <summary>
        /// X軸に描画する軸のタイプ
        /// </summary>
        private XAxisTypeMode xAxisMode;

        /// <summary>
        /// Y軸に描画する座標の本数
        /// </summary>
        private int drawAxisCount;

        /// <summary>
        /// 描画PictureBoxのサイズ
        /// </summary>
        private Size picBoxSize;

        /// <summary>
        /// X軸左端位置
        /// </summary>
        private int leftPointOfXAxis;

        /// <summary>
        /// X軸右端位置
        /// </summary>
        private int rightPointOfXAxis;

        /// <summary>
        /// X軸Y座標
        /// </summary>
        private float yCoordinatesOfXAxis;

        /// <summary>
        /// 目盛り表示位置_1
        /// </summary>
        private int position_1;

        /// <summary>
        /// 目盛り表示位置_2
        /// </summary>
        private int position_2;

        /// <summary>
        /// 目盛り表示位置_3
        /// </summary>
        private int position_3;

        /// <summary>
        /// 目盛り表示位置_4
        /// </summary>
        private int position_4;

        /// <summary>
        /// 目盛り表示位置_目盛りなし
        /// </summary>
        private int position_None;

        /// <summary>
        /// X座標一覧_描画モード0
        /// </summary>
        private int[] xCoordinatesMode0;

        /// <summary>
        /// X座標一覧_描画モード1~2
        /// </summary>
        private int[] xCoordinatesMode1to2;

        /// <summary>
        /// X座標一覧_描画モード3~5~7
        /// </summary>
        private int[] xCoordinatesMode3to5to7;

        /// <summary>
        /// X座標一覧_描画モード4~6
        /// </summary>
        private int[] xCoordinatesMode4to6;

        /// <summary>
        /// 目盛表示位置一覧
        /// </summary>
        private int[] xCoordinatesOfGrapPos;

        /// <summary>
        /// オブジェクトの状態
        /// </summary>
        private ObjectStatus objectStatus;
        #endregion

        #region== Property : Internal  =================================
        /// <summary>
        /// Number of vertical axes in the current layout: 4, 3 or 2. It is left unchanged when the
        /// layout is invalid, and it bounds the index passed to GetDrawXPointOfYAxis.
        /// </summary>
        internal int DrawAxisCount
        {
            get
            {
                return this.drawAxisCount;
            }
        }

        /// <summary>
        /// Get：Y軸表示の上端ポイント
        /// </summary>
        public int TopPointOfYAxis
        {
            get
            {
                return this.TOP_OF_YAXIS;
            }
        }

        /// <summary>
        /// Get：Y軸表示の下端ポイント
        /// </summary>
        public int BottomPointOfYAxis
        {
            get
            {
                // The bottom edge sits 30 pixels above the box bottom, so a 300-pixel-high box
                // gives 270.
                return (this.picBoxSize.Height + this.BOTTOM_OF_YAXIS);
            }
        }

        /// <summary>
        /// Y軸表示の左端ポイント
        /// </summary>
        internal int LeftPointOfYAxis
        {
            get
            {
                
                return this.SIDE_OF_YAXIS;
            }
        }

        /// <summary>
        /// Y軸表示の右端ポイント
        /// </summary>
        internal int RightPointOfYAxis
        {
            get
            {
                // Inset by the same 35 pixels as the left axis, so a 400-pixel-wide box gives 365.
                return (this.picBoxSize.Width - this.SIDE_OF_YAXIS);
            }
        }

        /// <summary>
        /// X軸Y座標
        /// </summary>
        internal float YCoordinatesOfXAxis
        {
            get
            {
                return this.yCoordinatesOfXAxis;
            }
            set
            {
                this.yCoordinatesOfXAxis = value;
            }
        }

        /// <summary>
        /// X軸左端位置
        /// </summary>
        public int LeftPointOfXAxis
        {
            get
            {
                return this.leftPointOfXAxis;
            }
            set
            {
                this.leftPointOfXAxis = value;
            }
        }

        /// <summary>
        /// X軸右端位置
        /// </summary>
        public int RightPointOfXAxis
        {
            get
            {
                return this.rightPointOfXAxis;
            }
            set
            {
                this.rightPointOfXAxis = value;
            }
        }

        /// <summary>
        /// Horizontal gap between an outer axis and the extra axis drawn just inside it.
        /// </summary>
        internal int BetweenYAxis
        {
            get
            {
                return this.BETWEEN_YAXIS;
            }
        }

        /// <summary>
        /// Y軸で描かれる軸の状態
        /// </summary>
        internal YAxisTypeMode YAxisMode
        {
            get
            {
                return this.yAxisMode;
            }
        }

        /// <summary>
        /// X軸で描かれる軸の状態
        /// </summary>
        internal XAxisTypeMode XAxisMode
        {
            get
            {
                return this.xAxisMode;
            }
        }

        /// <summary>
        /// 目盛り表示のすべての情報
        /// </summary>
        internal int[] XCoordinatesOfGrapPos
        {
            // Four slots, one per graph column 1 to 4, each holding the x position of that
            // column's scale. Unselected columns get position_None, which is never assigned and so
            // stays 0.
            get
            {
                return this.xCoordinatesOfGrapPos;
            }
        }

        /// <summary>
        /// オブジェクトの状態
        /// </summary>
        internal ObjectStatus GraphDrawPointInfoStatus
        {
            // Check this after InitDrawPointInfo, GetDrawXPointOfYAxis and GetDrawAreaSize, since
            // all of them report failure here rather than by throwing.
            get
            {
                return this.objectStatus;
            }
        }
        #endregion

        #region== Method : Private =====================================        
        /// <summary>
        /// X軸上のY座標を計算するメソッド
        /// </summary>
        /// <param name="xAxisType">X軸のタイプ</param>
        private void SetYCoordinatesOfXAxis(XAxisTypeMode xAxisType)
        {
            // XA_BOTTOM puts the horizontal axis on the lower edge; any other value centres it.
            if (xAxisType == XAxisTypeMode.XA_BOTTOM)
            {
                this.YCoordinatesOfXAxis = this.BottomPointOfYAxis;
            }
            else
            {
                // Midpoint of the vertical span, kept as float so an odd span keeps its half
                // pixel: with top 35 and bottom 270 this is 270 - 117.5 = 152.5. GetXAxisMode only
                // returns XA_CENTER, so InitDrawPointInfo always takes this branch.
                this.YCoordinatesOfXAxis = this.BottomPointOfYAxis - ((this.BottomPointOfYAxis - this.TopPointOfYAxis) / 2f);
            }
        }

        /// <summary>
        /// Grapの目盛位置を計算する
        /// </summary>
        private void SetGradPosition()
        {
            // For a 400-pixel-wide box: position_1 = 35 + 38 = 73 (just inside the left axis),
            // position_2 = 365 - 38 = 327 (just inside the right axis), position_3 = 365 (right
            // edge) and position_4 = 35 (left edge). This needs picBoxSize to be set first.
            this.position_1 = this.LeftPointOfYAxis + this.BetweenYAxis;
            this.position_2 = this.RightPointOfYAxis - this.BetweenYAxis;
            this.position_3 = this.RightPointOfYAxis;
            this.position_4 = this.LeftPointOfYAxis;

            // position_2 goes negative once the box is narrower than 73 pixels, and position_3
            // once it is narrower than 35. Either case marks the object as failed, but the values
            // stay stored.
            if (this.position_1 < 0 ||  this.position_2 < 0 || this.position_3 < 0 || this.position_4 < 0)
            {
                this.objectStatus = GraphDrawPointInfo.ObjectStatus.S_ERROR;
            }
        }
         
        /// <summary>
        /// X座標一覧テーブルを作成します。
        /// </summary>
        /// <param name="axisMode">Y軸軸で描かれる軸の状態</param>
        private void CreateXCoordinatesTable(YAxisTypeMode axisMode)
        {
            // Only the table for the chosen layout is built; the others keep whatever they held,
            // and GetDrawXPointOfYAxis reads just the one that matches yAxisMode. The horizontal
            // axis runs between the innermost axes. With all four axes at width 400 it spans 73 to
            // 327.
            if (axisMode == YAxisTypeMode.YA_MODE_0)
            {
                this.xCoordinatesMode0 = new int[] { this.LeftPointOfYAxis,
                                                     this.LeftPointOfYAxis + this.BetweenYAxis,
                                                     this.RightPointOfYAxis - this.BetweenYAxis,
                                                     this.RightPointOfYAxis
                                                   };
                this.drawAxisCount = 4;
                this.LeftPointOfXAxis = this.LeftPointOfYAxis + this.BetweenYAxis;
                this.RightPointOfXAxis = this.RightPointOfYAxis - this.BetweenYAxis;
            }

            else if (axisMode == YAxisTypeMode.YA_MODE_1 ||
                     axisMode == YAxisTypeMode.YA_MODE_2)
            {
                // Layouts 1 and 2 add an inner axis on the left only, so the horizontal axis
                // starts at 73 but still reaches the right edge at 365.
                this.xCoordinatesMode1to2 = new int[] { this.LeftPointOfYAxis,
                                                        this.LeftPointOfYAxis + this.BetweenYAxis,
                                                        this.RightPointOfYAxis
                                                      };
                this.drawAxisCount = 3;
                this.LeftPointOfXAxis = this.LeftPointOfYAxis + this.BetweenYAxis;
                this.RightPointOfXAxis = this.RightPointOfYAxis;
            }
            
            else if (axisMode == YAxisTypeMode.YA_MODE_3 ||
                     axisMode == YAxisTypeMode.YA_MODE_5 ||
                     axisMode == YAxisTypeMode.YA_MODE_7)
            {
                // Layouts 3, 5 and 7 have only the two outer axes, so the horizontal axis spans
                // the full 35 to 365.
                this.xCoordinatesMode3to5to7 = new int[] { this.LeftPointOfYAxis,
                                                           this.RightPointOfYAxis
                                                         };
                this.drawAxisCount = 2;
                this.LeftPointOfXAxis = this.LeftPointOfYAxis;
                this.RightPointOfXAxis = this.RightPointOfYAxis;
            }

            else if (axisMode == YAxisTypeMode.YA_MODE_4 ||
                     axisMode == YAxisTypeMode.YA_MODE_6)
            {
                // Layouts 4 and 6 add an inner axis on the right only, so the horizontal axis
                // stops at 327.
                this.xCoordinatesMode4to6 = new int[] { this.LeftPointOfYAxis,
                                                        this.RightPointOfYAxis - this.BetweenYAxis,
                                                        this.RightPointOfYAxis
                                                      };
                this.drawAxisCount = 3;
                this.LeftPointOfXAxis = this.LeftPointOfYAxis;
                this.RightPointOfXAxis = this.RightPointOfYAxis - this.BetweenYAxis;
            }
            else
            {
                // Reached, for example, for YA_MODE_ERROR, which GetYAxisMode returns when no
                // column is selected. drawAxisCount and the axis extent then keep their earlier
                // values.
                this.objectStatus = GraphDrawPointInfo.ObjectStatus.S_ERROR;
            }

            // A narrow box can make the right end negative: width 60 gives 60 - 35 - 38 = -13 in
            // layouts 0, 4 and 6.
            if(this.LeftPointOfXAxis < 0 || this.RightPointOfXAxis < 0)
            {
                this.objectStatus = GraphDrawPointInfo.ObjectStatus.S_ERROR;
            }
        }
        #endregion

        /// <summary>
        /// 指定したインデックスに対応するX座標ポイント取得するメソッド
        /// </summary>
        /// <param name="indexNumber">取得するポイントのインデックス</param>
        /// <returns>指定したインデックスに対応するX座標ポイント</returns>
        internal int GetDrawXPointOfYAxis(int indexNumber)
        {
            // Returns the x position of the indexNumber-th vertical axis, counted left to right,
            // in the current layout. indexNumber must be below DrawAxisCount and InitDrawPointInfo
            // must have run first, or the array lookup throws. For example, layout 1 at width 400
            // with index 1 gives 73.
            int xPoint = 0;

            switch (this.yAxisMode)
            {
                case YAxisTypeMode.YA_MODE_0:
                    xPoint = this.xCoordinatesMode0[indexNumber];
                    break;
                case YAxisTypeMode.YA_MODE_1:
                    xPoint = this.xCoordinatesMode1to2[indexNumber];
                    break;
                case YAxisTypeMode.YA_MODE_2:
                    xPoint = this.xCoordinatesMode1to2[indexNumber];
                    break;
                case YAxisTypeMode.YA_MODE_3:
                    xPoint = this.xCoordinatesMode3to5to7[indexNumber];
                    break;
                case YAxisTypeMode.YA_MODE_4:
                    xPoint = this.xCoordinatesMode4to6[indexNumber];
                    break;
                case YAxisTypeMode.YA_MODE_5:
                    xPoint = this.xCoordinatesMode3to5to7[indexNumber];
                    break;
                case YAxisTypeMode.YA_MODE_6:
                    xPoint = this.xCoordinatesMode4to6[indexNumber];
                    break;
                case YAxisTypeMode.YA_MODE_7:
                    xPoint = this.xCoordinatesMode3to5to7[indexNumber];
                    break;
                // An unknown layout returns -1 and flags the object, so callers must check the
                // status before drawing at that x.
                default:
                    this.objectStatus = ObjectStatus.S_ERROR;
                    xPoint = -1;
                    break;
            }
            return xPoint;
        }

        /// <summary>
        /// Y軸描画モードを探します。
        /// </summary>
        /// <param name="columnInfo">選択されているグラフカラム</param>
        internal YAxisTypeMode GetYAxisMode(List<SelectedColumn> columnInfo)
        {
            YAxisTypeMode mode;
            // Only indexes 1 to 4 are read, so the list needs at least five entries; entry 0 plays
            // no part in choosing the layout.
            SelectedColumn nonmenber = SelectedColumn.NONE;

            // The branches cover all 15 non-empty combinations of columns 1 to 4. All four
            // selected give layout 0. Columns 1 and 4 plus one of 2 or 3 give 1, and 1 and 4 alone
            // give 2. Column 1 or 4 alone gives 3. Three columns lacking 1 or 4 give 4. Pairs
            // other than 2 and 3 give 5, the pair 2 and 3 gives 6, and 2 or 3 alone gives 7.
            if (columnInfo[1] != nonmenber && columnInfo[2] != nonmenber && columnInfo[3] != nonmenber && columnInfo[4] != nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_0;
                // Columns 1 and 2 take the inner positions and columns 3 and 4 the outer ones; at
                // width 400 this gives {73, 327, 365, 35}.
                this.xCoordinatesOfGrapPos = new int[] { this.position_1, this.position_2, this.position_3, this.position_4 };
            }

            else if (columnInfo[1] != nonmenber && columnInfo[2] != nonmenber && columnInfo[3] == nonmenber && columnInfo[4] != nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_1;
                // With column 3 absent, column 2 moves out to the right edge (365), because this
                // layout has no inner right axis.
                this.xCoordinatesOfGrapPos = new int[] { this.position_1, this.position_3, this.position_None, this.position_4 };
            }

            else if (columnInfo[1] != nonmenber && columnInfo[2] == nonmenber && columnInfo[3] != nonmenber && columnInfo[4] != nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_1;
                this.xCoordinatesOfGrapPos = new int[] { this.position_1, this.position_None, this.position_3, this.position_4 };
            }

            else if (columnInfo[1] != nonmenber && columnInfo[2] == nonmenber && columnInfo[3] == nonmenber && columnInfo[4] != nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_2;
                this.xCoordinatesOfGrapPos = new int[] { this.position_1, this.position_None, this.position_None, this.position_4 };
            }

            else if (columnInfo[1] != nonmenber && columnInfo[2] == nonmenber && columnInfo[3] == nonmenber && columnInfo[4] == nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_3;
                // A lone column 1 is drawn at the left edge (35) rather than at position_1,
                // because layout 3 has no inner axis.
                this.xCoordinatesOfGrapPos = new int[] { this.position_4, this.position_None, this.position_None, this.position_None };
            }

            else if (columnInfo[1] == nonmenber && columnInfo[2] == nonmenber && columnInfo[3] == nonmenber && columnInfo[4] != nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_3;
                this.xCoordinatesOfGrapPos = new int[] { this.position_None, this.position_None, this.position_None, this.position_4 };
            }

            else if (columnInfo[1] != nonmenber && columnInfo[2] != nonmenber && columnInfo[3] != nonmenber && columnInfo[4] == nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_4;
                // Without column 4, column 1 takes the left edge while columns 2 and 3 keep the
                // inner and outer right positions.
                this.xCoordinatesOfGrapPos = new int[] { this.position_4, this.position_2, this.position_3, this.position_None };
            }

            else if (columnInfo[1] == nonmenber && columnInfo[2] != nonmenber && columnInfo[3] != nonmenber && columnInfo[4] != nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_4;
                this.xCoordinatesOfGrapPos = new int[] { this.position_None, this.position_2, this.position_3, this.position_4 };
            }

            else if (columnInfo[1] != nonmenber && columnInfo[2] != nonmenber && columnInfo[3] == nonmenber && columnInfo[4] == nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_5;
                this.xCoordinatesOfGrapPos = new int[] { this.position_4, this.position_3, this.position_None, this.position_None };
            }

            else if (columnInfo[1] != nonmenber && columnInfo[2] == nonmenber && columnInfo[3] != nonmenber && columnInfo[4] == nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_5;
                this.xCoordinatesOfGrapPos = new int[] { this.position_4, this.position_None, this.position_3, this.position_None };
            }

            else if (columnInfo[1] == nonmenber && columnInfo[2] != nonmenber && columnInfo[3] == nonmenber && columnInfo[4] != nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_5;
                this.xCoordinatesOfGrapPos = new int[] { this.position_None, this.position_3, this.position_None, this.position_4 };
            }

            else if (columnInfo[1] == nonmenber && columnInfo[2] == nonmenber && columnInfo[3] != nonmenber && columnInfo[4] != nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_5;
                this.xCoordinatesOfGrapPos = new int[] { this.position_None, this.position_None, this.position_3, this.position_4 };
            }

            else if (columnInfo[1] == nonmenber && columnInfo[2] != nonmenber && columnInfo[3] != nonmenber && columnInfo[4] == nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_6;
                this.xCoordinatesOfGrapPos = new int[] { this.position_None, this.position_2, this.position_3, this.position_None };
            }

            else if (columnInfo[1] == nonmenber && columnInfo[2] != nonmenber && columnInfo[3] == nonmenber && columnInfo[4] == nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_7;
                this.xCoordinatesOfGrapPos = new int[] { this.position_None, this.position_3, this.position_None, this.position_None };
            }

            else if (columnInfo[1] == nonmenber && columnInfo[2] == nonmenber && columnInfo[3] != nonmenber && columnInfo[4] == nonmenber)
            {
                mode = YAxisTypeMode.YA_MODE_7;
                this.xCoordinatesOfGrapPos = new int[] { this.position_None, this.position_None, this.position_3, this.position_None };
            }

            else
            {
                // With no column selected, xCoordinatesOfGrapPos keeps its previous contents, and
                // the returned YA_MODE_ERROR also sends CreateXCoordinatesTable to its error
                // branch.
                this.objectStatus = ObjectStatus.S_ERROR;
                mode = YAxisTypeMode.YA_MODE_ERROR;
            }
            return mode;
        }

        /// <summary>
        /// Ｘ軸描画モードを探します
        /// </summary>
        /// <param name="graphType">現在の描画モード</param>
        internal XAxisTypeMode GetXAxisMode(ViewTypeGraph graphType)
        {
            // graphType is not read, so the horizontal axis is always centred vertically.
            return XAxisTypeMode.XA_CENTER;
        }

        /// <summary>
        /// 描画エリアサイズを取得します。
        /// </summary>
        internal Size GetDrawAreaSize()
        {
            Size areaSize = new Size();
            // With top 35 and bottom 270 the height is 235. The width is the horizontal axis span
            // for the layout, such as 327 - 73 = 254 for layout 0 at width 400.
            areaSize.Height = this.BottomPointOfYAxis - this.TopPointOfYAxis;
            areaSize.Width  = this.RightPointOfXAxis - this.LeftPointOfXAxis;

            // Negative sizes are still returned; the failure is only recorded in the status.
            if(areaSize.Height < 0 || areaSize.Width < 0)
            {
                this.objectStatus = ObjectStatus.S_ERROR;
            }
            return areaSize;
        }

        public GraphDrawPointInfo()
        {
        }

        /// <summary>
        /// 描画時の補助情報を作成する。
        /// </summary>
        /// <param name="userInfo">ユーザ情報クラス</param>
        /// <param name="pictureBoxSize">指定PictureBoxサイズ</param>
        internal void InitDrawPointInfo(UserDefineInfo userInfo, Size pictureBoxSize)
        {
            // Reset first so that a failure from an earlier call does not carry over.
            this.objectStatus = ObjectStatus.S_NORMAL;
            this.picBoxSize = pictureBoxSize;
            // Must come after the size is stored, since the positions are derived from picBoxSize.
            // Must also come before GetYAxisMode, which copies the positions into
            // xCoordinatesOfGrapPos.
            this.SetGradPosition();
            this.yAxisMode = this.GetYAxisMode(userInfo.Info.SelectedGraphColumnList);
            // SelectedTabIndex is passed as the graph type but does not change the result.
            this.xAxisMode = this.GetXAxisMode(userInfo.Info.SelectedTabIndex);
            // Uses yAxisMode from the line above to choose which table to build, and sets the
            // horizontal axis extent that GetDrawAreaSize reads.
            this.CreateXCoordinatesTable(this.yAxisMode);
            this.SetYCoordinatesOfXAxis(this.xAxisMode);
        }
    }
}
