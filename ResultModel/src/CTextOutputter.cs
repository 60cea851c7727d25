/*
 * Writes battery test data as delimited text files through temporary files: a monitoring log (old
 * or new column layout), a high-speed voltage/current log and a per-cycle result summary. The
 * typical order of calls is: copy settings in with setFormSettingParam, call CanOutput to probe
 * the temporary log path, write each file's header once (which truncates it), append one row per
 * data call, then call the matching Swap method to move each temporary file onto its final path.
 * Every field value is followed by tabkanma, and the trailing separator is then cut off. Any
 * exception in a write method is caught and not passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using MelmeVo;

namespace ResultModel
{
    /// <summary>
    /// Holds the output settings and six file paths, and opens a new StreamWriter for every header
    /// or row so that no file handle stays open between calls.
    /// </summary>
    public class CTextOutputter
    {
        /// <summary>
        /// Encoding.UTF8 adds a byte order mark when a StreamWriter starts at position zero. Header
        /// writes truncate the file, so each file gets one mark at its start, and appending to a
        /// file that already has content adds none.
        /// </summary>
        private Encoding enc = System.Text.Encoding.UTF8;

        public bool outputOldFormat;
        public bool makeGVFiles;
        public bool saveText;
        /// <summary>
        /// Separator placed after every field. The write methods later drop exactly one trailing
        /// character, so this must be a single character, such as a tab or a comma.
        /// </summary>
        public string tabkanma;
        public string fileType;

        /// <summary>
        /// Final destinations for the main log, the high-speed log and the result file. Only the
        /// Swap methods use them.
        /// </summary>
        public string filePath;
        public string fileHsPath;
        public string fileResultPath;

        /// <summary>
        /// Working paths for the same three files. Every header and row is written here first and
        /// reaches the final path only when the matching Swap method runs.
        /// </summary>
        public string tempfilePath;
        public string tempfileHsPath;
        public string tempfileResultPath;

        public CTextOutputter()
        {
        }

        //--------------------------------------------------
        // フォーム設定画面からのパラメータを設定する
        //＜引数＞
        // ctxt   :  フォーム設定画面でのパラメーター
        //＜返値＞　
        // なし
        //---------------------------------------------------
        public void setFormSettingParam(CTextOutputter ctxt)
        {
            // Copies only the format settings from the settings-form object. None of the six paths
            // are copied, so the caller must set them separately.
            this.fileType = ctxt.fileType;
            this.makeGVFiles = ctxt.makeGVFiles;
            this.saveText = ctxt.saveText;
            this.tabkanma = ctxt.tabkanma;
            this.outputOldFormat = ctxt.outputOldFormat;
        }

        //----------------------------------------------------
        // テキスト出力が有効かどうかをチェックする確認する仕組み
        //---------------------------------------------------
        public string CanOutput()
        {
            // Returns an empty string when the main temporary file can be opened, or the exception
            // message when it cannot. Callers test the result for emptiness.
            string errorStr = "";

            try
            {
                // Opening with append false creates the file or truncates it to zero length.
                // Calling this after the header or rows are written therefore erases them, so the
                // probe has to come first.
                using (StreamWriter sw = CreateTextFile(false))
                {
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                // Only the message text is kept, so the caller receives something to display
                // instead of an exception.
                errorStr = ex.Message;
            }

            return errorStr;
        }

        private StreamWriter CreateTextFile(bool append)
        {
            // The append flag decides the mode: false truncates the file (used for headers) and
            // true adds to the end (used for rows). The same holds for the two helpers below.
            return new StreamWriter(tempfilePath, append, enc);
        }

        private StreamWriter CreateTextHsFile(bool append)
        {
            return new StreamWriter(tempfileHsPath, append, enc);
        }

        private StreamWriter CreateTextResultFile(bool append)
        {
            return new StreamWriter(tempfileResultPath, append, enc);
        }

        private void SwapFile(string temp, string dst)
        {
            // Does nothing when no temporary file exists, for example when the header was never
            // written. The destination is then left as it is.
            if (File.Exists(temp))
            {
                if (File.Exists(dst))
                {
                    // When the destination already exists, the temporary file is copied over it
                    // with overwrite enabled and then deleted. File.Move in the classic framework
                    // throws if the destination exists, which is why it is not used here.
                    File.Copy(temp, dst, true);
                    File.Delete(temp);
                }
                else
                {
                    // With no destination present, a single move renames the temporary file into
                    // place.
                    File.Move(temp, dst);
                }
            }
        }

        public void SwapTextFile()
        {
            // Publishes the main monitoring log. It should run after the last DataSaveToText call,
            // because later rows go to a new temporary file.
            SwapFile(tempfilePath, filePath);
        }

        public void SwapTextHsFile()
        {
            SwapFile(tempfileHsPath, fileHsPath);
        }

        public void SwapTextResultFile()
        {
            SwapFile(tempfileResultPath, fileResultPath);
        }

        //ヘッダー作成
        public void CreateHeaderTextNew(int opNum, int sl01OpNum, bool ext)
        {
            StringBuilder sb;
            StreamWriter sw = null;

            try
            {
                // Builds one header line for the new layout. Its column order must match
                // DataSaveToTextNew exactly, and the caller must pass the same ext flag and board
                // counts that the row writer will use.
                sb = new StringBuilder();

                //試験経過時刻
                if (ext)
                {
                    // With ext set, the first column holds the total time string supplied by the
                    // caller instead of the monitor's elapsed time, and five sequence columns are
                    // added at the end.
                    sb.AppendFormat("{0}{1}", "TotalTime[h:min:s]", tabkanma);
                }
                else
                {
                    sb.AppendFormat("{0}{1}", "ElapsedTime[h:min:s]", tabkanma);
                }

                //状態
                sb.AppendFormat("{0}{1}", "State", tabkanma);

                //動作
                sb.AppendFormat("{0}{1}", "Operation", tabkanma);

                //電圧
                sb.AppendFormat("{0}{1}", "Voltage[V]", tabkanma);

                //電流
                sb.AppendFormat("{0}{1}", "Current[A]", tabkanma);

                //容量
                sb.AppendFormat("{0}{1}", "Capacity[Ah]", tabkanma);

                //電力量
                sb.AppendFormat("{0}{1}", "Power[Wh]", tabkanma);

                //温度
                sb.AppendFormat("{0}{1}", "Temperature[℃]", tabkanma);

                //チャンバー温度
                sb.AppendFormat("{0}{1}", "Chamber Temperature[℃]", tabkanma);

                //ＳＯＣ
                sb.AppendFormat("{0}{1}", "SOC[%]", tabkanma);

                // The four max/min cell columns and the per-board voltage columns appear only when
                // at least one board of either kind is present. With no boards the header has ten
                // columns, or fifteen when ext is set.
                if (0 < opNum || 0 < sl01OpNum)
                {
                    sb.AppendFormat("{0}{1}", "Max Cell Voltage Term", tabkanma);   //最高電圧セルナンバー
                    sb.AppendFormat("{0}{1}", "Max Cell Voltage[V]", tabkanma);     //最高電圧
                    sb.AppendFormat("{0}{1}", "Min Cell Voltage Term", tabkanma);   //最低電圧セルナンバー
                    sb.AppendFormat("{0}{1}", "Min Cell Voltage[V]", tabkanma);     //最低電圧
                    int expSeq, expCh;
                    // Labels for the first board type are "Exp1#board-channel[V]", one per board
                    // per MaxPfxOpTerm channel. For example, opNum 2 gives Exp1#1-1 through
                    // Exp1#2-n, where n is MaxPfxOpTerm.
                    for (expSeq = 0; expSeq < opNum; expSeq++)                  //電圧
                    {
                        for (expCh = 0; expCh < GlobalInfo.MaxPfxOpTerm; expCh++)
                        {
                            sb.AppendFormat("Exp{0}#{1}-{2}[V]{3}", 1, expSeq + 1, expCh + 1, tabkanma);
                        }
                    }

                    // The second board type uses the prefix "Exp2" and MaxOp03Term channels per
                    // board. Its numbering restarts at 1 and does not continue after the first
                    // type.
                    for (expSeq = 0; expSeq < sl01OpNum; expSeq++)                  //電圧
                    {
                        for (expCh = 0; expCh < GlobalInfo.MaxOp03Term; expCh++)
                        {
                            sb.AppendFormat("Exp{0}#{1}-{2}[V]{3}", 2, expSeq + 1, expCh + 1, tabkanma);
                        }
                    }
                }
                // Temperature columns come after all voltage columns and exist only for the first
                // board type. The second board type adds voltage columns only.
                if (0 < opNum)
                {
                    for (int expSeq = 0; expSeq < opNum; expSeq++)                  //温度
                    {
                        for (int expCh = 0; expCh < GlobalInfo.MaxPfxOpTerm; expCh++)
                        {
                            sb.AppendFormat("Exp{0}#{1}-{2}[℃]{3}", 1, expSeq + 1, expCh + 1, tabkanma);
                        }
                    }
                }

                // These five trailing columns match the five extra string arguments of the
                // extended DataSaveToTextNew overload, in the same order.
                if (ext)
                {
                    //合計サイクル数
                    sb.AppendFormat("{0}{1}", "TotalCycle", tabkanma);

                    //サイクル番号
                    sb.AppendFormat("{0}{1}", "SequenceNo", tabkanma);

                    //繰り返し回数
                    sb.AppendFormat("{0}{1}", "RepeatCount", tabkanma);

                    //シーケンス名
                    sb.AppendFormat("{0}{1}", "SequenceName", tabkanma);

                    //プロファイル名
                    sb.AppendFormat("{0}{1}", "ProfileName", tabkanma);
                }

                // Every field was appended with a trailing separator, so removing one character
                // drops the last separator and leaves no empty final column.
                sb.Length -= 1;

                // Truncates the temporary log, so calling this starts a new file. Rows written
                // before it are lost.
                sw = CreateTextFile(false);
                sw.WriteLine(sb.ToString());
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Close flushes buffered text to disk. Without it the header could stay in the
                // writer's buffer and never reach the file.
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        //ヘッダー作成
        public void CreateHeaderTextOld(int opNum)
        {
            StreamWriter sw = null;
            try
            {
                // Writes a header for the old layout. It offers fixed variants for 0, 1, 2 or 3
                // boards, and each board adds eight columns: voltage and temperature interleaved
                // for its four channels.
                sw = CreateTextFile(false);

                //Op増設なしの場合
                if (opNum == 0)
                {
                    // Ten columns with no board data. The order must match the opNum 0 branch of
                    // DataSaveToTextOld.
                    sw.WriteLine("ElapsedTime[h:min:s]" + tabkanma +      //試験経過時刻
                                 "State" + tabkanma +                     //状態
                                 "Operation" + tabkanma +                 //動作
                                 "Voltage[V]" + tabkanma +                //電圧
                                 "Current[A]" + tabkanma +                //電流
                                 "Capacity[Ah]" + tabkanma +              //容量
                                 "Power[Wh]" + tabkanma +                 //電力量
                                 "Temperature[℃]" + tabkanma +    //温度
                                 "ChamberTemperature[℃]" + tabkanma +    //チャンバー温度
                                 "Soc[%]"                      //ＳＯＣ
                                );
                }
                //Op増設１台の場合
                else if (opNum == 1)
                {
                    // Eighteen columns: ten base columns plus OP1-1 to OP1-4, each written as a
                    // voltage column followed by a temperature column.
                    sw.WriteLine("ElapsedTime[h:min:s]" + tabkanma +      //試験経過時刻
                                 "State" + tabkanma +                     //状態
                                 "Operation" + tabkanma +                 //動作
                                 "Voltage[V]" + tabkanma +                //電圧
                                 "Current[A]" + tabkanma +                //電流
                                 "Capacity[Ah]" + tabkanma +              //容量
                                 "Power[Wh]" + tabkanma +                 //電力量
                                 "Temperature[℃]" + tabkanma +    //温度
                                 "ChamberTemperature[℃]" + tabkanma +    //チャンバー温度
                                 "Soc[%]" + tabkanma +                    //ＳＯＣ
                                 "OP1-1_Voltage[V]" + tabkanma +          //1-1電圧
                                 "OP1-1_Temperature[℃]" + tabkanma +      //1-1温度
                                 "OP1-2_Voltage[V]" + tabkanma +          //1-2電圧
                                 "OP1-2_Temperature[℃]" + tabkanma +      //1-2温度
                                 "OP1-3_Voltage[V]" + tabkanma +          //1-3電圧
                                 "OP1-3_Temperature[℃]" + tabkanma +      //1-3温度
                                 "OP1-4_Voltage[V]" + tabkanma +          //1-4電圧
                                 "OP1-4_Temperature[℃]"                  //1-4温度
                                );

                }
                //Op増設２台の場合
                else if (opNum == 2)
                {
                    // Twenty-six columns: the one-board layout followed by the same eight columns
                    // for board 2.
                    sw.WriteLine("ElapsedTime[h:min:s]" + tabkanma +      //試験経過時刻
                                 "State" + tabkanma +                     //状態
                                 "Operation" + tabkanma +                 //動作
                                 "Voltage[V]" + tabkanma +                //電圧
                                 "Current[A]" + tabkanma +                //電流
                                 "Capacity[Ah]" + tabkanma +              //容量
                                 "Power[Wh]" + tabkanma +                 //電力量
                                 "Temperature[℃]" + tabkanma +    //温度
                                 "ChamberTemperature[℃]" + tabkanma +    //チャンバー温度
                                 "Soc[%]" + tabkanma +                    //ＳＯＣ
                                 "OP1-1_Voltage[V]" + tabkanma +          //1-1電圧
                                 "OP1-1_Temperature[℃]" + tabkanma +      //1-1温度
                                 "OP1-2_Voltage[V]" + tabkanma +          //1-2電圧
                                 "OP1-2_Temperature[℃]" + tabkanma +      //1-2温度
                                 "OP1-3_Voltage[V]" + tabkanma +          //1-3電圧
                                 "OP1-3_Temperature[℃]" + tabkanma +      //1-3温度
                                 "OP1-4_Voltage[V]" + tabkanma +          //1-4電圧
                                 "OP1-4_Temperature[℃]" + tabkanma +      //1-4温度
                                 "OP2-1_Voltage[V]" + tabkanma +          //2-1電圧
                                 "OP2-1_Temperature[℃]" + tabkanma +      //2-1温度
                                 "OP2-2_Voltage[V]" + tabkanma +          //2-2電圧
                                 "OP2-2_Temperature[℃]" + tabkanma +      //2-2温度
                                 "OP2-3_Voltage[V]" + tabkanma +          //2-3電圧
                                 "OP2-3_Temperature[℃]" + tabkanma +      //2-3温度
                                 "OP2-4_Voltage[V]" + tabkanma +          //2-4電圧
                                 "OP2-4_Temperature[℃]"                  //2-4温度
                                );
                }
                //Op増設３台の場合
                else
                {
                    // The else branch covers opNum 3 and any other value not matched above,
                    // including negative numbers and values above 3. All of these produce the
                    // 34-column three-board header.
                    sw.WriteLine("ElapsedTime[h:min:s]" + tabkanma +      //試験経過時刻
                                 "State" + tabkanma +                     //状態
                                 "Operation" + tabkanma +                 //動作
                                 "Voltage[V]" + tabkanma +                //電圧
                                 "Current[A]" + tabkanma +                //電流
                                 "Capacity[Ah]" + tabkanma +              //容量
                                 "Power[Wh]" + tabkanma +                 //電力量
                                 "Temperature[℃]" + tabkanma +    //温度
                                 "ChamberTemperature[℃]" + tabkanma +    //チャンバー温度
                                 "Soc[%]" + tabkanma +                    //ＳＯＣ
                                 "OP1-1_Voltage[V]" + tabkanma +          //1-1電圧
                                 "OP1-1_Temperature[℃]" + tabkanma +      //1-1温度
                                 "OP1-2_Voltage[V]" + tabkanma +          //1-2電圧
                                 "OP1-2_Temperature[℃]" + tabkanma +      //1-2温度
                                 "OP1-3_Voltage[V]" + tabkanma +          //1-3電圧
                                 "OP1-3_Temperature[℃]" + tabkanma +      //1-3温度
                                 "OP1-4_Voltage[V]" + tabkanma +          //1-4電圧
                                 "OP1-4_Temperature[℃]" + tabkanma +      //1-4温度
                                 "OP2-1_Voltage[V]" + tabkanma +          //2-1電圧
                                 "OP2-1_Temperature[℃]" + tabkanma +      //2-1温度
                                 "OP2-2_Voltage[V]" + tabkanma +          //2-2電圧
                                 "OP2-2_Temperature[℃]" + tabkanma +      //2-2温度
                                 "OP2-3_Voltage[V]" + tabkanma +          //2-3電圧
                                 "OP2-3_Temperature[℃]" + tabkanma +      //2-3温度
                                 "OP2-4_Voltage[V]" + tabkanma +          //2-4電圧
                                 "OP2-4_Temperature[℃]" + tabkanma +      //2-4温度
                                 "OP3-1_Voltage[V]" + tabkanma +          //3-1電圧
                                 "OP3-1_Temperature[℃]" + tabkanma +      //3-1温度
                                 "OP3-2_Voltage[V]" + tabkanma +          //3-2電圧
                                 "OP3-2_Temperature[℃]" + tabkanma +      //3-2温度
                                 "OP3-3_Voltage[V]" + tabkanma +          //3-3電圧
                                 "OP3-3_Temperature[℃]" + tabkanma +      //3-3温度
                                 "OP3-4_Voltage[V]" + tabkanma +          //3-4電圧
                                 "OP3-4_Temperature[℃]"                  //3-4温度
                                );
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        //Resultヘッダー作成
        public void CreateHeaderTextResult(int opNum)
        {
            // Builds the result-file header: 28 fixed columns, three cell stop-condition columns
            // only when opNum is above zero, and three rest columns. That gives 31 or 34 columns,
            // which DataSaveToTextResult must match when given the same opNum.
            StringBuilder sb = new StringBuilder();
            StreamWriter sw = null;

            try
            {
                //Cycle番号
                sb.AppendFormat("{0}{1}", "CycleNo", tabkanma);

                //プロファイル種別
                sb.AppendFormat("{0}{1}", "ProfileType", tabkanma);

                //終了理由
                sb.AppendFormat("{0}{1}", "FinishBy", tabkanma);

                //開始年月日時分秒
                sb.AppendFormat("{0}{1}", "StartTime", tabkanma);

                //終了年月日時分秒
                sb.AppendFormat("{0}{1}", "EndTime", tabkanma);

                //試験中最高電圧
                sb.AppendFormat("{0}{1}", "MaxVoltage[V]", tabkanma);

                //試験中最低電圧
                sb.AppendFormat("{0}{1}", "MinVoltage[V]", tabkanma);

                //充電時試験中最大電力
                sb.AppendFormat("{0}{1}", "ChgMaxPower[W]", tabkanma);

                //放電時試験中最大電力
                sb.AppendFormat("{0}{1}", "DisMaxPower[W]", tabkanma);

                //試験中総容量
                sb.AppendFormat("{0}{1}", "Capacity[Ah]", tabkanma);

                //試験中総電力量
                sb.AppendFormat("{0}{1}", "ElectricEnergy[Wh]", tabkanma);

                //試験中開始ＳＯＣ
                sb.AppendFormat("{0}{1}", "StartSOC[%]", tabkanma);

                //試験中終了ＳＯＣ
                sb.AppendFormat("{0}{1}", "EndSOC[%]", tabkanma);

                //試験中最高温度
                sb.AppendFormat("{0}{1}", "MaxTemperature[℃]", tabkanma);

                //試験経過時間
                sb.AppendFormat("{0}{1}", "ElapsedTime[h:min:s]", tabkanma);

                //試験中最高電圧セルナンバー
                sb.AppendFormat("{0}{1}", "GroupMaxVoltageTerm", tabkanma);

                //試験中最高電圧
                sb.AppendFormat("{0}{1}", "GroupMaxVoltage[V]", tabkanma);

                //試験中最低電圧セルナンバー
                sb.AppendFormat("{0}{1}", "GroupMinVoltageTerm", tabkanma);

                //試験中最低電圧
                sb.AppendFormat("{0}{1}", "GroupMinVoltage[V]", tabkanma);

                //開回路電圧
                sb.AppendFormat("{0}{1}", "OpenVoltage[V]", tabkanma);

                //開回路時温度
                sb.AppendFormat("{0}{1}", "OpenTemperature[℃]", tabkanma);

                //停止条件 - 電圧
                sb.AppendFormat("{0}{1}", "CutVoltage[V]", tabkanma);

                //停止条件 - 電流
                sb.AppendFormat("{0}{1}", "CutCurrent[A]", tabkanma);

                //停止条件 - 温度
                sb.AppendFormat("{0}{1}", "CutTemperature[℃]", tabkanma);

                //停止時試験中最大電圧セルナンバー
                sb.AppendFormat("{0}{1}", "FinishGroupMaxVoltageTerm", tabkanma);

                //停止時試験中最大電圧
                sb.AppendFormat("{0}{1}", "FinishGroupMaxVoltage[V]", tabkanma);

                //停止時試験中最小電圧セルナンバー
                sb.AppendFormat("{0}{1}", "FinishGroupMinVoltageTerm", tabkanma);

                //停止時試験中最小電圧
                sb.AppendFormat("{0}{1}", "FinishGroupMinVoltage[V]", tabkanma);

                //CH増設あり
                if (0 < opNum)
                {
                    //CH電圧停止条件
                    sb.AppendFormat("{0}{1}", "CellCutVoltage[V]", tabkanma);

                    //CH温度停止条件
                    sb.AppendFormat("{0}{1}", "CellCutTemperature[℃]", tabkanma);

                    //停止時ＣＨ電圧アンバランス
                    sb.AppendFormat("{0}{1}", "CellUnbalance[V]", tabkanma);
                }

                //休止終了理由
                sb.AppendFormat("{0}{1}", "RestFinishedBy", tabkanma);

                //休止試験経過時間
                sb.AppendFormat("{0}{1}", "RestElapsedTime[h:min:s]", tabkanma);

                //休止温度
                sb.AppendFormat("{0}{1}", "RestTemperature[℃]", tabkanma);

                // Drops the separator added after RestTemperature so the line ends with a field
                // name.
                sb.Length -= 1;

                // Truncates the temporary result file, so this must run before any
                // DataSaveToTextResult call.
                sw = CreateTextResultFile(false);
                sw.WriteLine(sb.ToString());
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        //ヘッダー作成
        public void CreateHsHeaderText()
        {
            StreamWriter sw = null;
            try
            {
                // Three columns (elapsed time, voltage, current), matching the three fields that
                // DataSaveToTextFileHs writes per entry. Append false truncates the temporary
                // high-speed file.
                sw = CreateTextHsFile(false);
                //Hsデータのヘッダー
                sw.WriteLine("ElapsedTime[h:min:s]" + tabkanma +      //試験経過時刻
                             "Voltage[V]" + tabkanma +                //電圧
                             "Current[A]"                             //電流
                            );
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        //出力（新Data Fomat）
        public void DataSaveToTextNew(MonDataLight mon, MonOpBoard op,
            SL01MonData sl01, int opNum, bool isOpenAir)
        {
            // Non-extended form: ext is false, so the six empty strings are never written. Use it
            // with a header created with ext false.
            DataSaveToTextNew(mon, op, sl01, opNum, isOpenAir, false, "", "", "", "", "", "");
        }

        //出力（新Data Fomat）
        public void DataSaveToTextNew(MonDataLight mon, MonOpBoard op,
            SL01MonData sl01, int opNum, bool isOpenAir, bool ext,
            string totalTime, string totalCycle, string seqNumber, string repCnt,
            string seqName, string profName)
        {
            StringBuilder sb;
            int expSeq;
            int sl01OpNum;
            StreamWriter sw = null;

            try
            {
                // Writes one row per call in the same column order as CreateHeaderTextNew. The
                // file is opened, appended to and closed within this single call.
                sb = new StringBuilder();

                //試験経過時刻
                if (ext)
                {
                    // With ext set, the caller's total time string replaces mon.ElapsedTime in the
                    // first column, mirroring the header's TotalTime label.
                    sb.AppendFormat("{0}{1}", totalTime, tabkanma);
                }
                else
                {
                    sb.AppendFormat("{0}{1}", mon.ElapsedTime, tabkanma);
                }

                //状態
                sb.AppendFormat("{0}{1}", mon.State, tabkanma);

                //動作
                sb.AppendFormat("{0}{1}", mon.Operation, tabkanma);

                //電圧
                sb.AppendFormat("{0}{1}", mon.Voltage, tabkanma);

                //電流
                sb.AppendFormat("{0}{1}", mon.Current, tabkanma);

                //容量
                sb.AppendFormat("{0}{1}", mon.Ah, tabkanma);

                //電力量
                sb.AppendFormat("{0}{1}", mon.Wh, tabkanma);

                //温度
                sb.AppendFormat("{0}{1}", mon.Temperature, tabkanma);

                //Chamber温度
                if (isOpenAir)
                { sb.AppendFormat("{0}{1}", "---", tabkanma); }
                else
                { sb.AppendFormat("{0}{1}", mon.fChamberTemperature.ToString(), tabkanma); }

                //ＳＯＣ
                sb.AppendFormat("{0}{1}", mon.Soc_Percent, tabkanma);

                // A missing board object forces opNum to zero, so no OpVolt/OpTemp call is made on
                // null. The row then has fewer columns than a header built with a non-zero opNum.
                if (op == null)
                {
                    opNum = 0;
                }

                // The second board count is read from sl01.InsertOPBNum rather than passed in. It
                // must match the sl01OpNum that was given to CreateHeaderTextNew for the columns
                // to line up.
                if (sl01 == null)
                {
                    sl01OpNum = 0;
                }
                else
                {
                    sl01OpNum = sl01.InsertOPBNum;
                }

                //増設ボードのデータが存在する場合のみ
                if (0 < opNum || 0 < sl01OpNum)
                {
                    //最高電圧セルナンバー
                    sb.AppendFormat("{0}{1}", mon.OpMaxVoltTerm, tabkanma);

                    //最高電圧
                    sb.AppendFormat("{0}{1}", mon.OpMaxVolt, tabkanma);

                    //最低電圧セルナンバー
                    sb.AppendFormat("{0}{1}", mon.OpMinVoltTerm, tabkanma);

                    //最低電圧
                    sb.AppendFormat("{0}{1}", mon.OpMinVolt, tabkanma);

                    //電圧
                    int seqidx = 0;
                    // seqidx is a flat channel index across all boards of this type. Board b,
                    // channel c maps to b*MaxPfxOpTerm+c; for example, the first channel of the
                    // second board is index MaxPfxOpTerm.
                    for (expSeq = 0; expSeq < opNum; expSeq++)
                    {
                        for (int ch = 0; ch < GlobalInfo.MaxPfxOpTerm; ch++)
                        {
                            sb.AppendFormat("{0}{1}", op.OpVolt(seqidx), tabkanma);
                            seqidx++;
                        }
                    }

                    // Reset so the second board type is read from its own index 0, which matches
                    // the header restarting its numbering under Exp2.
                    seqidx = 0;
                    for (expSeq = 0; expSeq < sl01OpNum; expSeq++)
                    {
                        for (int ch = 0; ch < GlobalInfo.MaxOp03Term; ch++)
                        {
                            sb.AppendFormat("{0}{1}", sl01.sOpVolt(seqidx), tabkanma);
                            seqidx++;
                        }
                    }

                    //温度
                    seqidx = 0;
                    // Temperatures reuse the same flat indexing as the first-type voltages, so
                    // each temperature column lines up with the voltage column of the same
                    // channel.
                    for (expSeq = 0; expSeq < opNum; expSeq++)
                    {
                        for (int ch = 0; ch < GlobalInfo.MaxPfxOpTerm; ch++)
                        {
                            sb.AppendFormat("{0}{1}", op.OpTemp(seqidx), tabkanma);
                            seqidx++;
                        }
                    }
                }

                // The five strings are written as given, in the order of the header's ext columns:
                // total cycle, sequence number, repeat count, sequence name, profile name.
                if (ext)
                {
                    //合計サイクル数
                    sb.AppendFormat("{0}{1}", totalCycle, tabkanma);

                    //サイクル番号
                    sb.AppendFormat("{0}{1}", seqNumber, tabkanma);

                    //繰り返し回数
                    sb.AppendFormat("{0}{1}", repCnt, tabkanma);

                    //シーケンス名
                    sb.AppendFormat("{0}{1}", seqName, tabkanma);

                    //プロファイル名
                    sb.AppendFormat("{0}{1}", profName, tabkanma);
                }

                // Removes the last separator. The row always has at least ten fields, so the
                // builder is never empty at this point.
                sb.Length -= 1;

                // Appends to the temporary log. If the header was never written, this creates the
                // file and the row becomes its first line.
                sw = CreateTextFile(true);
                sw.WriteLine(sb.ToString());
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        //出力（旧Data Fomat）
        public void DataSaveToTextOld(MonDataLight mon, MonOpBoard op, int opNum, bool isOpenAir)
        {
            string sTemperature;
            StreamWriter sw = null;

            try
            {
                //Chamber温度
                if (isOpenAir)
                { sTemperature = "---"; }
                else
                { sTemperature = mon.fChamberTemperature.ToString(); }

                // The chamber temperature string is prepared before the file opens. In open-air
                // mode it is "---" rather than a number, the same as in the new layout.
                sw = CreateTextFile(true);

                //Op増設なし
                if (opNum == 0)
                {
                    // Ten fields separated by tabkanma, with none after the last one. This matches
                    // the opNum 0 header.
                    sw.WriteLine(mon.ElapsedTime + tabkanma +       //試験経過時刻
                                 mon.State + tabkanma +             //状態
                                 mon.Operation + tabkanma +         //動作
                                 mon.Voltage + tabkanma +           //電圧
                                 mon.Current + tabkanma +           //電流
                                 mon.Ah + tabkanma +                //容量
                                 mon.Wh + tabkanma +                //電力量
                                 mon.Temperature + tabkanma +       //温度
                                 sTemperature + tabkanma +          //チャンバー温度
                                 mon.Soc_Percent                    //ＳＯＣ
                                );
                }
                //Op増設１台
                else if (opNum == 1)
                {
                    // Four channels, each written as voltage then temperature. The index passed to
                    // OpVolt/OpTemp is the channel number minus one, so OP1-3 reads index 2.
                    sw.WriteLine(mon.ElapsedTime + tabkanma +       //試験経過時刻
                                 mon.State + tabkanma +             //状態
                                 mon.Operation + tabkanma +         //動作
                                 mon.Voltage + tabkanma +           //電圧
                                 mon.Current + tabkanma +           //電流
                                 mon.Ah + tabkanma +                //容量
                                 mon.Wh + tabkanma +                //電力量
                                 mon.Temperature + tabkanma +       //温度
                                 sTemperature + tabkanma +          //チャンバー温度
                                 mon.Soc_Percent + tabkanma +       //ＳＯＣ
                                 op.OpVolt(0) + tabkanma +          //1-1電圧
                                 op.OpTemp(0) + tabkanma +          //1-1温度
                                 op.OpVolt(1) + tabkanma +          //1-2電圧
                                 op.OpTemp(1) + tabkanma +          //1-2温度
                                 op.OpVolt(2) + tabkanma +          //1-3電圧
                                 op.OpTemp(2) + tabkanma +          //1-3温度
                                 op.OpVolt(3) + tabkanma +          //1-4電圧
                                 op.OpTemp(3)                       //1-4温度
                                );
                }
                //Op増設2台
                else if (opNum == 2)
                {
                    // Board 2 continues the flat index: OP2-c reads index 4+c-1, so OP2-3 reads
                    // index 6.
                    sw.WriteLine(mon.ElapsedTime + tabkanma +       //試験経過時刻
                                 mon.State + tabkanma +             //状態
                                 mon.Operation + tabkanma +         //動作
                                 mon.Voltage + tabkanma +           //電圧
                                 mon.Current + tabkanma +           //電流
                                 mon.Ah + tabkanma +                //容量
                                 mon.Wh + tabkanma +                //電力量
                                 mon.Temperature + tabkanma +       //温度
                                 sTemperature + tabkanma +          //チャンバー温度
                                 mon.Soc_Percent + tabkanma +       //ＳＯＣ
                                 op.OpVolt(0) + tabkanma +          //1-1電圧
                                 op.OpTemp(0) + tabkanma +          //1-1温度
                                 op.OpVolt(1) + tabkanma +          //1-2電圧
                                 op.OpTemp(1) + tabkanma +          //1-2温度
                                 op.OpVolt(2) + tabkanma +          //1-3電圧
                                 op.OpTemp(2) + tabkanma +          //1-3温度
                                 op.OpVolt(3) + tabkanma +          //1-4電圧
                                 op.OpTemp(3) + tabkanma +          //1-4温度
                                 op.OpVolt(4) + tabkanma +          //2-1電圧
                                 op.OpTemp(4) + tabkanma +          //2-1温度
                                 op.OpVolt(5) + tabkanma +          //2-2電圧
                                 op.OpTemp(5) + tabkanma +          //2-2温度
                                 op.OpVolt(6) + tabkanma +          //2-3電圧
                                 op.OpTemp(6) + tabkanma +          //2-3温度
                                 op.OpVolt(7) + tabkanma +          //2-4電圧
                                 op.OpTemp(7)                       //2-4温度
                                );
                }
                //Op増設3台
                else
                {
                    // Like the header, this branch catches every opNum that is not 0, 1 or 2.
                    // Board 3 reads indexes 8 to 11, so OP3-4 reads index 11.
                    sw.WriteLine(mon.ElapsedTime + tabkanma +       //試験経過時刻
                                 mon.State + tabkanma +             //状態
                                 mon.Operation + tabkanma +         //動作
                                 mon.Voltage + tabkanma +           //電圧
                                 mon.Current + tabkanma +           //電流
                                 mon.Ah + tabkanma +                //容量
                                 mon.Wh + tabkanma +                //電力量
                                 mon.Temperature + tabkanma +       //温度
                                 sTemperature + tabkanma +          //チャンバー温度
                                 mon.Soc_Percent + tabkanma +       //ＳＯＣ
                                 op.OpVolt(0) + tabkanma +          //1-1電圧
                                 op.OpTemp(0) + tabkanma +          //1-1温度
                                 op.OpVolt(1) + tabkanma +          //1-2電圧
                                 op.OpTemp(1) + tabkanma +          //1-2温度
                                 op.OpVolt(2) + tabkanma +          //1-3電圧
                                 op.OpTemp(2) + tabkanma +          //1-3温度
                                 op.OpVolt(3) + tabkanma +          //1-4電圧
                                 op.OpTemp(3) + tabkanma +          //1-4温度
                                 op.OpVolt(4) + tabkanma +          //2-1電圧
                                 op.OpTemp(4) + tabkanma +          //2-1温度
                                 op.OpVolt(5) + tabkanma +          //2-2電圧
                                 op.OpTemp(5) + tabkanma +          //2-2温度
                                 op.OpVolt(6) + tabkanma +          //2-3電圧
                                 op.OpTemp(6) + tabkanma +          //2-3温度
                                 op.OpVolt(7) + tabkanma +          //2-4電圧
                                 op.OpTemp(7) + tabkanma +          //2-4温度
                                 op.OpVolt(8) + tabkanma +          //3-1電圧
                                 op.OpTemp(8) + tabkanma +          //3-1温度
                                 op.OpVolt(9) + tabkanma +          //3-2電圧
                                 op.OpTemp(9) + tabkanma +          //3-2温度
                                 op.OpVolt(10) + tabkanma +         //3-3電圧
                                 op.OpTemp(10) + tabkanma +         //3-3温度
                                 op.OpVolt(11) + tabkanma +         //3-4電圧
                                 op.OpTemp(11)                      //3-4温度
                                );
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        //Hsデータの出力
        public void DataSaveToTextFileHs(List<MonDataHSLight> list)
        {
            StreamWriter sw = null;
            StringBuilder sb = new StringBuilder();

            try
            {
                // Appends the whole list through one writer that is opened once. An empty list
                // still creates or opens the file but writes nothing.
                sw = CreateTextHsFile(true);

                //Hsデータを出力する
                foreach (MonDataHSLight data in list)
                {
                    // Each entry becomes one three-field line, using the string forms of elapsed
                    // time, voltage and current.
                    sb.AppendFormat("{0}{1}", data.sElapsedTime, tabkanma);
                    sb.AppendFormat("{0}{1}", data.sVoltage, tabkanma);
                    sb.AppendFormat("{0}{1}", data.sCurrent, tabkanma);
                    // Cuts the separator that follows sCurrent before the line is written.
                    sb.Length -= 1;

                    sw.WriteLine(sb.ToString());
                    // Clearing the builder keeps the next entry's line from starting with this
                    // one's fields.
                    sb.Length = 0;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        //結果出力
        public void DataSaveToTextResult(IResultData result, int opNum)
        {
            StreamWriter sw = null;
            StringBuilder sb = new StringBuilder();

            // One result row per call, with values in the same order as CreateHeaderTextResult.
            // The opNum must be the value used for the header so that the three optional cell
            // columns match.
            try
            {
                //Cycle番号
                sb.AppendFormat("{0}{1}", result.TotalCycle.ToString(), tabkanma);

                //プロファイル種別
                sb.AppendFormat("{0}{1}", result.sProfileKind, tabkanma);

                //終了理由
                sb.AppendFormat("{0}{1}", result.FinishedBy, tabkanma);

                //開始年月日時分秒
                sb.AppendFormat("{0}{1}", result.StartTime, tabkanma);

                //終了年月日時分秒
                sb.AppendFormat("{0}{1}", result.EndTime, tabkanma);

                //試験中最高電圧
                sb.AppendFormat("{0}{1}", result.MaxVoltage, tabkanma);

                //試験中最低電圧
                sb.AppendFormat("{0}{1}", result.MinVoltage, tabkanma);

                //充電時試験中最大電力
                sb.AppendFormat("{0}{1}", result.ChgMaxPower, tabkanma);

                //放電時試験中最大電力
                sb.AppendFormat("{0}{1}", result.DisMaxPower, tabkanma);

                //試験中総容量
                sb.AppendFormat("{0}{1}", result.Capacity, tabkanma);

                //試験中総電力量
                sb.AppendFormat("{0}{1}", result.Power, tabkanma);

                //試験中開始ＳＯＣ
                sb.AppendFormat("{0}{1}", result.StartSOC, tabkanma);

                //試験中終了ＳＯＣ
                sb.AppendFormat("{0}{1}", result.EndSOC, tabkanma);

                //試験中最高温度
                sb.AppendFormat("{0}{1}", result.MaxTemperature, tabkanma);

                //試験経過時間
                sb.AppendFormat("{0}{1}", result.ElapsedTime, tabkanma);

                //試験中最高電圧セルナンバー
                sb.AppendFormat("{0}{1}", result.GroupMaxVoltageTerm, tabkanma);

                //試験中最高電圧
                sb.AppendFormat("{0}{1}", result.GroupMaxVoltage, tabkanma);

                //試験中最低電圧セルナンバー
                sb.AppendFormat("{0}{1}", result.GroupMinVoltageTerm, tabkanma);

                //試験中最低電圧
                sb.AppendFormat("{0}{1}", result.GroupMinVoltage, tabkanma);

                //開回路電圧
                sb.AppendFormat("{0}{1}", result.OpenVoltage, tabkanma);

                //開回路時温度
                sb.AppendFormat("{0}{1}", result.OpenTemperature, tabkanma);

                //停止条件 - 電圧
                sb.AppendFormat("{0}{1}", result.CutVoltage, tabkanma);

                //停止条件 - 電流
                sb.AppendFormat("{0}{1}", result.CutCurrent, tabkanma);

                //停止条件 - 温度
                sb.AppendFormat("{0}{1}", result.CutTemperature, tabkanma);

                //停止時試験中最大電圧セルナンバー
                sb.AppendFormat("{0}{1}", result.FinGroupMaxVoltageTerm, tabkanma);

                //停止時試験中最大電圧
                sb.AppendFormat("{0}{1}", result.FinGroupMaxVoltage, tabkanma);

                //停止時試験中小電圧セルナンバー
                sb.AppendFormat("{0}{1}", result.FinGroupMinVoltageTerm, tabkanma);

                //停止時試験中最小電圧
                sb.AppendFormat("{0}{1}", result.FinGroupMinVoltage, tabkanma);

                //CH増設あり
                if (0 < opNum)
                {
                    //CH電圧停止条件
                    sb.AppendFormat("{0}{1}", result.CellCutVoltage, tabkanma);

                    //CH温度停止条件
                    sb.AppendFormat("{0}{1}", result.CellCutTemperature, tabkanma);

                    //停止時ＣＨ電圧アンバランス
                    sb.AppendFormat("{0}{1}", result.CellUnbalance, tabkanma);
                }

                //休止終了理由
                sb.AppendFormat("{0}{1}", result.RestFinishedBy, tabkanma);

                //休止試験経過時間
                sb.AppendFormat("{0}{1}", result.RestElapsedTime, tabkanma);

                //休止温度
                sb.AppendFormat("{0}{1}", result.RestTemperature, tabkanma);

                // Removes the separator after RestTemperature, the last field written.
                sb.Length -= 1;

                // Appends to the temporary result file. SwapTextResultFile later moves all rows
                // written so far onto fileResultPath.
                sw = CreateTextResultFile(true);
                sw.WriteLine(sb.ToString());
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Closing here flushes the row and releases the file, so the next call, or a Swap,
                // can open or move it.
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }
    }
}
