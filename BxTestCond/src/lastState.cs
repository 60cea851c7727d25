/*
 * Saves FormMain and FormProfileEditor settings as small XML files in the user's roaming
 * application-data folder, and loads some of them back. The write methods stream elements with
 * XmlTextWriter; the combo-list writers delete their file if writing fails. The read methods
 * return quietly when their file is absent and swallow parse errors. readLastStateXml tracks each
 * element's path by depth and assigns matching values into the protection options from
 * Program.Condition. readComboListXml refills FormMain's combo boxes and the given Condition, and
 * setDateTime selects the commentDateIndex that readComboListXml restores, so the saved date
 * choice only applies when the read comes first.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ConditionModel;

namespace BxTestCond
{
    /// <summary>
    /// Has no fields; every method works through the form or Condition passed in, or through
    /// Program.Condition.
    /// </summary>
    public static class lastState
    {
        //----------------------------------------------------
        //  「DefaultState.xml」に書き込む
        //
        //  FormMainの各状態と「DefaultState.xml」への書き込み
        //  状態が矛盾していたときは、FormMainの各状態に合わせ
        //  「DefaultState.xml」へ書き込む
        //----------------------------------------------------
        public static void writeDefaultStateXml(FormMain mm)
        {
            // 保存場所決定
            string sLocalAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The writer below does not create this folder, so it must already exist.
            string sPath = sLocalAppDataFolder + @"\Dorvatix\SD007-BPC_V2\DefaultState.xml";
            // XmlTextWriter creates the file or overwrites an existing one, so each call replaces
            // the previous state. There is no try block, so an I/O failure here or while writing
            // propagates to the caller.
            System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(sPath, System.Text.Encoding.UTF8);

            //インデントを付ける
            writer.Formatting = System.Xml.Formatting.Indented;
            // Passing true writes standalone="yes" in the XML declaration.
            writer.WriteStartDocument(true);
            // The document is one ModuleSetting root holding a single DutConfirmCombine element,
            // whose text is the checkbox state as Boolean.ToString gives it: "True" or "False".
            writer.WriteStartElement("ModuleSetting");

            //現在の確認組数設定
            writer.WriteElementString("DutConfirmCombine", mm.checkContact.Checked.ToString());

            writer.WriteEndElement();
            writer.WriteEndDocument();

            // Close flushes the buffered output; without it the file can be left empty or cut
            // short.
            writer.Close();
        }

        //----------------------------------------------------
        //  「LastState2.xml」を読み込む
        //----------------------------------------------------
        public static void readLastStateXml(FormMain mm)
        {
            string sLocalAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // This is a different file from the one writeDefaultStateXml writes; when it is
            // absent, no setting is touched.
            string sPath = sLocalAppDataFolder + @"\Dorvatix\SD007-BPC_V2\LastState2.xml";
            if (!File.Exists(sPath))
            {
                return;
            }

            // The Op01 Num value below is applied to this form's radio buttons.
            FormNewProject frm = new FormNewProject(mm.mu);

            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(sPath);
            // With XmlResolver set to null, the reader does not resolve external entities or DTDs
            // that the file references.
            reader.XmlResolver = null;
            int i;
            // sXml holds the current element path, indexed by depth: sXml[0] is the root and
            // sXml[3] the section. It has 17 slots, so an element deeper than depth 16 throws
            // IndexOutOfRangeException, which the empty catch turns into an early end of reading.
            string[] sXml = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            // sValue holds the text of the innermost element just read. It is cleared at every end
            // tag, so the checks below act on a value only until its element closes.
            string sValue = "";
            // All protection and module values below are assigned through BtOp, which is taken
            // from Program.Condition.btProtectionAndOptions.
            BtProtectionAndOptions BtOp = Program.Condition.btProtectionAndOptions;
            try
            {
                // Each pass first updates the path and value for the current node, then tests the
                // whole path against every known setting.
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        // Depth counts from 0 at the root, so sXml[reader.Depth] names the element
                        // just opened at its level.
                        case XmlNodeType.Element:
                            // Nodeの名前を配列に投入
                            sXml[reader.Depth] = reader.Name;
                            // Every deeper slot is cleared so that names left by a previous
                            // sibling's children drop out, and a stale sXml[5] cannot make a new
                            // path match.
                            for (i = reader.Depth + 1; i < sXml.Length; i++)
                            {
                                sXml[i] = "";
                            }
                            break;
                        // Only Text nodes set sValue. XmlTextReader reports indentation as
                        // Whitespace nodes, so indentation leaves sValue unchanged.
                        case XmlNodeType.Text:
                            // 値の取得
                            sValue = reader.Value;
                            break;
                        case XmlNodeType.EndElement:
                            // An end tag at depth d clears only that slot; deeper slots were
                            // already cleared by their own end tags or are reset by the next
                            // element.
                            sXml[reader.Depth] = "";
                            sValue = "";
                            break;
                        // Read() does not stop on attribute nodes, so this case never matches and
                        // attributes are ignored.
                        case XmlNodeType.Attribute:
                            break;
                    }

                    // Paths are compared by exact, case-sensitive string equality, and only while
                    // a text value is pending.
                    if (sValue.Length > 0)
                    {
                        // -------- 保護条件設定 --------
                        // OVP
                        if (sXml[3] == "ProtectionOVP" && sXml[5] == "Value")
                        {
                            // Example: for the path root/a/b/ProtectionOVP/Enable/Value with text
                            // "True", sXml[3], [4] and [5] all match and OVP.Enable becomes true.
                            // Depths 0 to 2 are never checked, so their names do not matter.
                            if (sXml[4] == "Enable")
                            {
                                // Only the exact text "True" enables the setting; "true", "1" or
                                // any other text sets false. This matches what Boolean.ToString
                                // writes.
                                BtOp.OVP.Enable = (sValue == "True") ? true : false;
                            }
                            if (sXml[4] == "OVP")
                            {
                                // Threshold and delay values are stored as the raw strings from
                                // the file, with no parsing or range check here.
                                BtOp.OVP.ProtectValue = sValue;
                            }
                            if (sXml[4] == "Delay")
                            {
                                BtOp.OVP.Delay = sValue;
                            }
                        }
                        // UVP
                        if (sXml[3] == "ProtectionUVP" && sXml[5] == "Value")
                        {
                            if (sXml[4] == "Enable")
                            {
                                // UVP reads the same three leaves as OVP, but into its own UVP
                                // object.
                                BtOp.UVP.Enable = (sValue == "True") ? true : false;
                            }
                            if (sXml[4] == "UVP")
                            {
                                BtOp.UVP.ProtectValue = sValue;
                            }
                            if (sXml[4] == "Delay")
                            {
                                BtOp.UVP.Delay = sValue;
                            }
                        }
                        // OAH
                        if (sXml[3] == "ProtectionOAH" && sXml[5] == "Value")
                        {
                            // The OAH and OTP sections accept only Enable and their threshold; a
                            // Delay element under them matches nothing and is ignored.
                            if (sXml[4] == "Enable")
                            {
                                BtOp.OAH.Enable = (sValue == "True") ? true : false;
                            }
                            if (sXml[4] == "OAH")
                            {
                                BtOp.OAH.ProtectValue = sValue;
                            }
                        }
                        // OTP
                        if (sXml[3] == "ProtectionOTP" && sXml[5] == "Value")
                        {
                            if (sXml[4] == "Enable")
                            {
                                BtOp.OTP.Enable = (sValue == "True") ? true : false;
                            }
                            if (sXml[4] == "OTP")
                            {
                                BtOp.OTP.ProtectValue = sValue;
                            }
                        }

                        // OCP
                        if (sXml[3] == "ProtectionOCP" && sXml[5] == "Value")
                        {
                            // The OCP section accepts only Enable and Delay; no threshold is read
                            // for it.
                            if (sXml[4] == "Enable")
                            {
                                BtOp.OCP.Enable = (sValue == "True") ? true : false;
                            }
                            if (sXml[4] == "Delay")
                            {
                                BtOp.OCP.Delay = sValue;
                            }
                        }

                        // -------- モジュール確認組数設定 --------
                        if (sXml[3] == "Module" && sXml[5] == "Value")
                        {
                            // The Module flags use the same depth 3/4/5 layout. DUTConfirmCombine
                            // here comes from this file's Module section, not from the element
                            // that writeDefaultStateXml writes.
                            if (sXml[4] == "DUTConfirmCombine")
                            {
                                BtOp.module.DUTConfirmCombine = (sValue == "True") ? true : false;
                            }
                            if (sXml[4] == "Average")
                            {
                                BtOp.module.Average = (sValue == "True") ? true : false;
                            }
                        }

                        // Op01 settings sit one level deeper. The Value leaf is at depth 6 and the
                        // setting name is split across depths 4 and 5, as in
                        // Op01Pfx/Op01Info/Num/Value.
                        if (sXml[3] == "Op01Pfx" && sXml[6] == "Value")
                        {
                            // -------- オペレーションパターン(Op01)始め --------
                            if (sXml[4] == "Op01Info")
                            {
                                // -------- Op01 最大数の設定 --------
                                if (sXml[5] == "Num")
                                {
                                    // Num values "0" to "3" check the matching radio button on
                                    // frm. Any other text, such as "4" or " 1", is ignored and
                                    // leaves the buttons as they were.
                                    switch (sValue)
                                    {
                                        case "0":
                                                frm.radioOp01NotUse.Checked = true;
                                                break;
                                        case "1":
                                                frm.radioOp01_1p.Checked = true;
                                                break;
                                        case "2":
                                                frm.radioOp01_2p.Checked = true;
                                                break;
                                        case "3":
                                                frm.radioOp01_3p.Checked = true;
                                                break;
                                        default:
                                                break;
                                    }
                                }
                                // -------- 設定アンバランス電流値 --------
                                if (sXml[5] == "EnableUnbalance")
                                {
                                     // Unlike the other Op01Info values, this flag goes to
                                     // FormMain's checkbox rather than into BtOp.
                                     mm.checkUnbalancedEnabled.Checked = (sValue == "True") ? true : false;
                                }
                                if (sXml[5] == "UnbalanceMargin")
                                {
                                    // The margin is kept as the raw string, like the protection
                                    // thresholds.
                                    BtOp.op01Pfx.Op01Info.UnbalanceMargin = sValue;
                                }
                            }
                            // -------- 各グループの保護条件設定 --------
                            string[] sGrpName = {
                                                                "1-1", "1-2", "1-3" ,"1-4", 
                                                                "2-1", "2-2", "2-3", "2-4", 
                                                                "3-1", "3-2", "3-3", "3-4" };
                            // sGrpName maps each group label to an array slot: "1-1" is 0, "1-4"
                            // is 3 and "2-1" is 4, so Protection2-3OVP updates
                            // OpProtectionVolt[6]. The IndexOf test filters first; an empty
                            // sXml[4] gives -1 and skips the loop.
                            if (sXml[4].IndexOf("Protection") >= 0)
                            {
                                for (i = 0; i < sGrpName.Length; i++)
                                {
                                    // Each name is compared with all twelve formatted labels; a
                                    // label outside the list, such as Protection4-1OVP, matches
                                    // nothing.
                                    if (sXml[4] == String.Format("Protection{0}OVP", sGrpName[i]))
                                    {
                                        if (sXml[5] == "Enable")
                                        {
                                            // OVP and UVP share one OpProtectionVolt entry,
                                            // including Enable and Delay. When both sections
                                            // appear for a group, the one read later decides those
                                            // two fields.
                                            BtOp.op01Pfx.OpProtectionVolt[i].Enable = (sValue == "True") ? true : false;
                                        }
                                        if (sXml[5] == "OVP")
                                        {
                                            BtOp.op01Pfx.OpProtectionVolt[i].ProtectOVPValue = sValue;
                                        }
                                        if (sXml[5] == "Delay")
                                        {
                                            BtOp.op01Pfx.OpProtectionVolt[i].Delay = sValue;
                                        }
                                    }
                                    if (sXml[4] == String.Format("Protection{0}UVP", sGrpName[i]))
                                    {
                                        if (sXml[5] == "Enable")
                                        {
                                            BtOp.op01Pfx.OpProtectionVolt[i].Enable = (sValue == "True") ? true : false;
                                        }
                                        if (sXml[5] == "UVP")
                                        {
                                            BtOp.op01Pfx.OpProtectionVolt[i].ProtectUVPValue = sValue;
                                        }
                                        if (sXml[5] == "Delay")
                                        {
                                            BtOp.op01Pfx.OpProtectionVolt[i].Delay = sValue;
                                        }
                                    }
                                    if (sXml[4] == String.Format("Protection{0}OTP", sGrpName[i]))
                                    {
                                        if (sXml[5] == "Enable")
                                        {
                                            // Temperature protection uses the separate
                                            // OpProtectionTemp array, with the same group index.
                                            BtOp.op01Pfx.OpProtectionTemp[i].Enable = (sValue == "True") ? true : false;
                                        }
                                        if (sXml[5] == "OTP")
                                        {
                                            BtOp.op01Pfx.OpProtectionTemp[i].ProtectValue = sValue;
                                        }
                                     }
                                }
                            }    // ---- 各グループの保護条件設定 終わり ----
                        }        // ---- オペレーションパターン(Op01)終わり ----
                    }           // ---- sValue.Length > 0 終わり ----
                }              // ---- XML read 終わり ----
            }  catch { }
            // Because of the empty catch above, a malformed file or an over-deep path stops
            // reading silently and keeps whatever was assigned before the error. Close then
            // releases the file.
            reader.Close();
        }

        /// <summary>
        /// Saves FormMain's combo-box item lists so that readComboListXml can refill them. Each
        /// list becomes a section whose children are numbered from 0 in item order.
        /// </summary>
        public static void writeComboListXml(FormMain mm)
        {
            // 保存場所決定
            string sLocalAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sPath = sLocalAppDataFolder + @"\Dorvatix\SD007-BPC_V2\ComboList.xml";
            // The writer is created before the try, so a missing folder or a locked file throws to
            // the caller instead of reaching the cleanup below.
            System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(sPath, System.Text.Encoding.UTF8);
            int i;
            string sLabel = "";
            try
            {
                //インデントを付ける
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument(true);
                writer.WriteStartElement("ComboList");

                // ---- 変更：プロジェクト名
                writer.WriteStartElement("ProjectName");
                // Items are written in their current order. readComboListXml treats item 0 as the
                // active value and matches only labels 0 to 7, so ProjectName8 and later entries
                // are written but not read back.
                for (i = 0; i < mm.comboProjectName.Items.Count; i++)
                {
                    sLabel = string.Format("ProjectName{0}", i);
                    // Each item is stored as its ToString text, so non-string items come back as
                    // strings after a reload.
                    writer.WriteElementString(sLabel, mm.comboProjectName.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：コメント　日付
                writer.WriteStartElement("CommentDate");
                // SelectedIndex is -1 when nothing is selected, and the reader turns negative
                // values into 0. On reload only this index is used; setDateTime rebuilds the Date
                // entries from the current time.
                writer.WriteElementString("SelectedIndex", mm.comboCommentDate.SelectedIndex.ToString());
                for (i = 0; i < mm.comboCommentDate.Items.Count; i++)
                {
                    sLabel = string.Format("Date{0}", i);
                    writer.WriteElementString(sLabel, mm.comboCommentDate.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：コメント　オペレータ
                writer.WriteStartElement("CommentOperator");
                for (i = 0; i < mm.comboCommentOperator.Items.Count; i++)
                {
                    sLabel = string.Format("Ope{0}", i);
                    writer.WriteElementString(sLabel, mm.comboCommentOperator.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：コメント　電池種
                writer.WriteStartElement("CommentBatteryType");
                for (i = 0; i < mm.comboCommentBatteryType.Items.Count; i++)
                {
                    sLabel = string.Format("BtType{0}", i);
                    writer.WriteElementString(sLabel, mm.comboCommentBatteryType.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：コメント　備考
                //  メモ1個だけ
                writer.WriteStartElement("CommentMemo");
                // The memo is a single free-text element, not a numbered list.
                writer.WriteElementString("Memo", mm.textCommentNote.Text);
                writer.WriteEndElement();

                // ---- グループ全体設定、公称、公差　公称電気容量
                writer.WriteStartElement("NominalCapa");
                for (i = 0; i < mm.comboNominalCurrCapa.Items.Count; i++)
                {
                    sLabel = string.Format("NmCapa{0}", i);
                    writer.WriteElementString(sLabel, mm.comboNominalCurrCapa.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- グループ全体設定、公称、公差　公称電力量
                writer.WriteStartElement("NominalPowCapa");
                for (i = 0; i < mm.comboNominalPowerCapa.Items.Count; i++)
                {
                    sLabel = string.Format("NmPowCapa{0}", i);
                    writer.WriteElementString(sLabel, mm.comboNominalPowerCapa.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- グループ全体設定、公称、公差　公称電圧
                writer.WriteStartElement("NominalVolt");
                for (i = 0; i < mm.comboNominalVolt.Items.Count; i++)
                {
                    sLabel = string.Format("NmVolt{0}", i);
                    writer.WriteElementString(sLabel, mm.comboNominalVolt.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- グループ全体設定、公称、公差　公称体積
                writer.WriteStartElement("NominalVolu");
                for (i = 0; i < mm.comboNominalVolu.Items.Count; i++)
                {
                    sLabel = string.Format("NmVolu{0}", i);
                    writer.WriteElementString(sLabel, mm.comboNominalVolu.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- グループ全体設定、公称、公差　公称質量
                writer.WriteStartElement("NominalMass");
                for (i = 0; i < mm.comboNominalMass.Items.Count; i++)
                {
                    sLabel = string.Format("NmMass{0}", i);
                    writer.WriteElementString(sLabel, mm.comboNominalMass.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- グループ全体設定、公称、寿命判定の条件　容量維持率
                writer.WriteStartElement("LifeJudgeCapaRatio");
                // The life-judgement lists follow the same numbered pattern. Their LfCapaRatio and
                // LfCount prefixes are matched exactly by readComboListXml.
                for (i = 0; i < mm.comboLifeCapaRatio.Items.Count; i++)
                {
                    sLabel = string.Format("LfCapaRatio{0}", i);
                    writer.WriteElementString(sLabel, mm.comboLifeCapaRatio.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- グループ全体設定、公称、寿命判定の条件　判定回数
                writer.WriteStartElement("LifeJudgeCount");
                for (i = 0; i < mm.comboLifeJudgeCount.Items.Count; i++)
                {
                    sLabel = string.Format("LfCount{0}", i);
                    writer.WriteElementString(sLabel, mm.comboLifeJudgeCount.Items[i].ToString());
                }
                writer.WriteEndElement();
                // ---- 書き込み Dom 終わり ----

                writer.WriteEndElement();
                // WriteEndDocument closes any elements still open; the WriteEndElement before it
                // has already closed the ComboList root.
                writer.WriteEndDocument();

                writer.Close();
            }
            catch
            {
                writer.Close();
                // After any failure while writing, the writer is closed and the partial file is
                // deleted, so the next readComboListXml finds no file and returns early instead of
                // parsing a truncated one.
                File.Delete(sPath);
            }    
        }

        /// <summary>
        /// Repopulates FormMain's combo boxes from ComboList.xml and copies the first entry of each
        /// list into co. It then selects index 0 in most combos, so the shown entry is the one
        /// copied.
        /// </summary>
        public static void readComboListXml(FormMain mm, Condition co)
        {
            // 読込場所決定
            string sLocalAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sPath = sLocalAppDataFolder + @"\Dorvatix\SD007-BPC_V2\ComboList.xml";
            // With no file, the combos, co and all selections stay as they are.
            if (!File.Exists(sPath))
            {
                // ファイルが無い場合
                return;
            }
            XmlTextReader reader = new XmlTextReader(sPath);
            // External entity and DTD resolution is turned off here as well, as in
            // readLastStateXml.
            reader.XmlResolver = null;
            int i;
            string sValue = "";
            string searchLabel = "";
            try
            {
                // Matching uses the element name alone, whatever section it sits in, so the order
                // of sections in the file does not matter.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // -------- プロジェクト名を取得 --------
                        for (i = 0; i < 8; i++)
                        {
                            // プロジェクト名を探し、sValue に値を返します。
                            searchLabel = string.Format("ProjectName{0}", i);
                            // Only suffixes 0 to 7 are tried, so at most eight entries per list
                            // are restored; ProjectName8, for example, fails every check and is
                            // skipped.
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                // ReadString returns the element's text, which is empty for an
                                // empty element, and advances the reader past it.
                                sValue = reader.ReadString();
                                // Add appends without clearing the combo first, so entries repeat
                                // if this method runs on combos that already hold items.
                                mm.comboProjectName.Items.Add(sValue);
                                // Entry 0 also becomes co's ProjectName. Unlike most lists below,
                                // comboProjectName gets no selection at the end of this method.
                                if (i == 0)
                                {
                                    co.general.comment.ProjectName = sValue;
                                }
                            }
                        }

                        // -------- コメント　日付 --------
                        if (reader.LocalName.Equals("SelectedIndex"))
                        {
                            sValue = reader.ReadString();
                            // int.Parse throws on empty or non-numeric text; the catch below then
                            // ends reading and later sections stay unloaded. A saved -1 (no
                            // selection) becomes 0, so setDateTime selects the first date format.
                            i = int.Parse(sValue);
                            if (i >= 0)
                            {
                                mm.commentDateIndex = i;
                            }
                            else
                            {
                                mm.commentDateIndex = 0;
                            }
                        }
                        // This runs for every element, so if the file has at least one element,
                        // co's Date is today's short date; saved Date entries are never read.
                        co.general.comment.Date = System.DateTime.Now.ToString("d");

                        // -------- コメント　オペレータ --------
                        for (i = 0; i < 8; i++)
                        {
                            // オペレータを探し
                            searchLabel = string.Format("Ope{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboCommentOperator.Items.Add(sValue);
                                if (i == 0)
                                {
                                    co.general.comment.Operator = sValue;
                                }
                            }
                        }

                        // -------- コメント　電池種 --------
                        for (i = 0; i < 8; i++)
                        {
                            // 電池種を探し
                            searchLabel = string.Format("BtType{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboCommentBatteryType.Items.Add(sValue);
                                if (i == 0)
                                {
                                    co.general.comment.BatteryType = sValue;
                                }
                            }
                        }

                        // -------- コメント　メモ --------
                        //  メモだけ１個
                        searchLabel = "Memo";
                        // The memo fills both the text box and co directly, since it has no list
                        // to select from.
                        if (reader.LocalName.Equals(searchLabel))
                        {
                            sValue = reader.ReadString();
                            mm.textCommentNote.Text = sValue;
                            co.general.comment.Memo = sValue;
                        }

                        // -------- グループ全体設定、公称、公差　公称電気容量 --------
                        for (i = 0; i < 8; i++)
                        {
                            // 公称電気容量を探し
                            searchLabel = string.Format("NmCapa{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboNominalCurrCapa.Items.Add(sValue);
                                if (i == 0)
                                {
                                    // Nominal values stay as strings, and entry 0 of each list
                                    // sets the matching co.general.nominal field.
                                    co.general.nominal.sCapacity = sValue;
                                }
                            }
                        }

                        // -------- グループ全体設定、公称、公差　公称電力量 --------
                        for (i = 0; i < 8; i++)
                        {
                            // 公称電力量を探し
                            searchLabel = string.Format("NmPowCapa{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboNominalPowerCapa.Items.Add(sValue);
                                if (i == 0)
                                {
                                    co.general.nominal.sPowCapacity = sValue;
                                }
                            }
                        }

                        // -------- グループ全体設定、公称、公差　公称電圧 --------
                        for (i = 0; i < 8; i++)
                        {
                            // 公称電圧を探し
                            searchLabel = string.Format("NmVolt{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboNominalVolt.Items.Add(sValue);
                                if (i == 0)
                                {
                                    co.general.nominal.sVoltage = sValue;
                                }
                            }
                        }

                        // -------- グループ全体設定、公称、公差　公称体積 --------
                        for (i = 0; i < 8; i++)
                        {
                            // 公称体積を探し
                            searchLabel = string.Format("NmVolu{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboNominalVolu.Items.Add(sValue);
                                if (i == 0)
                                {
                                    co.general.nominal.sVolume = sValue;
                                }
                            }
                        }

                        // -------- グループ全体設定、公称、公差　公称質量 --------
                        for (i = 0; i < 8; i++)
                        {
                            // 公称質量を探し
                            searchLabel = string.Format("NmMass{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboNominalMass.Items.Add(sValue);
                                if (i == 0)
                                {
                                    co.general.nominal.sMass = sValue;
                                }
                            }
                        }

                        // -------- グループ全体設定、公称、寿命判定の条件　容量維持率 --------
                        for (i = 0; i < 8; i++)
                        {
                            // 容量維持率を探し
                            searchLabel = string.Format("LfCapaRatio{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboLifeCapaRatio.Items.Add(sValue);
                                if (i == 0)
                                {
                                    co.general.lifeJudgement.sCapacityRatio = sValue;
                                }
                            }
                        }

                        // -------- グループ全体設定、公称、寿命判定の条件　判定回数 --------
                        for (i = 0; i < 8; i++)
                        {
                            // 判定回数を探し
                            searchLabel = string.Format("LfCount{0}", i);
                            if (reader.LocalName.Equals(searchLabel))
                            {
                                sValue = reader.ReadString();
                                mm.comboLifeJudgeCount.Items.Add(sValue);
                                if (i == 0)
                                {
                                    // sJudgeCount is kept as text; no numeric check happens while
                                    // loading.
                                    co.general.lifeJudgement.sJudgeCount = sValue;
                                }
                            }
                        }

                    }  // ---- XmlNodeType.Element で終わり ----
                }    // ---- XML read 終わり ----
                reader.Close();
            }
            catch
            {
                // On any error the reader is closed, and entries added before the failure stay in
                // the combos and in co.
                reader.Close();
            }

            // Selecting index 0 shows the entry whose text was copied into co. The Count checks
            // skip combos left empty by the file, where setting index 0 would throw.
            if (mm.comboCommentOperator.Items.Count > 0) { mm.comboCommentOperator.SelectedIndex = 0;}
            if (mm.comboCommentBatteryType.Items.Count > 0) { mm.comboCommentBatteryType.SelectedIndex = 0;}

            // ---- グループ全体設定、公称、公差　公称電気容量 ----
            if (mm.comboNominalCurrCapa.Items.Count > 0) { mm.comboNominalCurrCapa.SelectedIndex = 0;}

            // ---- グループ全体設定、公称、公差　公称電力量 ----
            if (mm.comboNominalPowerCapa.Items.Count > 0) { mm.comboNominalPowerCapa.SelectedIndex = 0;}

            // ---- グループ全体設定、公称、公差　公称電圧 ----
            if (mm.comboNominalVolt.Items.Count > 0) { mm.comboNominalVolt.SelectedIndex = 0;}

            // ---- グループ全体設定、公称、公差　公称体積 ----
            if (mm.comboNominalVolu.Items.Count > 0) { mm.comboNominalVolu.SelectedIndex = 0;}

            // ---- グループ全体設定、公称、公差　公称質量 ----
            if (mm.comboNominalMass.Items.Count > 0) { mm.comboNominalMass.SelectedIndex = 0;}

            // ---- グループ全体設定、公称、寿命判定の条件　容量維持率 ----
            if (mm.comboLifeCapaRatio.Items.Count > 0) { mm.comboLifeCapaRatio.SelectedIndex = 0;}

            // ---- グループ全体設定、公称、寿命判定の条件　判定回数 ----
            if (mm.comboLifeJudgeCount.Items.Count > 0) { mm.comboLifeJudgeCount.SelectedIndex = 0;}
        }

        /// <summary>
        /// Saves FormProfileEditor's history lists and its recording and chamber options to
        /// ProfComboList.xml. The layout is the numbered-element layout of writeComboListXml, but
        /// every section uses the generic Item{n} label.
        /// </summary>
        public static void writeProfComboListXml(FormProfileEditor pe)
        {
            // 保存場所決定
            string sLocalAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sPath = sLocalAppDataFolder + @"\Dorvatix\SD007-BPC_V2\ProfComboList.xml";
            // As in writeComboListXml, the writer is created outside the try, so only errors after
            // creation reach the delete below.
            System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(sPath, System.Text.Encoding.UTF8);
            int i;
            string sLabel = "";
            string sSetting = "";
            try
            {
                //インデントを付ける
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument(true);
                writer.WriteStartElement("ProfComboList");

                // ---- 変更：プロファイルコメント
                writer.WriteStartElement("ProfileMemo");
                // The memo and operator sections hold only Item0 onward, with no Enabled flag.
                for (i = 0; i < pe.comboProfileMemo.Items.Count; i++)
                {
                    sLabel = string.Format("Item{0}", i);
                    writer.WriteElementString(sLabel, pe.comboProfileMemo.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：プロファイルオペレータ
                writer.WriteStartElement("ProfileOperator");
                for (i = 0; i < pe.comboProfileOperator.Items.Count; i++)
                {
                    sLabel = string.Format("Item{0}", i);
                    writer.WriteElementString(sLabel, pe.comboProfileOperator.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：データ記録周期　一定時間ごと
                writer.WriteStartElement("DataRecFixTime");
                // Enabled is written as "True" or "False" from the radio button, followed by the
                // fixed-time list as Item0, Item1 and so on. The delta-volt and delta-current
                // sections use the same pairing of flag and items.
                sSetting = "False";
                if (pe.radioFixTime.Checked == true) { sSetting = "True"; }
                writer.WriteElementString("Enabled", sSetting);
                for (i = 0; i < pe.comboFixTime.Items.Count; i++)
                {
                    sLabel = string.Format("Item{0}", i);
                    writer.WriteElementString(sLabel, pe.comboFixTime.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：データ記録周期　何電圧ごと
                writer.WriteStartElement("DataRecDeltaVolt");
                sSetting = "False";
                if (pe.checkDeltaVolt.Checked == true) { sSetting = "True"; }
                writer.WriteElementString("Enabled", sSetting);
                for (i = 0; i < pe.comboDeltaVolt.Items.Count; i++)
                {
                    sLabel = string.Format("Item{0}", i);
                    writer.WriteElementString(sLabel, pe.comboDeltaVolt.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：データ記録周期　何電流ごと
                writer.WriteStartElement("DataRecDeltaCurr");
                sSetting = "False";
                if (pe.checkDeltaCurr.Checked == true) { sSetting = "True"; }
                writer.WriteElementString("Enabled", sSetting);
                for (i = 0; i < pe.comboDeltaCurr.Items.Count; i++)
                {
                    sLabel = string.Format("Item{0}", i);
                    writer.WriteElementString(sLabel, pe.comboDeltaCurr.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：恒温槽の設定　恒温槽制御
                //      チェックボックスだけ１個
                writer.WriteStartElement("ChamberUse");
                // Checkbox-only sections hold a single Item0 whose text is Checked.ToString():
                // "True" or "False".
                writer.WriteElementString("Item0", pe.checkSyncChamber.Checked.ToString());
                writer.WriteEndElement();

                // ---- 変更：恒温槽の設定　温度条件繰返し
                writer.WriteStartElement("ChamberRepeat");
                writer.WriteElementString("Item0", pe.checkRepeat.Checked.ToString());
                writer.WriteEndElement();

                // ---- 変更：恒温槽の設定　温度条件より先に恒温槽を設定する
                writer.WriteStartElement("ChamberWaitFirst");
                writer.WriteElementString("Item0", pe.checkFirstSetting.Checked.ToString());
                writer.WriteEndElement();

                // ---- 変更：恒温槽の設定　温度確認値
                writer.WriteStartElement("ChamberJudgeTemp");
                for (i = 0; i < pe.comboChamberJudgeTemp.Items.Count; i++)
                {
                    sLabel = string.Format("Item{0}", i);
                    writer.WriteElementString(sLabel, pe.comboChamberJudgeTemp.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：恒温槽の設定　温度同期
                writer.WriteStartElement("ChamberWaitTime");
                for (i = 0; i < pe.comboChamberWaitTime.Items.Count; i++)
                {
                    sLabel = string.Format("Item{0}", i);
                    writer.WriteElementString(sLabel, pe.comboChamberWaitTime.Items[i].ToString());
                }
                writer.WriteEndElement();

                // ---- 変更：恒温槽の設定　同期打ち切り時間
                writer.WriteStartElement("ChamberLimitedTime");
                for (i = 0; i < pe.comboChamberLimitedTime.Items.Count; i++)
                {
                    sLabel = string.Format("Item{0}", i);
                    writer.WriteElementString(sLabel, pe.comboChamberLimitedTime.Items[i].ToString());
                }
                writer.WriteEndElement();
                // ---- 書き込み Dom 終わり ----

                writer.WriteEndElement();
                writer.WriteEndDocument();

                writer.Close();
            }
            catch
            {
                writer.Close();
                // A failed write leaves no partial ProfComboList.xml behind.
                File.Delete(sPath);
            }    
        }

        /// <summary>
        /// Rebuilds comboCommentDate from the current time in six standard formats, so its items
        /// are always at indices 0 to 5.
        /// </summary>
        public static void setDateTime(FormMain mm)
        {
            // All six strings come from one DateTime, so they show the same instant. The output
            // depends on the current culture: "d" gives the short date and "F" the full date with
            // long time.
            System.DateTime dt = System.DateTime.Now;
            // コンボボックスの値をクリア
            mm.comboCommentDate.Items.Clear();

            string sMsg = "";
            sMsg = dt.ToString("d");
            // Items are added in the order d, D, G, g, F, f, so index 0 is the same short date
            // that readComboListXml puts into co.general.comment.Date.
            mm.comboCommentDate.Items.Add(sMsg);
            sMsg = dt.ToString("D");
            mm.comboCommentDate.Items.Add(sMsg);
            sMsg = dt.ToString("G");
            mm.comboCommentDate.Items.Add(sMsg);
            sMsg = dt.ToString("g");
            mm.comboCommentDate.Items.Add(sMsg);
            sMsg = dt.ToString("F");
            mm.comboCommentDate.Items.Add(sMsg);
            sMsg = dt.ToString("f");
            mm.comboCommentDate.Items.Add(sMsg);

            // 値が未設定状態であれば、コンボボックス設定値を反映
            if (string.IsNullOrEmpty(mm.comboCommentDate.Text))
            {
                // The selection is made only when the combo text is empty, so text already chosen
                // or typed is kept. commentDateIndex is the value readComboListXml restored, and
                // only 0 to 5 exist here.
                mm.comboCommentDate.SelectedIndex = mm.commentDateIndex;
            }
        }
    }
}
