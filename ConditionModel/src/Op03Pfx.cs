/*
 * Holds one OP-03 board's settings: for each of eight terminals, a voltage-protection entry and a
 * measurement entry, kept in two parallel arrays indexed by terminal. Defaults are built from a
 * Pfx2500's protection values. The same arrays feed range checks, grid binding, the
 * measurement-condition packet for a profile, cloning, comparison, binary serialization and XML.
 * ReadXml first rebuilds the defaults and then overwrites them in the order WriteXml emits, so the
 * two methods must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.Serialization;
using System.Security.Permissions;

using MelmeVo;

namespace ConditionModel
{
    /// <summary>
    /// OP-03(SL01)一枚分の出力プロテクトと測定設定です。Op01Pfxと同じ作りで、端子は8つ。
    /// </summary>
    [Serializable]
    public class Op03Pfx : IAsserEqual<Op03Pfx>, ISerializable, IDisposable
    {
        /// <summary>
        /// Name of the element that wraps this board's XML. Reading and writing both use it, so
        /// changing it stops files already written from being read.
        /// </summary>
        private const string caption = "Op03Pfx";

        /// <summary>
        /// 端子数(GlobalInfo.MaxOp03Term)
        /// </summary>
        protected const int OP_TERM_NUM = 8;

        /// <summary>
        /// Zero-based board number. It prefixes every terminal name and goes into byte 3 of the
        /// measurement packet.
        /// </summary>
        private int m_Slot;
        private ProtectionVolt[] opProtectionVolt;
        private Op03Measure[] opMeasSetting;

        /// <summary>
        /// The binding sources are only kept as references and are left out of serialization.
        /// </summary>
        [NonSerialized]
        private BindingSource meas;
        [NonSerialized]
        private BindingSource protect;

        #region 生成、破棄
        /// <summary>
        /// PFXデフォルト。slotは0から数えたOP-03の番号で、端子名は"slot+1 - 端子番号"になります。
        /// </summary>
        public Op03Pfx(Pfx2500 pfx2500, int slot)
        {
            // The slot must be set before MakeDefault runs, because the terminal names are built
            // from it.
            m_Slot = slot;
            MakeDefault(pfx2500);
        }

        /// <summary>
        /// Takes the arrays as given, without copying them. Clone relies on this to hand over its
        /// fresh copies.
        /// </summary>
        public Op03Pfx(int slot, ProtectionVolt[] opProtectionVolt, Op03Measure[] opMeasSetting)
        {
            m_Slot = slot;
            this.opProtectionVolt = opProtectionVolt;
            this.opMeasSetting = opMeasSetting;
        }

        protected Op03Pfx(SerializationInfo info, StreamingContext context)
        {
            // The keys slot, opProtectionVolt and op03Measure must match the ones GetObjectData
            // writes.
            m_Slot = info.GetInt32("slot");
            opProtectionVolt = (ProtectionVolt[])info.GetValue("opProtectionVolt", typeof(ProtectionVolt[]));
            opMeasSetting = (Op03Measure[])info.GetValue("op03Measure", typeof(Op03Measure[]));
        }

        private void MakeDefault(Pfx2500 pfx2500)
        {
            string term;

            // Builds new arrays that replace any earlier ones, so calling this from ReadXml
            // discards the previous values.
            opProtectionVolt = new ProtectionVolt[OP_TERM_NUM];
            opMeasSetting = new Op03Measure[OP_TERM_NUM];
            for (int i = 0; i < OP_TERM_NUM; i++)
            {
                // For example, slot 0 and i 2 give the terminal name 1-3.
                term = (1 + m_Slot).ToString() + "-" + (1 + i).ToString();
                // The protection limits and delay come from the Pfx2500's clone getters, which are
                // called again for each terminal.
                opProtectionVolt[i] = new ProtectionVolt(term + "Volt", ""
                                        , new DefaultValue(37101, "ProtectName", "Volt", 10)
                                        , new DefaultValue(37102, "Term", term, 10)
                                        , new DefaultValue(37103, "Enable", true, 0)
                                        , pfx2500.GetOpOVPClone(), pfx2500.GetOpUVPClone(), pfx2500.GetProtectDelayClone()
                                        , new DefaultValue(37104, "UnBlanceEnable", true, 0));
                // By default, voltage and group measurement are on and temperature measurement is
                // off for every terminal.
                opMeasSetting[i] = new Op03Measure(new DefaultValue(37301, "Term", term, 10)
                                        , new DefaultValue(37302, "VoltEnable", true, 0)
                                        , new DefaultValue(37303, "TempEnable", false, 0)
                                        , new DefaultValue(37304, "GroupEnable", true, 0));
            }
        }
        #endregion

        #region プロパティ定義
        /// <summary>
        /// OPの過電圧、不足電圧設定です。
        /// </summary>
        public ProtectionVolt[] OpProtectionVolt { get { return opProtectionVolt; } set { opProtectionVolt = value; } }

        /// <summary>
        /// OP測定設定です。
        /// </summary>
        public Op03Measure[] OpMeasEnable { get { return opMeasSetting; } set { opMeasSetting = value; } }
        #endregion

        #region public メソッド
        /// <exception cref="ArgumentException"/>
        public void chkErrMsg()
        {
            // Throws with the text of the first terminal that has an error, as found by Error.
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        /// <value>null:正常時</value>
        public string Error
        {
            get
            {
                string msg;
                // Only the protection entries are checked. The loop stops at the first terminal
                // that has a message, so errors on later terminals are not reported.
                for (int i = 0; i < opProtectionVolt.Length; i++)
                {
                    msg = opProtectionVolt[i].Error;
                    if (msg != null)
                    {
                        return msg;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 設定値の範囲チェック。最初にエラーになった端子の結果を返します。
        /// </summary>
        public ActionStatus ChkValue()
        {
            ActionStatus ret = ActionStatus.ACTST_OK;
            // The loop condition ends the scan at the first result other than ACTST_OK. With no
            // terminals, the result stays ACTST_OK.
            for (int i = 0; i < opProtectionVolt.Length && ret == ActionStatus.ACTST_OK; i++)
            {
                ret = opProtectionVolt[i].ChkValue();
            }
            return ret;
        }

        /// <summary>
        /// 測定設定とプロテクトをバインドソースに追加します(クリアはProtectSL01が行います)。
        /// </summary>
        public void setBindingSource(BindingSource meas, BindingSource protect)
        {
            this.meas = meas;
            this.protect = protect;
            // Adds the measurement and protection rows in terminal order, so row i in each source
            // is terminal i. Calling this twice without clearing the sources adds duplicate rows.
            for (int i = 0; i < OP_TERM_NUM; i++)
            {
                meas.Add(opMeasSetting[i]);
                protect.Add(opProtectionVolt[i]);
            }
        }

        /// <summary>
        /// プロファイルのOP-03カットオフ条件に対する測定対象(0x885B)を返します。
        /// byte[3]:スロット, byte[6]:電圧測定する端子のビット, byte[8]:グループ(アンバランス)判定する端子のビット。
        /// 端子は測定設定とプロファイルのカットオフの両方が有効なときに対象になります。
        /// </summary>
        public byte[] GetMeasureCond(ProfileOp03 profile)
        {
            // Bytes that are not assigned below stay zero.
            byte[] ret = new byte[5 * 2];
            ret[0] = 0x88;	// 0x885B
            ret[1] = 0x5B;
            ret[3] = (byte)m_Slot;
            for (int i = 0; i < OP_TERM_NUM; i++)
            {
                // The profile must have at least eight cutoff entries. A missing or disabled
                // cutoff leaves the terminal out of both masks, whatever its measurement settings
                // say.
                OP03CutoffPattern cut = profile.OP03Cutoff[i];
                if (cut == null || cut.Enable == false)
                {
                    continue;
                }
                if (opMeasSetting[i].OpVoltEnable)
                {
                    // Bit i stands for terminal i. For example, if terminals 0 and 2 qualify, byte
                    // 6 becomes 0x05.
                    ret[6] |= (byte)(0x01 << i);
                }
                // The group bit needs three things together: an enabled cutoff, the measurement
                // group flag and the cutoff's unbalance flag.
                if (opMeasSetting[i].OpGroupEnable && cut.UnbEnable)
                {
                    ret[8] |= (byte)(0x01 << i);
                }
            }
            return ret;
        }

        public Op03Pfx Clone()
        {
            // Each entry is cloned on its own, so the copy shares no terminal objects with this
            // one.
            ProtectionVolt[] volt = new ProtectionVolt[OP_TERM_NUM];
            Op03Measure[] op = new Op03Measure[OP_TERM_NUM];
            for (int i = 0; i < OP_TERM_NUM; i++)
            {
                volt[i] = (ProtectionVolt)opProtectionVolt[i].Clone();
                op[i] = (Op03Measure)opMeasSetting[i].Clone();
            }
            return new Op03Pfx(m_Slot, volt, op);
        }

        public bool Equals(Op03Pfx other)
        {
            // Compares terminal by terminal and stops at the first mismatch. The slot number is
            // not compared.
            for (int i = 0; i < OP_TERM_NUM; i++)
            {
                if (opProtectionVolt[i].Equals(other.opProtectionVolt[i]) == false)
                {
                    return false;
                }
                if (opMeasSetting[i].Equals(other.opMeasSetting[i]) == false)
                {
                    return false;
                }
            }
            return true;
        }

        public void AssertEqual(Op03Pfx other, bool tf)
        {
            for (int i = 0; i < OP_TERM_NUM; i++)
            {
                opProtectionVolt[i].AssertEqual(other.opProtectionVolt[i], tf);
                opMeasSetting[i].AssertEqual(other.opMeasSetting[i], tf);
            }
        }

        public void Copy(Op03Pfx dist)
        {
            // dist needs at least as many entries in both arrays as this object, or the index
            // access throws.
            for (int i = 0; i < opProtectionVolt.Length; i++)
            {
                opProtectionVolt[i].Copy(dist.opProtectionVolt[i]);
            }
            for (int i = 0; i < opMeasSetting.Length; i++)
            {
                opMeasSetting[i].Copy(dist.opMeasSetting[i]);
            }
        }
        #endregion

        #region ISerializable メンバ
        /// <summary>
        /// Callers must hold the serialization-formatter permission before the state is written
        /// out.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("slot", m_Slot);
            info.AddValue("opProtectionVolt", opProtectionVolt, typeof(ProtectionVolt[]));
            info.AddValue("op03Measure", opMeasSetting, typeof(Op03Measure[]));
        }
        #endregion

        #region IXmlSerializable メンバ
        /// <summary>
        /// WriteXmlと同じ順(端子毎に電圧プロテクト、測定設定)で読みます。ない値はデフォルトのままです。
        /// </summary>
        public void ReadXml(XmlReader reader, Pfx2500 pfx2500, int slot)
        {
            // The slot comes from the caller rather than from the XML, because the element holds
            // only terminal data.
            reader.ReadStartElement(caption);
            m_Slot = slot;
            // Defaults are made first, so each entry's ReadXml starts from default values, with
            // the protection defaults taken from the Pfx2500.
            MakeDefault(pfx2500);
            for (int i = 0; i < OP_TERM_NUM; i++)
            {
                opProtectionVolt[i].ReadXml(reader);
                opMeasSetting[i].ReadXml(reader);
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(caption);
            // Writes the protection entry and then the measurement entry for each terminal,
            // interleaved, which is the order ReadXml expects.
            for (int i = 0; i < opProtectionVolt.Length; i++)
            {
                opProtectionVolt[i].WriteXml(writer);
                opMeasSetting[i].WriteXml(writer);
            }
            writer.WriteEndElement();
        }
        #endregion

        #region クリア処理
        ~Op03Pfx() { Dispose(); }

        public void Dispose()
        {
            if (opProtectionVolt != null)
            {
                for (int i = 0; i < opProtectionVolt.Length; i++)
                {
                    opProtectionVolt[i].Dispose();
                }
            }
            if (opMeasSetting != null)
            {
                for (int i = 0; i < opMeasSetting.Length; i++)
                {
                    opMeasSetting[i].Dispose();
                }
            }
            // The null checks cover an object whose arrays were never set. Suppressing
            // finalization keeps the finalizer from running Dispose a second time.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
