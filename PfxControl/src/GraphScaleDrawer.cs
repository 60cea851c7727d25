/*
 * Draws the axes decoration of a graph onto a GDI+ Graphics: tick marks, tick labels and captions
 * for one X axis and up to four Y axes. DrawScale is the only entry point; it skips drawing when
 * either input object reports an error, builds the pen, font and brush from the axis colour, then
 * draws the X axis before the Y axes. The X path spaces ticks with a thinning step, turns scale
 * levels into time or numeric strings, and may switch the user's time unit on short ranges. The Y
 * path repeats tick, label and caption drawing for each Y axis whose screen position is non-zero.
 * The PointF fields are shared scratch coordinates that each drawing step overwrites before use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ResultModel;

namespace PfxControl
{
    internal class GraphScaleDrawer
    {
        //その他
        private float scaleWidth = 1.2f;					// 軸の太さ
        private const string unitFont = "Arial";			// 使用するフォント名
        private const int unitFontSize = 8;					// フォントサイズ
        /// <summary>
        /// The four tick endpoints are scratch values: the tick drawers set them afresh for every
        /// tick before passing them to DrawLine.
        /// </summary>
        private PointF topGradLineOfXAxis;					// X軸の目盛線上端座標格納用
        private PointF bottomGradLineOfXAxis;				// X軸の目盛線下端座標格納用
        private PointF leftGradLineOfYAxis;					// Y軸の目盛線左端座標格納用
        private PointF rightGradLineOfYAxis;				// Y軸の目盛線右端座標格納用
        private SolidBrush unitBrush;						// 単位を描画するブラシ
        /// <summary>
        /// Shared by every caption and tick label drawer; each one sets the coordinates it needs
        /// before calling DrawString.
        /// </summary>
        private PointF unitDrawPoint;						// 単位の描画位置
        private Font unitDrawFont;							// 単位の描画フォント
        private SolidBrush CaptionBrush;					// キャプションを描画するブラシ
        private Pen scalePen;								// 軸を描画するペン
        private Color scaleColor;			// 軸の色

        //軸の目盛りにつける単位
        private readonly string[] unitTimeArr = new string[4] { "[h:min]", "[min:s]", "[min]", "[s]" };			//X軸の時間単位
        /// <summary>
        /// Indexed by the integer value of MassUnitType, so that value must lie between 0 and 2;
        /// the Wh array below follows the same rule.
        /// </summary>
        private readonly string[] unitAhArr = new string[3] { "[Ah]", "[Ah/kg]", "[Ah/l]" };					//Ah系XY軸の共通単位
        private readonly string[] unitWhArr = new string[3] { "[Wh]", "[Wh/kg]", "[Wh/l]" };					//Wh系XY軸の共通単位

        //目盛線補正値
        private readonly int Y_POINT_REVISION_OF_XAXIS_CAPTION = -15;	// X軸のキャプションのY座標補正値
        /// <summary>
        /// All offsets here are added to positions taken from GraphDrawPointInfo, in the same
        /// coordinate units that Graphics draws with.
        /// </summary>
        private readonly int X_POINT_REVISION_OF_XAXIS_CAPTION = -20;	// X軸のキャプションのX座標補正値
        private readonly int LENGTH_Of_XAXIS_GRAD_LINE = 3;				// X軸の目盛線の長さ
        private readonly int Y_POINT_REVISION_OF_XAXIS_UNIT = 2;		// X軸の目盛の単位のY座標補正値
        private readonly int X_POINT_REVISION_OF_XAXIS_UNIT = -15;		// X軸の目盛の単位のX座標補正値
        private readonly int Y_POINT_REVISION_OF_YAXIS_CAPTION = -32;	// Y軸のキャプションのY座標補正値
        private readonly int X_POINT_REVISION_OF_YAXIS_CAPTION = -17;	// Y軸のキャプションのX座標補正値
        private readonly int LENGTH_Of_YAXIS_GRAD_LINE = 3;				// Y軸の目盛線の長さ
        private readonly int Y_POINT_REVISION_OF_YAXIS_UNIT = -7;		// Y軸の目盛の単位のY座標補正値
        /// <summary>
        /// The left offset is used for Y axes 0 and 3, which place their labels left of the axis;
        /// axes 1 and 2 use the right offset.
        /// </summary>
        private readonly int X_POINT_REVISION_OF_YAXIS_LEFT_UNIT = -34;	// Y軸の目盛の左側の単位のX座標補正値
        private readonly int X_POINT_REVISION_OF_YAXIS_RIGHT_UNIT = 2;	// Y軸の目盛の右側の単位のX座標補正値

        #region コンストラクター
        /// <summary>
        /// コンストラクター
        /// </summary>
        internal GraphScaleDrawer()
        {
            // Every point starts at the origin; the drawing methods overwrite these coordinates
            // before each use.
            topGradLineOfXAxis = new PointF();
            bottomGradLineOfXAxis = new PointF();
            leftGradLineOfYAxis = new PointF();
            rightGradLineOfYAxis = new PointF();
            unitDrawPoint = new PointF();
        }
        #endregion

        #region Privateメソッド
        /// <summary>
        /// X軸の目盛線と目盛の単位を描画します。
        /// </summary>
        private void DrawScaleOfXAxis(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo)
        {
            // One step is shared by the tick lines and the labels, so the label at position i
            // always sits on the tick at level i * offset.
            int offset = GetXAxsisInterval(scaleLevelInfo.ScaleLevelOfXAxisList.Count);

            //目盛線の描画
            DrawGradLineOfXAxis(userInfo, graphics, drawPointInfo, scaleLevelInfo, offset);

            //目盛の単位の描画
            DrawGradUnitOfXAxis(userInfo, graphics, drawPointInfo, scaleLevelInfo, offset);

            //キャプションの描画
            DrawCaptionOfXAxis(userInfo, graphics, drawPointInfo);
        }

        /// <summary>
        /// X軸のキャプションを描画します。
        /// </summary>
        private void DrawCaptionOfXAxis(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo)
        {
            // For captions, CustomDataList[0] belongs to the X axis, while Y axis n uses entry n +
            // 1.
            this.CaptionBrush = new SolidBrush(userInfo.Custom.CustomDataList[0].AxisColor);

            // Y座標を描画位置の下端に決める
            this.unitDrawPoint.Y = drawPointInfo.YCoordinatesOfXAxis + this.Y_POINT_REVISION_OF_XAXIS_CAPTION;
            // X座標を描画位置の右端に決める
            this.unitDrawPoint.X = drawPointInfo.RightPointOfXAxis + this.X_POINT_REVISION_OF_XAXIS_CAPTION;

            // キャプション取得
            string Caption;
            // キャプションを書く
            if (userInfo.Info.SelectedGraphColumnList[0] == MelmeVo.SelectedColumn.TIME)
            {
                // 一番最初に表示を選択したものを表示させている。
                //とはいえ、ベースが[全試験時間][Ah::MIN/MAX/REL][Kg::Ah/Ah/kg][l::Ah/Ah/l]の4軸しかないので、該当する物はそういったもので、それ以外だと処理できない
                Caption = this.unitTimeArr[(int)(userInfo.Info.TimeUnitType)];
            }
            else if (userInfo.Info.SelectedGraphColumnList[0] == MelmeVo.SelectedColumn.CAPACITY_AH)
            {
                // MassUnitType picks the suffix, so [Ah], [Ah/kg] or [Ah/l] appears depending on
                // the mass unit.
                Caption = this.unitAhArr[(int)(userInfo.Info.MassUnitType)];
            }
            else if (userInfo.Info.SelectedGraphColumnList[0] == MelmeVo.SelectedColumn.CAPACITY_WH)
            {
                Caption = this.unitWhArr[(int)(userInfo.Info.MassUnitType)];
            }
            else
            {
                // Any column other than time or capacity uses the user's own caption, with
                // surrounding whitespace removed.
                Caption = userInfo.Custom.CustomDataList[0].Caption.Trim();
            }
            // The text width is measured so that the caption can be right-aligned. With right end
            // 400 and width 30: X = 400 - 20 + 18 - 30 = 368, so the text ends at 398.
            SizeF n = graphics.MeasureString(Caption, this.unitDrawFont);
            this.unitDrawPoint.X += 18;
            this.unitDrawPoint.X -= n.Width;

            // 単位を描画（描画させるプロパティ）
            graphics.DrawString(Caption, this.unitDrawFont, this.unitBrush, this.unitDrawPoint);
        }

        /// <summary>
        /// X軸の目盛線を描画します。
        /// </summary>
        private void DrawGradLineOfXAxis(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo, int offset)
        {
            // 目盛の最小幅を求める
            float scaleWidthOfXAxis;
            // The range is max minus min. When max is negative and min is not positive, |min| +
            // max gives the same result.
            if (scaleLevelInfo.MaxScaleOfXAxis >= 0) scaleWidthOfXAxis = scaleLevelInfo.MaxScaleOfXAxis - scaleLevelInfo.MinScaleOfXAxis;
            else scaleWidthOfXAxis = System.Math.Abs(scaleLevelInfo.MinScaleOfXAxis) + scaleLevelInfo.MaxScaleOfXAxis;

            // The width is kept at 0.0001 or above, so the per-unit length computed next stays
            // finite when min equals max.
            if (scaleWidthOfXAxis < 0.0001f)
            {
                scaleWidthOfXAxis = 0.0001f;
            }

            // 目盛1目盛の長さを求める
            float lengthPerOfXAxis = drawPointInfo.GetDrawAreaSize().Width / (float)scaleWidthOfXAxis;

            // 目盛線を描画
            this.topGradLineOfXAxis.Y = drawPointInfo.YCoordinatesOfXAxis - this.LENGTH_Of_XAXIS_GRAD_LINE;
            // Each tick spans LENGTH_Of_XAXIS_GRAD_LINE on both sides of the axis line, so it is 6
            // units tall in all.
            this.bottomGradLineOfXAxis.Y = drawPointInfo.YCoordinatesOfXAxis + this.LENGTH_Of_XAXIS_GRAD_LINE;

            // Any exception raised while the ticks are drawn is swallowed, which leaves the ticks
            // drawn so far in place.
            try
            {
                // The first and last levels are skipped. With 7 levels and offset 1, ticks are
                // drawn for i = 1 to 5 only.
                for (int i = 1; i < scaleLevelInfo.ScaleLevelOfXAxisList.Count - 1; i += offset)
                {
                    // A level's X is its distance from the minimum, times the per-unit length.
                    // Left 50, length 4, level 30, min 10 gives X = 50 + 4 * 20 = 130.
                    this.topGradLineOfXAxis.X = this.bottomGradLineOfXAxis.X = drawPointInfo.LeftPointOfXAxis + lengthPerOfXAxis * (scaleLevelInfo.ScaleLevelOfXAxisList[i] - scaleLevelInfo.MinScaleOfXAxis);
                    graphics.DrawLine(this.scalePen, this.topGradLineOfXAxis, this.bottomGradLineOfXAxis);
                }
            }
            catch( Exception )
            {
            }
        }

        /// <summary>
        /// X軸の目盛の単位を描画します。
        /// </summary>
        private void DrawGradUnitOfXAxis(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo, int offset)
        {

            // 目盛の最小幅を求める
            float scaleWidthOfXAxis;

            List<string> strList = new List<string>();

            if (scaleLevelInfo.MaxScaleOfXAxis >= 0) scaleWidthOfXAxis = scaleLevelInfo.MaxScaleOfXAxis - scaleLevelInfo.MinScaleOfXAxis;
            else scaleWidthOfXAxis = System.Math.Abs(scaleLevelInfo.MinScaleOfXAxis) + scaleLevelInfo.MaxScaleOfXAxis;

            // 1目盛の長さを求める
            float lengthPerOfXAxis = drawPointInfo.GetDrawAreaSize().Width / (float)scaleWidthOfXAxis;

            // 単位を描画
            this.unitDrawPoint.Y = drawPointInfo.YCoordinatesOfXAxis + this.Y_POINT_REVISION_OF_XAXIS_UNIT;

            // This call may change userInfo.Info.TimeUnitType. DrawCaptionOfXAxis runs later, so
            // the caption suffix matches the unit used in these labels.
            strList = ChangeStringList(userInfo, scaleLevelInfo.ScaleLevelOfXAxisList, offset);

            // The index i steps through strList one by one, and i * offset is the matching
            // index in ScaleLevelOfXAxisList.
            for (int i = 0; i < strList.Count; i++)
            {
                // Left 50, length 4, level 30, min 10 and a revision of -15 put the label's left
                // edge at 115, just left of its tick.
                this.unitDrawPoint.X = drawPointInfo.LeftPointOfXAxis + lengthPerOfXAxis * (scaleLevelInfo.ScaleLevelOfXAxisList[i * offset] - scaleLevelInfo.MinScaleOfXAxis) + this.X_POINT_REVISION_OF_XAXIS_UNIT;

                if (i == 0) //最初の目盛の表示文字列はスペース分左に移動させる
                {
                    // The first label is shifted right by its own measured width; the last is
                    // shifted left by 10. This keeps the end labels inside the axis ends.
                    SizeF size = graphics.MeasureString(strList[i], unitDrawFont);
                    this.unitDrawPoint.X += size.Width;
                }
                else if (i == strList.Count - 1) //最後の目盛の表示文字列はスペース分右に移動させる
                {
                    this.unitDrawPoint.X -= 10;
                }
                graphics.DrawString(strList[i], this.unitDrawFont, this.unitBrush, this.unitDrawPoint);
            }
        }


        //時間表記を変換して文字列の配列を返す。
        private List<string> ChangeStringList(UserDefineInfo userInfo, List<float> orgList, int offset)
        {
            // Returns one label for every offset-th level, starting at index 0, so the labels line
            // up with DrawGradUnitOfXAxis's i * offset indexing.
            string tempString;

            List<string> resultList = new List<string>();

            //===============計算測定時間の結果が1分に満たない解析結果ではGraphUnitの自動変更=================
            //たとえば、60秒までのデータで、目盛数が分数以上のときは便宜的に変更
            if (userInfo.Info.SelectedGraphColumnList[0] == MelmeVo.SelectedColumn.TIME &&
                (int)(orgList[orgList.Count - 1] / (60 * 60)) == 0 && (int)((orgList[orgList.Count - 1] % (60 * 60)) / 60) / (float)(orgList.Count - 1) < 1)
            {
                // The switch happens when the last level is under one hour and has fewer whole
                // minutes than intervals. With a last level of 300 s and 11 levels, 5 / 10 = 0.5 <
                // 1, so H_M becomes M_S and M becomes S.
                if (userInfo.Info.TimeUnitType == MelmeVo.X_TimeUnit.TIME_H_M) userInfo.Info.TimeUnitType = MelmeVo.X_TimeUnit.TIME_M_S;
                else if (userInfo.Info.TimeUnitType == MelmeVo.X_TimeUnit.TIME_M) userInfo.Info.TimeUnitType = MelmeVo.X_TimeUnit.TIME_S;
            }
            //===============================================================

            float rangMin = orgList[0];
            // The first and last entries are read without a check, so orgList must hold at least
            // one level.
            float rangMax = orgList[orgList.Count - 1];

            // With 7 levels and offset 2, labels are produced for indices 0, 2, 4 and 6, which
            // gives four strings.
            for (int i = 0; i < orgList.Count; i += offset)
            {

                // The first selected column decides the X axis type, here and in the X caption.
                if (userInfo.Info.SelectedGraphColumnList[0] == MelmeVo.SelectedColumn.TIME)
                {
                    //===============計算時間を時間、分、秒の単位に変換して単位をつけて出力=================
                    tempString = ChangeTime(userInfo, orgList[i], rangMin, rangMax);
                }
                else
                {
                    if ((userInfo.Info.SelectedGraphColumnList[0] == MelmeVo.SelectedColumn.CAPACITY_AH ||           //総電気量Ahのとき
                        userInfo.Info.SelectedGraphColumnList[0] == MelmeVo.SelectedColumn.CAPACITY_WH) &&        //総電力量Whのとき
                        userInfo.Info.MassUnitType != MelmeVo.X_MassUnit.NONE)
                    {
                        // Capacity values are divided by XAxisDivNum only when a mass unit is set.
                        // Otherwise the raw level is shown with one decimal.
                        float capacityValue = orgList[i] / (float)userInfo.Info.XAxisDivNum;
                        tempString = capacityValue.ToString("0.0");
                    }
                    else
                    {
                        //===============それ以外は、表示位置に対する生の値を表示=================
                        tempString = orgList[i].ToString("0.0");
                    }
                }
                resultList.Add(tempString);
            }

            return resultList;
        }

        /// <summary>
        /// Formats one level for the current time unit. rangMin and rangMax only choose the
        /// decimals for the plain-seconds branch.
        /// </summary>
        private string ChangeTime(UserDefineInfo userInfo, float totalTimeF, float rangMin, float rangMax)
        {
            string timeText;
            // The hour and minute branches work on whole seconds; only the seconds branch keeps
            // the fraction.
            int totalTime = (int)totalTimeF;
            string strFormat;

            int th, tm, ts;

            // A wider range needs fewer decimals. A span of 5 takes the "0.0" branch, so 3.14159
            // is shown as "3.1".
            if (rangMax - rangMin > 10)
            {
                strFormat = "0";
            }
            else if (rangMax - rangMin > 1)
            {
                strFormat = "0.0";
            }
            else if (rangMax - rangMin > 0.1f)
            {
                strFormat = "0.00";
            }
            else
            {
                strFormat = "0.000";
            }


            if (userInfo.Info.TimeUnitType == MelmeVo.X_TimeUnit.TIME_H_M)
            {
                // 3725 s gives th = 1 and tm = 2. min00 pads the minutes, so the label is "1:02".
                th = totalTime / 3600;
                tm = (totalTime - th * 3600) / 60;
                timeText = th.ToString() + ":" + min00(tm.ToString());

            }

            else if (userInfo.Info.TimeUnitType == MelmeVo.X_TimeUnit.TIME_M_S)
            {
                // 125 s gives tm = 2 and ts = 5. Only the minutes go through min00, so the seconds
                // are not padded.
                tm = totalTime / 60;
                ts = totalTime - tm * 60;
                timeText = min00(tm.ToString()) + ":" + ts.ToString();

            }
            else if (userInfo.Info.TimeUnitType == MelmeVo.X_TimeUnit.TIME_M)
            {
                // Whole minutes only, with the remainder dropped: 125 s shows as "2".
                tm = totalTime / (60);
                timeText = tm.ToString();
            }
            else
            {
                timeText = totalTimeF.ToString(strFormat);
            }
            return timeText;
        }

        /// <summary>
        /// Left-pads a numeric string to two characters. An empty string becomes "00", and strings
        /// of two or more characters are returned unchanged.
        /// </summary>
        private string min00(string min)
        {
            if (min.Length == 0)
            {
                return "00";
            }
            else if (min.Length == 1)
            {
                return "0" + min;
            }
            else
            {
                return min;
            }
        }

        /// <summary>
        /// Y軸の目盛線と目盛の単位を描画します。
        /// </summary>
        private void DrawScaleOfYAxis(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo)
        {
            // One pass runs for each Y position slot, and the tick, label and caption drawers all
            // get the same slot index.
            for (int i = 0; i < drawPointInfo.XCoordinatesOfGrapPos.Length; i++)
            {
                // A slot whose X coordinate is 0 is treated as having no axis and is not drawn.
                if (drawPointInfo.XCoordinatesOfGrapPos[i] != 0)
                {
                    DrawGradLineOfYAxis(userInfo, graphics, drawPointInfo, scaleLevelInfo, i);
                    DrawGradUnitOfYAxis(userInfo, graphics, drawPointInfo, scaleLevelInfo, i);
                    DrawCaptionOfYAxis(userInfo, graphics, drawPointInfo, scaleLevelInfo, i);
                }
            }
        }

        /// <summary>
        /// Y軸のキャプションを描画します。
        /// </summary>
        private void DrawCaptionOfYAxis(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo, int indexNumber)
        {
            // Y captions use the line colour of entry index + 1; entry 0 is used by the X axis.
            this.CaptionBrush = new SolidBrush(userInfo.Custom.CustomDataList[indexNumber + 1].LineColor);
            this.unitDrawPoint.Y = (float)(drawPointInfo.TopPointOfYAxis + this.Y_POINT_REVISION_OF_YAXIS_CAPTION);
            this.unitDrawPoint.X = (float)(drawPointInfo.XCoordinatesOfGrapPos[indexNumber] + this.X_POINT_REVISION_OF_YAXIS_CAPTION);

            // Axes 1 and 2 carry their labels on the right side, so their caption starts 22 units
            // further right.
            if ((indexNumber == 1) || (indexNumber == 2))
            {
                this.unitDrawPoint.X += (float)(22);
            }

            string yCaption = (string)userInfo.Custom.CustomDataList[indexNumber + 1].Caption;

            // For the efficiency view the text "(%)" is inserted before the caption's final character, which is
            // assumed to be a closing bracket. The caption must be at least one character long.
            if (userInfo.Info.ViewType == MelmeVo.ViewTypeGraph.GT_EFFICIENCY)
            {
                yCaption = yCaption.Insert(yCaption.Length - 1, "(%)");
            }

            graphics.DrawString(yCaption,
                this.unitDrawFont,
                this.CaptionBrush,
                this.unitDrawPoint);
        }

        /// <summary>
        /// Y軸の目盛線を描画します。
        /// </summary>
        private void DrawGradLineOfYAxis(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo, int indexNumber)
        {

            List<float> ScaleList = new List<float>();

            // 1目盛の長さを求める
            float lengthPerOfYAxis = drawPointInfo.GetDrawAreaSize().Height / (float)(scaleLevelInfo.MaxScaleOfYAxisList[indexNumber] - scaleLevelInfo.MinScaleOfYAxisList[indexNumber]);

            //前はY3だけ使えば良かったが、複数のY軸に対応できるように変えた
            switch (indexNumber)
            {
                // Index 0 to 3 picks the level list for Y1 to Y4. Any other index keeps the empty
                // list, and no ticks are drawn.
                case 0:
                    ScaleList = scaleLevelInfo.ScaleLevelOfY1AxisList;
                    break;
                case 1:
                    ScaleList = scaleLevelInfo.ScaleLevelOfY2AxisList;
                    break;
                case 2:
                    ScaleList = scaleLevelInfo.ScaleLevelOfY3AxisList;
                    break;
                case 3:
                    ScaleList = scaleLevelInfo.ScaleLevelOfY4AxisList;
                    break;
            }

            // 目盛線を描画
            this.rightGradLineOfYAxis.X = this.leftGradLineOfYAxis.X = drawPointInfo.XCoordinatesOfGrapPos[indexNumber];
            // Axes 0 and 3 draw ticks extending to the right of the axis line; axes 1 and 2 extend
            // to the left, toward their labels.
            if (indexNumber == 0 || indexNumber == 3)
            {
                this.rightGradLineOfYAxis.X += this.LENGTH_Of_YAXIS_GRAD_LINE;
            }
            else
            {
                this.leftGradLineOfYAxis.X -= this.LENGTH_Of_YAXIS_GRAD_LINE;
            }

            for (int i = 0; i < ScaleList.Count; i++)
            {
                // The first level sits at the bottom and higher levels rise, since screen Y grows
                // downward. With length 20, first level 0 and level 5, the tick is 100 units above
                // the bottom.
                this.rightGradLineOfYAxis.Y = this.leftGradLineOfYAxis.Y = drawPointInfo.BottomPointOfYAxis + lengthPerOfYAxis * ScaleList[0] - lengthPerOfYAxis * ScaleList[i];
                graphics.DrawLine(this.scalePen, this.rightGradLineOfYAxis, this.leftGradLineOfYAxis);
            }
        }

        /// <summary>
        /// Y軸の目盛の単位を描画します。
        /// </summary>
        private void DrawGradUnitOfYAxis(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo, int indexNumber)
        {
            int offset;
            string strFormat;
            string unitText;
            List<float> ScaleList = new List<float>();

            float max = 0, min = 0;

            // 1目盛の長さを求める
            float lengthPerOfYAxis = drawPointInfo.GetDrawAreaSize().Height / (float)(scaleLevelInfo.MaxScaleOfYAxisList[indexNumber] - scaleLevelInfo.MinScaleOfYAxisList[indexNumber]);

            //前はY3だけ使えば良かったが、複数のY軸に対応できるように変えた
            switch (indexNumber)
            {
                case 0:
                    ScaleList = scaleLevelInfo.ScaleLevelOfY1AxisList;
                    max = scaleLevelInfo.MaxScaleOfYAxisList[0];
                    min = scaleLevelInfo.MinScaleOfYAxisList[0];
                    break;
                case 1:
                    ScaleList = scaleLevelInfo.ScaleLevelOfY2AxisList;
                    max = scaleLevelInfo.MaxScaleOfYAxisList[1];
                    min = scaleLevelInfo.MinScaleOfYAxisList[1];
                    break;
                case 2:
                    ScaleList = scaleLevelInfo.ScaleLevelOfY3AxisList;
                    max = scaleLevelInfo.MaxScaleOfYAxisList[2];
                    min = scaleLevelInfo.MinScaleOfYAxisList[2];
                    break;
                case 3:
                    ScaleList = scaleLevelInfo.ScaleLevelOfY4AxisList;
                    max = scaleLevelInfo.MaxScaleOfYAxisList[3];
                    min = scaleLevelInfo.MinScaleOfYAxisList[3];
                    break;
            }


            
            // The decimals grow as the range shrinks. A span of 0.5 gives "0.00", and a span of
            // 0.005 gives "0.0000".
            if (max - min < 0.01f)
            {
                strFormat = "0.0000";
            }
            else if (max - min < 0.1f)
            {
                strFormat = "0.000";
            }
            else if (max - min < 1)
            {
                strFormat = "0.00";
            }
            else if (max - min < 10)
            {
                strFormat = "0.0";
            }
            else
            {
                strFormat = "0";
            }

            // A lone level is padded with min and the midpoint in front of it, so at least three
            // labels are drawn. ScaleList[0] then becomes min, and it is the bottom reference for
            // the labels.
            if (ScaleList.Count == 1)
            {
                ScaleList.Insert(0, (min + max) / 2);
                ScaleList.Insert(0, min);
            }

            // 単位を描画
            this.unitDrawPoint.X = drawPointInfo.XCoordinatesOfGrapPos[indexNumber];

            // The label side matches the tick side. Axes 0 and 3 move the label 34 units left of
            // the axis; axes 1 and 2 move it 2 units right.
            if (indexNumber == 0 || indexNumber == 3)
            {
                this.unitDrawPoint.X += this.X_POINT_REVISION_OF_YAXIS_LEFT_UNIT;
            }
            else
            {
                this.unitDrawPoint.X += this.X_POINT_REVISION_OF_YAXIS_RIGHT_UNIT;
            }

            // With 60 levels the step is 2, so every second level is labelled, starting from the
            // first.
            offset = GetAxsisInterval(ScaleList.Count); //数字が大量にある場合間引きをする

            for (int i = 0; i < ScaleList.Count; i += offset)
            {

                unitText = ScaleList[i].ToString(strFormat);
                // Non-negative values get a leading space so their digits line up with negative
                // values, which start with a minus sign.
                if (0 <= ScaleList[i]) unitText = " " + unitText;

                // The vertical position uses the same formula as the tick lines, moved up by 7 so
                // the text is centred on its tick.
                this.unitDrawPoint.Y = drawPointInfo.BottomPointOfYAxis + lengthPerOfYAxis * ScaleList[0] - lengthPerOfYAxis * ScaleList[i] + this.Y_POINT_REVISION_OF_YAXIS_UNIT;

                // 単位を描画
                graphics.DrawString(unitText,
                    this.unitDrawFont,
                    this.unitBrush,
                    this.unitDrawPoint
                );

            }
        }

        /// <summary>
        /// Maps a label count to a thinning step. Counts of 10 or fewer give 1; 11 to 100 give 2;
        /// 101 to 500 give 5; and so on, up to 500 above 10000.
        /// </summary>
        private int GetAxsisInterval(int x)
        {
            if (x > 10000)
            {
                return 500;
            }
            else if (x > 5000)
            {
                return 250;
            }
            else if (x > 1000)
            {
                return 50;
            }
            else if (x > 500)
            {
                return 25;
            }
            else if (x > 100)
            {
                return 5;
            }
            else if (x > 50)
            {
                return 2;
            }
            else if (x > 10)
            {
                return 2;
            }
            else
            {
                return 1;
            }

        }
        /// <summary>
        /// The X axis version of the thinning table. It differs from the Y table for counts of 11
        /// to 50, which give 1 here, and in its two largest bands, which give 20 and 200 instead of
        /// 25 and 250. For example, 120 levels give a step of 5.
        /// </summary>
        private int GetXAxsisInterval(int x)
        {
            if (x > 10000)
            {
                return 500;
            }
            else if (x > 5000)
            {
                return 200;
            }
            else if (x > 1000)
            {
                return 50;
            }
            else if (x > 500)
            {
                return 20;
            }
            else if (x > 100)
            {
                return 5;
            }
            else if (x > 50)
            {
                return 2;
            }
            else
            {
                return 1;
            }

        }
        #endregion

        #region Internalメソッド
        /// <summary>
        /// 軸を作成します。
        /// </summary>
        internal void DrawScale(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo)
        {
            // Nothing is drawn when either input reports S_ERROR.
            if (drawPointInfo.GraphDrawPointInfoStatus == GraphDrawPointInfo.ObjectStatus.S_ERROR || scaleLevelInfo.GraphScaleLevelInfoStatus == GraphScaleLevelInfo.ObjectStatus.S_ERROR)
            {
                return;
            }

            // The pen, font and brush are created on every call. They must be set before the
            // private drawers run, because those drawers read these fields.
            this.scaleColor = userInfo.Custom.AxisColor;
            this.scalePen = new Pen(this.scaleColor, this.scaleWidth);
            this.unitDrawFont = new Font(unitFont, unitFontSize);
            this.unitBrush = new SolidBrush(this.scaleColor);

            // The X axis is drawn first. Its label pass may switch the time unit, and its caption
            // reads that unit.
            this.DrawScaleOfXAxis(userInfo, graphics, drawPointInfo, scaleLevelInfo);
            this.DrawScaleOfYAxis(userInfo, graphics, drawPointInfo, scaleLevelInfo);
        }
        #endregion 
    }

}
