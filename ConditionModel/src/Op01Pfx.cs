/*
 * Holds one set of operating-point settings: a shared Op01Info plus twelve voltage-protection,
 * temperature-protection and measurement entries, arranged as three groups of four terminals. The
 * entries can be built from defaults taken from a Pfx2500, rebuilt from XML or binary
 * serialization, or cloned. setBindingSource must be called before setNum, which exposes the first
 * groups to the three bound grids. GetParameter packs the settings into byte frames chosen by a
 * counter. Binary packing goes through _SerializeCounter, a write offset shared by the serialize
 * helpers, so each frame resets it with SetSerializeCounter before writing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Security.Permissions;

using log4net;

namespace ConditionModel
{
    /// <summary>
    /// MB-OpModelのコピーです。
    /// </summary>
    [Serializable]
    public class Op01Pfx : MelmeVo.IAsserEqual<Op01Pfx>, ISerializable, IDisposable
    {
        private const string caption = "Op01Pfx";

        /// <summary>
        /// Size of each of the three arrays: three groups of four terminals, indexed 0 to 11.
        /// </summary>
        protected const int OP_MAX_NUM = 12;
        /// <summary>
        /// Shared settings for the whole set; GetParameter reads its KiNum and KiUnbalanceMargin.
        /// </summary>
        private Op01Info op01Info;

        /// <summary>
        /// The three arrays run in parallel: the same index in each describes the same terminal.
        /// </summary>
        private ProtectionVolt[] opProtectionVolt;
        private ProtectionTemp[] opProtectionTemp;
        private Op01Measure[] opMeasSetting;

        /// <summary>
        /// The BindingSources are NonSerialized, so they are not written by GetObjectData and stay
        /// unset after binary deserialization until setBindingSource is called again.
        /// </summary>
        [NonSerialized]
        private BindingSource ovp;
        [NonSerialized]
        private BindingSource uvp;
        [NonSerialized]
        private BindingSource otp;
        [NonSerialized]
        private BindingSource meas;

        #region 生成、破棄
        /// <summary>
        /// PFXデフォルト
        /// </summary>
        public Op01Pfx(MelmeVo.Pfx2500 pfx2500)
        {
            // Builds default entries for all twelve terminals; the protection limits come from
            // clones taken from pfx2500, so each entry gets its own copy.
            string group;
            op01Info = new Op01Info(1, true, 0, pfx2500 );

            opProtectionVolt = new ProtectionVolt[OP_MAX_NUM];
            opProtectionTemp = new ProtectionTemp[OP_MAX_NUM];
            opMeasSetting = new Op01Measure[OP_MAX_NUM];
            for (int i = 0; i < OP_MAX_NUM; i++)
            {
                // Terminal label is group-position, both counted from 1: i = 5 gives 1 + 5/4 = 2
                // and 1 + 5%4 = 2, so "2-2"; i = 11 gives "3-4".
                group = (1 + i / 4).ToString() + "-" + (1 + i % 4).ToString();
                opProtectionVolt[i] = new ProtectionVolt( group + "Volt", ""
                                        , new MelmeVo.DefaultValue( 36101, "ProtectName", "Volt", 10 )
														, new MelmeVo.DefaultValue( 36102, "Term", (1 + i / 4).ToString() + "-" + (1 + i % 4).ToString(), 10 )
														, new MelmeVo.DefaultValue( 36103, "Enable", true, 0 )
														, pfx2500.GetOpOVPClone(), pfx2500.GetOpUVPClone(), pfx2500.GetProtectDelayClone(),
														new MelmeVo.DefaultValue( 36304, "UnBlanceEnable", true, 0 )
														);
                
                opProtectionTemp[i] = new ProtectionTemp( group + "Temp", ""
														, new MelmeVo.DefaultValue( 36201, "ProtectName", "OTP", 10 )
														, new MelmeVo.DefaultValue( 36202, "Term", (1 + i / 4).ToString() + "-" + (1 + i % 4).ToString(), 10 )
														, new MelmeVo.DefaultValue( 36203, "Enable", true, 0 )
                                                        , pfx2500.GetOpOTPClone());
                
                opMeasSetting[i] = new Op01Measure(	new MelmeVo.DefaultValue( 36301, "Term", (1 + i / 4).ToString() + "-" + (1 + i % 4).ToString(), 10 )
													, new MelmeVo.DefaultValue( 36302, "VoltEnable", true, 0 )
													, new MelmeVo.DefaultValue( 36303, "TempEnable", true, 0 )
													, new MelmeVo.DefaultValue( 36304, "GroupEnable", true, 0 ));
            }
        }

        /// <summary>
        /// Keeps the given arrays as they are, without copying them; Clone relies on this by
        /// passing freshly cloned arrays in.
        /// </summary>
        public Op01Pfx(Op01Info op01Info, ProtectionVolt[] opProtectionVolt, ProtectionTemp[] opProtectionTemp, Op01Measure[] opMeasSetting)
        {
            this.op01Info = op01Info;

            this.opProtectionVolt = opProtectionVolt;
            this.opProtectionTemp = opProtectionTemp;

            this.opMeasSetting = opMeasSetting;
        }

        /// <summary>
        /// Deserialization constructor. The keys must match the ones written by GetObjectData; the
        /// measurement array is stored under "op01Measure", not under its field name.
        /// </summary>
        protected Op01Pfx(SerializationInfo info, StreamingContext context)
        {
            op01Info = (Op01Info)info.GetValue("op01Info", typeof(Op01Info));
            opProtectionVolt = (ProtectionVolt[])info.GetValue("opProtectionVolt", typeof(ProtectionVolt[]));
            opProtectionTemp = (ProtectionTemp[])info.GetValue("opProtectionTemp", typeof(ProtectionTemp[]));
            opMeasSetting = (Op01Measure[])info.GetValue("op01Measure", typeof(Op01Measure[]));
        }


        #endregion

        #region プロパティ定義
        /// <summary>
        /// OP一個目の共通設定です。
        /// </summary>
        public Op01Info Op01Info { get { return op01Info; } set { op01Info = value; } }

        /// <summary>
        /// OPの過電圧、不足電圧設定です。
        /// </summary>
        public ProtectionVolt[] OpProtectionVolt { get { return opProtectionVolt; } set { opProtectionVolt = value; } }

        /// <summary>
        /// OPの過温度設定です。
        /// </summary>
        public ProtectionTemp[] OpProtectionTemp { get { return opProtectionTemp; } set { opProtectionTemp = value; } }

        /// <summary>
        /// OP測定設定です。
        /// </summary>
        public Op01Measure[] OpMeasEnable
        { get { return opMeasSetting; } set { opMeasSetting = value; } }

        #endregion

        #region public メソッド

        /// <summary>
        /// エラーがないかチェックして、エラーがあれば例外をスローします。
        /// </summary>
        /// <exception cref="ArgumentException"/>
        public void chkErrMsg()
        {
            // Error walks through every entry, so each array needs at least OP_MAX_NUM non-null
            // entries before this is called.
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        /// <summary>
        /// エラー文があるかチェックして返します
        /// </summary>
        /// <value>null:正常時</value>
        public string Error
        {
            get
            {
                // Returns the first message found. At each index the voltage entry is checked
                // before the temperature entry, so index 0's errors come before index 1's. The
                // measurement entries are not checked.
                string msg;
                for (int i = 0; i < OP_MAX_NUM; i++)
                {
                    msg = opProtectionVolt[i].Error;
                    if (msg != null)
                    {
                        return msg;
                    }
                    msg = opProtectionTemp[i].Error;
                    if (msg != null)
                    {
                        return msg;
                    }


                }

                return null;
            }
        }


        /// <summary>
        /// BindingSourceを登録します
        /// </summary>
        /// <param name="ovp">OVPのバインドソース</param>
        /// <param name="otp">OTPのバインドソース</param>
        /// <param name="meas">OP測定設定のバインドソース</param>
        public void setBindingSource(BindingSource ovp, BindingSource otp, BindingSource meas)
        {
            // Only three of the four BindingSource fields are assigned here; setNum uses exactly
            // these three.
            this.ovp = ovp;
            this.otp = otp;
            this.meas = meas;
        }

        /// <summary>
        /// 機種に応じたバインドアイテムをセットします。
        /// </summary>
        public void setNum(int num)
        {
            // Refills the bound lists with the first num groups of four. For example, num = 2 adds
            // indices 0 to 7 to each list. With twelve entries, num must be 0 to 3; num = 0 leaves
            // the lists empty.
            int cnt = 0;

            // Clearing first keeps calls repeatable; without it, each call would append a
            // duplicate set of rows.
            ovp.Clear();
            otp.Clear();
            meas.Clear();
            cnt = num * 4;
            for (int i = 0; i < cnt; i++)
            {
                ovp.Add(opProtectionVolt[i]);
                otp.Add(opProtectionTemp[i]);
                meas.Add(opMeasSetting[i]);
            }
        }


        /// <summary>
        /// 設定値の範囲チェックを行います。
        /// チェックした結果の警告文は、行わないの謳い方でチェックしてきます
        /// </summary>
        /// <returns>チェック結果</returns>
        public MelmeVo.ActionStatus chkValue()
        {
            // The result comes only from op01Info.ChkValue; the per-terminal entries are not
            // range-checked here.
            MelmeVo.ActionStatus ret = MelmeVo.ActionStatus.ACTST_OK;

            ret = op01Info.ChkValue();

            return ret;
        }


        /// <summary>
        /// デバッグ用値の表示をします。
        /// </summary>
        public void debugPrint()
        {
            // Prints the shared info, then the voltage and temperature entries for each index;
            // measurement entries are not printed.
            op01Info.DebugPrint();
            for (int i = 0; i < OP_MAX_NUM; i++)
            {
                opProtectionVolt[i].DebugPrint();
                opProtectionTemp[i].DebugPrint();

            }
        }

        /// <summary>
        /// リストにオブジェクトを追加します。
        /// </summary>
        public void getObjects(List<MelmeVo.IKiValue> list)
        {
            // Appends the values to the list in a fixed order: the shared info first, then for
            // each index the voltage, temperature and measurement values.
            op01Info.GetObjectData(list);
            for (int i = 0; i < OP_MAX_NUM; i++)
            {
                opProtectionVolt[i].GetObjectData(list);
                opProtectionTemp[i].GetObjectData(list);
                opMeasSetting[i].GetObjectData(list);
            }
        }

        /// <summary>
        /// クローンを作成して返します。
        /// </summary>
        public Op01Pfx Clone()
        {
            // Makes a deep copy: each element and the shared info are cloned into new arrays, then
            // passed to the constructor that keeps them as is.
            ProtectionVolt[] volt = new ProtectionVolt[OP_MAX_NUM];
            ProtectionTemp[] temp = new ProtectionTemp[OP_MAX_NUM];
            Op01Measure[] op = new Op01Measure[OP_MAX_NUM];

            for (int i = 0; i < OP_MAX_NUM; i++)
            {
                volt[i] = (ProtectionVolt)opProtectionVolt[i].Clone();
                temp[i] = (ProtectionTemp)opProtectionTemp[i].Clone();
                op[i] = (Op01Measure)opMeasSetting[i].Clone();

            }
            return new Op01Pfx((Op01Info)op01Info.Clone(), volt, temp, op);
        }

        /// <summary>
        /// 対象と同等かどうかを判別します
        /// </summary>
        public bool Equals(Op01Pfx other)
        {
            // Compares the shared info first, then index by index in the order voltage,
            // temperature, measurement, and returns false at the first difference.
            if (op01Info.Equals(other.op01Info) == false)
            {
                return false;
            }

            for (int i = 0; i < OP_MAX_NUM; i++)
            {
                if (opProtectionVolt[i].Equals(other.opProtectionVolt[i]) == false)
                {
                    return false;
                }
                if (opProtectionTemp[i].Equals(other.opProtectionTemp[i]) == false)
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

        /// <summary>
        /// テスト用：対象と同等かどうかを判別します
        /// </summary>
        public void AssertEqual(Op01Pfx other, bool tf)
        {
            // Forwards the tf flag unchanged to every element assertion, in the same order as
            // Equals.
            op01Info.AssertEqual(other.op01Info, tf);

            for (int i = 0; i < OP_MAX_NUM; i++)
            {
                opProtectionVolt[i].AssertEqual(other.opProtectionVolt[i], tf);
                opProtectionTemp[i].AssertEqual(other.opProtectionTemp[i], tf);
                opMeasSetting[i].AssertEqual(other.opMeasSetting[i], tf);
            }
        }

        #endregion


        #region ISerializable メンバ
        /// <summary>
        /// オブジェクトのシリアル化に必要な値が情報が含まれた SerializationInfo オブジェクトを返します。
        /// </summary>
        /// <param name="info">値が格納される SerializationInfo オブジェクト。</param>
        /// <param name="context">格納先とスト リーム。</param>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The keys written here are the ones the deserialization constructor reads back;
            // renaming one side breaks reading of stored data.
            info.AddValue("op01Info", op01Info, typeof(Op01Info));

            info.AddValue("opProtectionVolt", opProtectionVolt, typeof(ProtectionVolt[]));
            info.AddValue("opProtectionTemp", opProtectionTemp, typeof(ProtectionTemp[]));
            info.AddValue("op01Measure", opMeasSetting, typeof(Op01Measure[]));

        }
        #endregion
		 
		#region IXmlSerializable メンバ

        /// <summary>
        /// Rebuilds every entry from pfx2500 defaults before reading, so each element exists to
        /// receive its ReadXml call. Values not present in the XML keep those defaults. Here the
        /// voltage entry's default protect name is "UVP", while the default constructor uses
        /// "Volt".
        /// </summary>
        public void ReadXml( XmlReader reader, MelmeVo.Pfx2500 pfx2500 )
        {
            string group;

            // Expects an element named by caption, the same name WriteXml writes.
            reader.ReadStartElement(caption);

            op01Info = new Op01Info(1, true, 0, pfx2500 );


            opProtectionVolt = new ProtectionVolt[OP_MAX_NUM];
            opProtectionTemp = new ProtectionTemp[OP_MAX_NUM];
            opMeasSetting = new Op01Measure[OP_MAX_NUM];
            for(int i =0; i < OP_MAX_NUM; i++)
            {
                group = (1 + i / 4).ToString() + "-" + (1 + i % 4).ToString();
                opProtectionVolt[i] = new ProtectionVolt( group + "Volt", ""
                                        , new MelmeVo.DefaultValue( 36101, "ProtectName", "UVP", 10 )
														, new MelmeVo.DefaultValue( 36102, "Term", (1 + i / 4).ToString() + "-" + (1 + i % 4).ToString(), 10 )
														, new MelmeVo.DefaultValue( 36103, "Enable", true, 0 )
														, pfx2500.GetOpOVPClone(), pfx2500.GetOpUVPClone(), pfx2500.GetProtectDelayClone(),
														new MelmeVo.DefaultValue( 36304, "UnBlanceEnable", true, 0 )
														);																
                
                opProtectionTemp[i] = new ProtectionTemp(group + "Temp", ""
														, new MelmeVo.DefaultValue( 36201, "ProtectName", "OTP", 10 )
														, new MelmeVo.DefaultValue( 36202, "Term", (1 + i / 4).ToString() + "-" + (1 + i % 4).ToString(), 10 )
														, new MelmeVo.DefaultValue( 36203, "Enable", true, 0 )
														, pfx2500.GetOpOTPClone());
                opMeasSetting[i] = new Op01Measure(	new MelmeVo.DefaultValue( 36301, "Term", (1 + i / 4).ToString() + "-" + (1 + i % 4).ToString(), 10 )
													, new MelmeVo.DefaultValue( 36302, "VoltEnable", true, 0 )
													, new MelmeVo.DefaultValue( 36303, "TempEnable", true, 0 )
													, new MelmeVo.DefaultValue( 36304, "GroupEnable", true, 0 ));
            }


            // The read order must match WriteXml: shared info first, then voltage, temperature and
            // measurement for each index in turn.
            op01Info.ReadXml(reader);

            for (int i = 0; i < opProtectionVolt.Length; i++)
            {
                opProtectionVolt[i].ReadXml(reader);
                opProtectionTemp[i].ReadXml(reader);
                opMeasSetting[i].ReadXml(reader);
            }
                        
            reader.ReadEndElement();
        }

        /// <summary>
        /// Wraps the shared info and then, for each index, the voltage, temperature and measurement
        /// entries in one caption element; ReadXml consumes them in this order.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(caption);

            op01Info.WriteXml(writer);

            for (int i = 0; i < opProtectionVolt.Length; i++)
            {
                opProtectionVolt[i].WriteXml(writer);
                opProtectionTemp[i].WriteXml(writer);
                opMeasSetting[i].WriteXml(writer);
            }

            writer.WriteEndElement();
        }
        #endregion
		
		#region public メソッド

		/// <summary>
		/// パラメータを返します
		/// </summary>
		public byte[] GetParameter(int cnt)
		{
            // Returns one frame per counter value: 0 gives a fixed 8-byte frame, 1 to 3 give a
            // 10-byte measurement-enable frame for one group, and 4 to 15 give a 27-byte
            // protection frame for one terminal. Any value above 15 returns null.
            byte[] ret = null;
            int group;
            int bit;
            // Number of groups in use; a measurement frame carries enable bits only when this
            // count reaches the frame's group.
            int ope_num = (int)op01Info.KiNum.ToInt32();

            if(cnt > 15)
			{
				return null;
			}

			if(cnt == 0)
			{
				// Fixed frame that reads no settings; the byte values are taken as written.
				ret = new byte[4 * 2];
				ret[0] = 0x86;	// 0x8657
				ret[1] = 0x57;
				ret[2] = 0xFF;	// 0xFFFFFFFF
				ret[3] = 0xFF;
				ret[4] = 0xFF;
				ret[5] = 0xFF;
				ret[6] = 0x00;	// 0x0001
				ret[7] = 0x01;
				return ret;
			}
			else if(cnt == 1)
			{
                // Frame for group 0, terminal indices 0 to 3. Bytes 5, 7 and 9 carry one bit per
                // terminal, with bit 0 for the first terminal.
                group = cnt-1;
                bit = 4;
				ret = new byte[5 * 2];
				ret[0] = 0x88;	// 0x885B
				ret[1] = 0x5B;
				ret[2] = 0x00;	// 0x00
				ret[3] = (byte)(cnt -1);	// cnt 
				ret[4] = 0x00;	// 0x0000
				ret[5] = 0x00;
				ret[6] = 0x00;	// 0x0000
				ret[7] = 0x00;
				ret[8] = 0x00;	// 0x0000
				ret[9] = 0x00;

                if(ope_num >= 1 )
                {
                    // cnt - 1 to cnt + 2 here equal indices 0 to 3, so bits 0x01, 0x02, 0x04 and
                    // 0x08 map to terminals 1-1 to 1-4.
                    if (opMeasSetting[cnt - 1].OpVoltEnable)
                    {
                        ret[5] += 0x01;
                    }
                    if (opMeasSetting[cnt - 0].OpVoltEnable)
                    {
                        ret[5] += 0x02;
                    }
                    if (opMeasSetting[cnt + 1].OpVoltEnable)
                    {
                        ret[5] += 0x04;
                    }
                    if (opMeasSetting[cnt + 2].OpVoltEnable)
                    {
                        ret[5] += 0x08;
                    }

                    // Temperature enables use the same index-to-bit mapping as the voltage
                    // enables, written into byte 7.
                    if (opMeasSetting[cnt - 1].OpTempEnable)
                    {
                        ret[7] += 0x01;
                    }
                    if (opMeasSetting[cnt - 0].OpTempEnable)
                    {
                        ret[7] += 0x02;
                    }
                    if (opMeasSetting[cnt + 1].OpTempEnable)
                    {
                        ret[7] += 0x04;
                    }
                    if (opMeasSetting[cnt + 2].OpTempEnable)
                    {
                        ret[7] += 0x08;
                    }

                    // With group 0, group * bit + i runs over indices 0 to 3, setting one bit per
                    // terminal whose group enable is on.
                    for (int i = 0; i < bit; i++)
                    {
                        if (opMeasSetting[group * bit + i].OpGroupEnable)
                        {
                            ret[9] |= (byte)(0x01 << i);
                        }
                    }
                }
                return ret; 
			}
			else if(cnt == 2)
			{
                // Frame for group 1. Bytes 8 and 9 are not assigned here, but a new byte array
                // starts at zero, so only the group-enable bits end up in byte 9.
                group = cnt - 1;
                bit = 4;
				ret = new byte[5 * 2];
				ret[0] = 0x88;	// 0x885B
				ret[1] = 0x5B;
				ret[2] = 0x00;	// 0x00
				ret[3] = (byte)(cnt - 1);	// cnt 
				ret[4] = 0x00;	// 0x0000
				ret[5] = 0x00;
				ret[6] = 0x00;	// 0x0000
				ret[7] = 0x00;

                if (ope_num >= 2)
                {
                    // With cnt = 2, cnt + 2 to cnt + 5 equal indices 4 to 7, the terminals 2-1 to
                    // 2-4.
                    if (opMeasSetting[cnt + 2].OpVoltEnable)
                    {
                        ret[5] += 0x01;
                    }
                    if (opMeasSetting[cnt + 3].OpVoltEnable)
                    {
                        ret[5] += 0x02;
                    }
                    if (opMeasSetting[cnt + 4].OpVoltEnable)
                    {
                        ret[5] += 0x04;
                    }
                    if (opMeasSetting[cnt + 5].OpVoltEnable)
                    {
                        ret[5] += 0x08;
                    }

                    if (opMeasSetting[cnt + 2].OpTempEnable)
                    {
                        ret[7] += 0x01;
                    }
                    if (opMeasSetting[cnt + 3].OpTempEnable)
                    {
                        ret[7] += 0x02;
                    }
                    if (opMeasSetting[cnt + 4].OpTempEnable)
                    {
                        ret[7] += 0x04;
                    }
                    if (opMeasSetting[cnt + 5].OpTempEnable)
                    {
                        ret[7] += 0x08;
                    }

                    // group * bit + i gives 4 + i, matching the indices used for the voltage and
                    // temperature bits.
                    for (int i = 0; i < bit; i++)
                    {
                        if (opMeasSetting[group * bit + i].OpGroupEnable)
                        {
                            ret[9] |= (byte)(0x01 << i);
                        }
                    }
                }

				return ret;

			}
			else if(cnt == 3)
			{
                // Frame for group 2; byte 3 carries the group number, here 2.
                group = cnt - 1;
                bit = 4;
				ret = new byte[5 * 2];
				ret[0] = 0x88;	// 0x885B
				ret[1] = 0x5B;
				ret[2] = 0x00;	// 0x00
				ret[3] = (byte)(cnt - 1);	// cnt 
				ret[4] = 0x00;	// 0x0000
				ret[5] = 0x00;
				ret[6] = 0x00;	// 0x0000
				ret[7] = 0x00;

                if (ope_num >= 3)
                {
                    // With cnt = 3, cnt + 5 to cnt + 8 equal indices 8 to 11, the terminals 3-1 to
                    // 3-4.
                    if (opMeasSetting[cnt + 5].OpVoltEnable)
                    {
                        ret[5] += 0x01;
                    }
                    if (opMeasSetting[cnt + 6].OpVoltEnable)
                    {
                        ret[5] += 0x02;
                    }
                    if (opMeasSetting[cnt + 7].OpVoltEnable)
                    {
                        ret[5] += 0x04;
                    }
                    if (opMeasSetting[cnt + 8].OpVoltEnable)
                    {
                        ret[5] += 0x08;
                    }

                    if (opMeasSetting[cnt + 5].OpTempEnable)
                    {
                        ret[7] += 0x01;
                    }
                    if (opMeasSetting[cnt + 6].OpTempEnable)
                    {
                        ret[7] += 0x02;
                    }
                    if (opMeasSetting[cnt + 7].OpTempEnable)
                    {
                        ret[7] += 0x04;
                    }
                    if (opMeasSetting[cnt + 8].OpTempEnable)
                    {
                        ret[7] += 0x08;
                    }

                    // group * bit + i gives 8 + i, the last four terminals.
                    for (int i = 0; i < bit; i++)
                    {
                        if (opMeasSetting[group * bit + i].OpGroupEnable)
                        {
                            ret[9] |= (byte)(0x01 << i);
                        }
                    }
                }

				return ret;
			}

            // Counters 4 to 15 map to terminal index cnt - 4. For example, cnt = 9 gives index 5,
            // group 1 and position 1 (terminal 2-2).
            group = (cnt - 4) / 4;
            bit = (cnt - 4) % 4;

            // 27 bytes: a 6-byte header, the serialized values starting at offset 6 and again at
            // offset 16, and a flag in the last byte, 26.
            ret = new byte[13 * 2 + 1];
            // Values are written right after the 6-byte header. The counter is shared state, so it
            // must be reset before writing.
            SetSerializeCounter( 6 );
            ret[0] = 0x98;	// 0x984C
            ret[1] = 0x4C;
            ret[2] = 0x00;	// group / 256
            ret[3] = (byte)(group); // group
            ret[4] = 0x00;	// bit / 256
            ret[5] = (byte)bit;	// 4細かくbit単位で
            //OVP/UVP/8 電力系OVPの書き込み
            BinarySerialize(ret, opProtectionVolt[cnt - 4].kiProtectOVPValue);
            BinarySerialize(ret, opProtectionVolt[cnt - 4].kiProtectUVPValue);

            // Jumps to offset 16 whatever the limit values occupied, so the temperature limit
            // always starts at the same position.
            SetSerializeCounter(16);
            BinarySerialize(ret, OpProtectionTemp[cnt - 4].kiProtectValue);	// OTPの書き込み
            BinarySerialize(ret, op01Info.KiUnbalanceMargin);          // UB
            // The same delay value is written twice in a row.
            BinarySerialize(ret, opProtectionVolt[cnt - 4].kiDelay);		// OVP/UVPディレイ
            BinarySerialize(ret, opProtectionVolt[cnt - 4].kiDelay);
            // The last byte stays 0 unless unbalance detection is enabled for this terminal.
            if (opProtectionVolt[cnt - 4].UBEnable)
            {
                ret[26] = 1;
            }        
            return ret;

		}

		/// <summary>
		/// パラメータを設定する
		/// </summary>
		public void SetParameter(byte[] param)
		{

		}

		#endregion

		#region public & protected メソッド
		/// <summary>
		/// Sets the offset where the next BinarySerialize or BinaryDeSerialize call starts.
		/// </summary>
		protected void SetSerializeCounter( int serializeCounter )
		{
			_SerializeCounter = serializeCounter;
		}
		/// <summary>
		/// Delegates to the value, which writes at the current offset and returns the offset after
		/// its data. Storing that result lets consecutive calls write one after another.
		/// </summary>
		protected int BinarySerialize( byte[] output , MelmeVo.IKiValue value )
		{
			_SerializeCounter = value.BinarySerialize(output,_SerializeCounter);
			return _SerializeCounter;
		}
		/// <summary>
		/// Mirror of BinarySerialize for reading: it advances the same shared counter by the bytes
		/// the value consumed.
		/// </summary>
		protected int BinaryDeSerialize( byte[] input , MelmeVo.IKiValue value )
		{
			_SerializeCounter = value.BinaryDeSerialize(input,_SerializeCounter);
			return _SerializeCounter;
		}
		/// <summary>
		/// Shared offset for both directions. It is not serialized with the object, and each call
		/// depends on the previous one having left it at the right place.
		/// </summary>
		private int _SerializeCounter = 0;


		/// <summary>
		/// 保持値のコピーを行います
		/// </summary>
		public void Copy(Op01Pfx dist)
		{
			// Calls Copy element by element with the matching element of dist. The loops use this
			// object's array lengths, so dist's arrays need at least as many entries.
			op01Info.Copy(dist.op01Info);
            
            for (int i = 0; i < opProtectionVolt.Length; i++)
            {
                opProtectionVolt[i].Copy(dist.opProtectionVolt[i]);
            }
            for (int i = 0; i < opProtectionTemp.Length; i++)
            {
                opProtectionTemp[i].Copy(dist.opProtectionTemp[i]);
            }
            for (int i = 0; i < opMeasSetting.Length; i++)
            {
                opMeasSetting[i].Copy(dist.opMeasSetting[i]);
            }
		}
		#endregion


		#region クリア処理
        /// <summary>
        /// The finalizer runs the same Dispose path, so a set that is never disposed still releases
        /// its elements.
        /// </summary>
        ~Op01Pfx() { Dispose(); }
		/// <summary>
		/// クリア処理を呼ぶメソッド
		/// </summary>
		public void Dispose()
		{
			// Null checks on the arrays cover objects whose fields were never set; the elements
			// inside each array are not checked for null.
			if(op01Info != null)
			{
				op01Info.Dispose();
			}
            if (opProtectionVolt != null)
            {
                for (int i = 0; i < opProtectionVolt.Length; i++)
                {
                    opProtectionVolt[i].Dispose();
                }
            }
            if (opProtectionTemp != null)
            {
                for (int i = 0; i < opProtectionTemp.Length; i++)
                {
                    opProtectionTemp[i].Dispose();
                }
            }
            if (opMeasSetting != null)
            {
                for (int i = 0; i < opMeasSetting.Length; i++)
                {
                    opMeasSetting[i].Dispose();
                }
            }



			// After an explicit Dispose, the finalizer is suppressed so the elements are not
			// disposed a second time by it.
			System.GC.SuppressFinalize(this);
		}

		#endregion

    }
}
