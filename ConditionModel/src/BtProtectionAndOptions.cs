/*
 * Groups the protection limits OVP, UVP, OAH, OTP and OCP with model information, module
 * connection, delta-time, Op01Pfx and ProtectSL01 settings, and passes each operation on to every
 * part in a fixed order: value checks, error text, cloning, equality, copying, XML reading and
 * writing, and disposal. The constructor and ReadXml build their defaults from a Pfx2500.
 * GetProtectionList and GetOpProtectionList produce rows for printing. GetParameter and
 * SetParameter pack and unpack device command bytes through the shared cursor _SerializeCounter.
 * SetSerializeCounter places the cursor, and each later BinarySerialize or BinaryDeSerialize call
 * moves it on, so these calls must follow the byte layout in order.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Windows.Forms;

using MelmeVo;

namespace ConditionModel
{
	[Serializable()]
	public class BtProtectionAndOptions : IAsserEqual<BtProtectionAndOptions>, IDisposable
	{
		[NonSerialized] const string Caption = "ModelInfo";

        public ModelInformation modelInformation;
		/// <summary>
		/// Each protection gets a caption, a unit suffix, a type, defaults for name, term and
		/// enable, a value and a delay. In the constructor the DefaultValue ids for each
		/// protection's defaults form their own block, such as 25001 to 25003 for OVP and 25011 to
		/// 25013 for UVP.
		/// </summary>
		public Protection        OVP;
        public Protection        UVP;
        public Protection        OAH;
        public Protection        OTP;
        public Protection        OCP;
        public Module            module;
        public DeltaTime deltaTime;
        /// <summary>
        /// OP01Pfx
        /// </summary>
        public Op01Pfx op01Pfx;
        /// <summary>
        /// プロテクトパラメータ
        /// </summary>
        private ProtectSL01 m_ProtectSL01;

        /// <summary>
        /// シリアライズカウンタ
        /// </summary>
		private int _SerializeCounter;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BtProtectionAndOptions(Pfx2500 pfx2500)
		{
			//条件名
			modelInformation = new ModelInformation("","");
			//過電圧保護
			OVP = new Protection(
				"OVP",
				"[V]",
                ProtecrtType.PFX2500_OVP,
				new DefaultValue(25001, "ProtectName", "SOVP", 10),
				new DefaultValue(25002, "Term", "", 10),
				new DefaultValue(25003, "Enable", true,0),
				pfx2500.GetOVPClone(),
                pfx2500.GetProtectDelayClone()
				);
			//UVP低電圧保護
			UVP = new Protection(
				"UVP",
				"[V]",
                ProtecrtType.PFX2500_UVP,
				new DefaultValue(25011, "ProtectName", "SUVP", 10),
				new DefaultValue(25012, "Term", "", 10),
				new DefaultValue(25013, "Enable", true, 0),
                 pfx2500.GetUVPClone(),
                 pfx2500.GetProtectDelayClone()
				);
			//OAH
			OAH = new Protection(
				"OAH",
				"[%]",
                ProtecrtType.PFX2500_OVP,
				new DefaultValue(25021, "ProtectName", "OAH", 10),
				new DefaultValue(25022, "Term", "", 10),
				new DefaultValue(25023, "Enable", true, 0),
				pfx2500.GetOAHClone(),
				new DefaultValue(25024, "Delat", "---", 10)
            );
			//OTP
			OTP = new Protection(
				"OTP",
				"[℃]",
                ProtecrtType.PFX2500_OTP,
				new DefaultValue(25031, "ProtectName", "OTP", 10),
				new DefaultValue(25032, "Term", "", 10),
				new DefaultValue(25033, "Enable", true, 0),
                pfx2500.GetOTPClone(),
				new DefaultValue(25034, "Delat", "---", 10)
            );
			//OCP
			OCP = new Protection(
                "OCP",
				"[A]",
                ProtecrtType.PFX2500_OCP,
                new DefaultValue(25041, "ProtectName", "SOCP", 10),
                new DefaultValue(25042, "Term", "", 10),
                new DefaultValue(25043, "Enable", true, 0),
                new DefaultValue(25044, "Value", "Auto", 10),
                pfx2500.GetProtectDelayClone()
				);
            // OCP's value slot holds the text "Auto" rather than a Pfx2500 limit clone. Its delay
            // comes from a protect-delay clone, as with OVP and UVP, and is then set to "100"
            // here. OAH and OTP get a "---" DefaultValue as their delay instead.
            OCP.Delay = "100";
            
            //モジュール接続条件
            module = new Module(true, true);
            
            deltaTime = new DeltaTime();
            
            //MODEL_PROTECT
            op01Pfx = new Op01Pfx(pfx2500);
            //出力プロテクト
            m_ProtectSL01 = new ProtectSL01(0, pfx2500);
		}

        /// <summary>
        /// Stores the given parts as they are, with no copying and no null checks. Clone uses this
        /// constructor to put together a new instance from cloned parts.
        /// </summary>
        public BtProtectionAndOptions(ModelInformation modelInformation,
                                         Protection OVP, Protection UVP, Protection OAH, Protection OTP,
                                         Protection OCP, Module module, DeltaTime deltaTime,
                                         Op01Pfx op01Pfx, ProtectSL01 protectSL01)
        {
            this.modelInformation = modelInformation;
            this.OVP = OVP;
            this.UVP = UVP;
            this.OAH = OAH;
            this.OTP = OTP;
            this.OCP = OCP;
            this.module = module;
            this.deltaTime = deltaTime;
            this.op01Pfx = op01Pfx;
            this.m_ProtectSL01 = protectSL01;
        }

		public void setBindingSource(BindingSource protect)
		{
		}

        /// <summary>
        /// Protectionリストを返します
        /// </summary>
        /// <returns>Protectionリスト</returns>
		public Protection[] getDUTProtections()
		{
            // The array holds the field references themselves, so changes made through its
            // elements reach this instance. Its order matches the order used by the value checks,
            // the XML methods and Copy.
            Protection[] ret = new Protection[5]
            {
                OVP, UVP, OAH, OTP, OCP
            };
			return ret;
		}

        /// <summary>
        /// Op01Pfxを返します
        /// </summary>
        public Op01Pfx Op01Pfx
        {
            get
            {
                return this.op01Pfx;
            }
            set
            {
                this.op01Pfx = value;
            }
        }

        /// <summary>
        /// ProtectSL01を返します
        /// </summary>
        public ProtectSL01 ProtectSL01
        {
            get
            {
                return this.m_ProtectSL01;
            }
            set
            {
                this.m_ProtectSL01 = value;
            }
        }

        /// <summary>
        /// プロテクトのエラーチェックをExceptionするロジック。
        /// </summary>
        public void chkErrMsg()
        { 
            // The Error getter runs again to supply the message, so the whole check chain runs
            // twice when there is an error. Callers get either no exception or an
            // ArgumentException carrying the first failing part's message.
            if(null != this.Error)
            {
                throw new System.ArgumentException(this.Error);
            }
        }

        /// <summary>
        /// プロテクトのエラーチェック文字
        /// </summary>
        public String Error
        {
            get
            {
                // Each part's check throws ArgumentException on failure. The first throw ends the
                // chain, so only the first message comes back and the later parts are not checked.
                // Exceptions of other types are not caught here and pass through to the caller.
                try
                {
                    OVP.ChkErrMsg();
                    UVP.ChkErrMsg();
                    OAH.ChkErrMsg();
                    OTP.ChkErrMsg();
                    OCP.ChkErrMsg();
                    this.op01Pfx.chkErrMsg();
                    this.m_ProtectSL01.chkErrMsg();
                }
                catch(System.ArgumentException exp)
                {
                    return exp.Message;
                }
                
                // null means that none of the seven checks threw.
                return null;
            }
        }
        /// <summary>
        /// Protectionリストを返します。
        /// </summary>
        /// <returns>Protectionリスト</returns>
        public List<IKiValue> GetProtectionList(IKiValue NominalCapa)
        {
            // Rows built with id 0 and an empty value serve as section headings in the printed
            // list. A true VoltageRange is printed as "Low" and a false one as "High". OCP is not
            // added to this list.
            List<IKiValue> ret = new List<IKiValue>();

            //印字用
            ret.Add(new DefaultValue(0, "VOLTRANGE", "", 20));
            if (this.op01Pfx.Op01Info.VoltageRange)
            {
                ret.Add(new DefaultValue(32004, "VoltageRange", "Low", 5));
            }
            else
            {
                ret.Add(new DefaultValue(32004, "VoltageRange", "High", 5));
            }
            ret.Add(new DefaultValue(0, "PROTECTION", "", 20));
            ret.Add(this.OVP.kiProtectValue);
            ret.Add(this.UVP.kiProtectValue);

			//OAHのみパーセント表示に対応
			if( OAH.kiEnable.Enabled )
			{
				// OAH is stored as a percentage of nominal capacity, and this line works out the
				// matching ampere-hours. For example, an OAH value of 80 with a nominal capacity
				// of 50 gives 80 * 50 / 100 = 40, shown after the value text and suffix as "
				// (40.000Ah)". When the enable flag is off, the value row is added unchanged.
				double aah = (this.OAH.kiProtectValue.ToDouble() * NominalCapa.ToDouble() / 100);
				ret.Add(new DefaultValue(0, this.OAH.kiProtectValue.Caption, OAH.kiProtectValue.GetStrMessage()+this.OAH.kiProtectValue.Suffix+" ("+aah.ToString("F3")+"Ah)", 30));
			}
			else
			{
                ret.Add(this.OAH.kiProtectValue);
			}

            ret.Add(this.OTP.kiProtectValue);
			return ret;
		}


        public IKiValue[] GetOpProtectionList()
        {
            //出力プロテクトリスト
            List<IKiValue> ret = new List<IKiValue>();

            //印字用
            ret.Add(new DefaultValue(0, "OP_NUM", "", 20));
            // The KiNum value object itself is added to the list, not a copy. An iNum of 0 skips
            // the whole per-entry section, so the list then holds only the heading and KiNum.
            ret.Add(this.op01Pfx.Op01Info.KiNum);
            int iNum = this.op01Pfx.Op01Info.KiNum.ToInt32();
            if (0 != iNum)
            {
                ret.Add(new DefaultValue(0, "OP_PROTECTCONDITION", "", 20));

                // The loop covers iNum * 4 entries; for example, a KiNum of 2 gives rows
                // OPPROTECT_COND0 to OPPROTECT_COND7. OpProtectionVolt, OpProtectionTemp and
                // OpMeasEnable must each have at least that many elements, or the indexing throws.
                for (int i = 0; i < iNum * 4; i++)
                {
                    String ovp;
                    String uvp;
                    String otp;

                    // Voltage limits are shown only when the entry's protection and its voltage
                    // measurement are both enabled. Otherwise OVP and UVP both show msgtxt.None.
                    if (this.op01Pfx.OpProtectionVolt[i].Enable && this.op01Pfx.OpMeasEnable[i].OpVoltEnable)
                    {
                        ovp = this.op01Pfx.OpProtectionVolt[i].kiProtectOVPValue.GetStrMessage()+this.op01Pfx.OpProtectionVolt[i].kiProtectOVPValue.Suffix;
                        uvp = this.op01Pfx.OpProtectionVolt[i].kiProtectUVPValue.GetStrMessage()+this.op01Pfx.OpProtectionVolt[i].kiProtectUVPValue.Suffix;
                    }
                    else
                    {
                        ovp = msgtxt.None;
                        uvp = msgtxt.None;
                    }

                    if (this.op01Pfx.OpProtectionTemp[i].Enable && this.op01Pfx.OpMeasEnable[i].OpTempEnable)
                    {
                        otp = this.op01Pfx.OpProtectionTemp[i].kiProtectValue.GetStrMessage()+this.op01Pfx.OpProtectionTemp[i].kiProtectValue.Suffix;
                    }
                    else
                    {
                        otp = msgtxt.None;
                    }

                    // Each row's value has the form "ovp / uvp / otp", with msgtxt.None standing
                    // in for any part that is off.
                    ret.Add(new DefaultValue(0, "OPPROTECT_COND" + i.ToString(), ovp + " / " + uvp + " / " + otp, 40));
                }

                // This placeholder row shows msgtxt.None and is replaced by the loop below if any
                // entry has UBEnable set.
                ret.Add(new DefaultValue(0, this.op01Pfx.Op01Info.KiUnbalanceMargin.Caption, msgtxt.None, 25));
                for (int i = 0; i < iNum * 4; i++)
                {
                    if (this.op01Pfx.OpProtectionVolt[i].UBEnable)
                    {
                        // Nothing is added between the placeholder and this point, so removing the
                        // last item removes exactly the placeholder. The break ensures that it is
                        // replaced at most once.
                        ret.RemoveAt(ret.Count - 1);
                        ret.Add(this.op01Pfx.Op01Info.KiUnbalanceMargin);
                        break;
                    }
                }
            }

            return ret.ToArray();
        }
		#region miscellane
		/// <summary>
		/// Checks the five protections in the same order as getDUTProtections and returns the first
		/// status that is not ACTST_OK, without checking the rest. It returns ACTST_OK only when
		/// all five pass.
		/// </summary>
		private ActionStatus chkValueGrope1()
		{
            ActionStatus errChk = ActionStatus.ACTST_OK;
            errChk = OVP.ChkValue();
            if (errChk != ActionStatus.ACTST_OK)
            {
                return errChk;
            }
            errChk = UVP.ChkValue();
            if (errChk != ActionStatus.ACTST_OK)
            {
                return errChk;
            }
            errChk = OAH.ChkValue();
            if (errChk != ActionStatus.ACTST_OK)
            {
                return errChk;
            }
			errChk = OTP.ChkValue();
			if (errChk != ActionStatus.ACTST_OK)
			{
				return errChk;
			}
			errChk = OCP.ChkValue();
			if (errChk != ActionStatus.ACTST_OK)
			{
				return errChk;
			}
			return errChk;
		}

		/// <summary>
		/// Checks the remaining parts, ProtectSL01 included, and returns the first status that is
		/// not ACTST_OK in the same early-exit way.
		/// </summary>
		private ActionStatus chkValueGrope2()
		{
			ActionStatus errChk = ActionStatus.ACTST_OK;
			errChk = modelInformation.ChkValue();
            if (errChk != ActionStatus.ACTST_OK)
            {
                return errChk;
            }
            errChk = module.ChkValue();
            if (errChk != ActionStatus.ACTST_OK)
            {
                return errChk;
            }
            errChk = deltaTime.ChkValue();
            if (errChk != ActionStatus.ACTST_OK)
            {
                return errChk;
            }
            errChk = op01Pfx.chkValue();
            if (errChk != ActionStatus.ACTST_OK)
            {
                return errChk;
            }
            errChk = m_ProtectSL01.ChkValue();
            if (errChk != ActionStatus.ACTST_OK)
            {
                return errChk;
            }
			return errChk;
		}
		#endregion
		/// <summary>
		/// 値のチェック
		/// </summary>
		/// <returns>エラー情報</returns>
		public ActionStatus chkValue()
		{
			// The protection group is checked first, so a failing protection status is returned
			// before the other parts are examined.
			ActionStatus errChk = ActionStatus.ACTST_OK;
			errChk = chkValueGrope1();
			if (errChk != ActionStatus.ACTST_OK)
			{
				return errChk;
			}
			errChk = chkValueGrope2();
			if (errChk != ActionStatus.ACTST_OK)
			{
				return errChk;
			}
			return errChk;
		}

		/// <summary>
		/// Prints each part in turn; m_ProtectSL01 is not printed here.
		/// </summary>
		public void debugPrint()
		{
            this.modelInformation.DebugPrint();
            this.OVP.DebugPrint();
			this.UVP.DebugPrint();
			this.OAH.DebugPrint();
			this.OTP.DebugPrint();
			this.OCP.DebugPrint();
            this.module.DebugPrint();
			this.deltaTime.DebugPrint();
            this.op01Pfx.debugPrint();
		}

		/// <summary>
		/// データをリストに追加する
		/// </summary>
		/// <param name="list">IKiValueが格納されているリスト</param>
		public void GetObjects(List<IKiValue> list)
		{
            // Appends each part's values to the caller's list in a fixed order. m_ProtectSL01 adds
            // nothing here.
            modelInformation.GetObjectData(list);
			OVP.GetObjectData(list);
            UVP.GetObjectData(list);
            OAH.GetObjectData(list);
            OTP.GetObjectData(list);
			OCP.GetObjectData(list);
            module.GetObjectData(list);
            deltaTime.GetObjectData(list);
            op01Pfx.getObjects(list);
		}

        #region ICloneable メンバ
        public BtProtectionAndOptions Clone()
        {
			// Builds the copy from each part's own Clone, so how deep the copy goes depends on
			// those methods. A part whose Clone returns a different type makes the cast throw
			// InvalidCastException.
			BtProtectionAndOptions dist = new BtProtectionAndOptions(
                (ModelInformation)this.modelInformation.Clone(),
				(Protection)this.OVP.Clone(),
                (Protection)this.UVP.Clone(),
                (Protection)this.OAH.Clone(),
                (Protection)this.OTP.Clone(),
				(Protection)this.OCP.Clone(),
                (Module)this.module.Clone(),
				(DeltaTime)this.deltaTime.Clone(),
                (Op01Pfx)this.op01Pfx.Clone(),
                (ProtectSL01)this.m_ProtectSL01.Clone()
                );
            return dist;
        }
        #endregion

		#region IEquatable<BtProtectionAndOptions> メンバ
		/// <summary>
		/// Compares the five protections in order and stops at the first one that differs.
		/// </summary>
		private bool EqualsGrope1(BtProtectionAndOptions other)
		{
			if (!this.OVP.Equals(other.OVP)) return false;
			if (!this.UVP.Equals(other.UVP)) return false;
			if (!this.OAH.Equals(other.OAH)) return false;
			if (!this.OTP.Equals(other.OTP)) return false;
			if (!this.OCP.Equals(other.OCP)) return false;
			return true;
		}

		/// <summary>
		/// m_ProtectSL01 is not compared here or in EqualsGrope1, so it has no effect on Equals.
		/// </summary>
		private bool EqualsGrope2(BtProtectionAndOptions other)
		{
            if (!this.modelInformation.Equals(other.modelInformation)) return false;
            if (!this.module.Equals(other.module)) return false;
			if (!this.deltaTime.Equals(other.deltaTime)) return false;
			if (!this.op01Pfx.Equals(other.op01Pfx)) return false;
			return true;
		}

        /// <summary>
        /// other must not be null, because the first comparison reads other.OVP.
        /// </summary>
        public bool Equals(BtProtectionAndOptions other)
        {
			if (!EqualsGrope1(other)) return false;
			if (!EqualsGrope2(other)) return false;
			return true;
        }

		/// <summary>
		/// Passes tf to each part's AssertEqual in turn; m_ProtectSL01 is not included.
		/// </summary>
		public void AssertEqual(BtProtectionAndOptions other, bool tf)
		{
			this.OVP.AssertEqual(other.OVP, tf);
			this.UVP.AssertEqual(other.UVP, tf);
			this.OAH.AssertEqual(other.OAH, tf);
			this.OTP.AssertEqual(other.OTP, tf);
			this.OCP.AssertEqual(other.OCP, tf);
            this.modelInformation.AssertEqual(other.modelInformation, tf);
			this.module.AssertEqual(other.module, tf);
			this.deltaTime.AssertEqual(other.deltaTime, tf);
			this.op01Pfx.AssertEqual(other.op01Pfx, tf);
		}
		#endregion

		#region IXmlSerializable メンバ
		/// <summary>
		/// Every part except m_ProtectSL01 is rebuilt from pfx2500 defaults before reading, so the
		/// reads below fill new objects rather than the old ones. The start tag must be
		/// BtProtectionAndOptions, and the parts are read in the same order WriteXml writes them.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader, Pfx2500 pfx2500)
		{
			reader.ReadStartElement("BtProtectionAndOptions");
			//Conditionからのコピー
			modelInformation = new ModelInformation("", "");
			//過電圧保護
			OVP = new Protection(
				"OVP",
				"[V]",
                ProtecrtType.PFX2500_OVP,
				new DefaultValue(25001, "ProtectName", "SOVP", 10),
				new DefaultValue(25002, "Term", "", 10),
				new DefaultValue(25003, "Enable", true, 0),
                pfx2500.GetOVPClone(),
                pfx2500.GetProtectDelayClone()
				);
			//UVP低電圧保護
			UVP = new Protection(
				"UVP",
				"[V]",
                ProtecrtType.PFX2500_UVP,
				new DefaultValue(25011, "ProtectName", "SUVP", 10),
				new DefaultValue(25012, "Term", "", 10),
				new DefaultValue(25013, "Enable", true, 0),
                 pfx2500.GetUVPClone(),
                 pfx2500.GetProtectDelayClone()
				);
			//OAH
			OAH = new Protection(
				"OAH",
				"[%]",
                ProtecrtType.PFX2500_OVP,
				new DefaultValue(25021, "ProtectName", "OAH", 10),
				new DefaultValue(25022, "Term", "", 10),
				new DefaultValue(25023, "Enable", true, 0),
				pfx2500.GetOAHClone(),
				new DefaultValue(25024, "Delat", "---", 10)
            );
			//OTP
			OTP = new Protection(
				"OTP",
				"[℃]",
                ProtecrtType.PFX2500_OTP,
				new DefaultValue(25031, "ProtectName", "OTP", 10),
				new DefaultValue(25032, "Term", "", 10),
				new DefaultValue(25033, "Enable", true, 0),
                pfx2500.GetOTPClone(),
				new DefaultValue(25034, "Delat", "---", 10)
            );
			//OCP
			OCP = new Protection(
                "OCP",
				"[A]",
                ProtecrtType.PFX2500_OCP,
                new DefaultValue(25041, "ProtectName", "SOCP", 10),
                new DefaultValue(25042, "Term", "", 10),
                new DefaultValue(25043, "Enable", true, 0),
                new DefaultValue(25044, "Value", "Auto", 10),
                pfx2500.GetProtectDelayClone()
				);
            // This matches the constructor's OCP setup, so an instance read from XML begins with
            // the same defaults as a new one.
            OCP.Delay = "100";
            
            //モジュール接続条件
            module = new Module(true, true);
            
            deltaTime = new DeltaTime();
            
            //OP01_Pfx
            op01Pfx = new Op01Pfx(pfx2500);

            // The order of these reads must stay matched to WriteXml, because each part reads from
            // the reader's current position.
            this.modelInformation.ReadXml(reader);
            this.OVP.ReadXml(reader);
            this.UVP.ReadXml(reader);
            this.OAH.ReadXml(reader);
            this.OTP.ReadXml(reader);
            this.OCP.ReadXml(reader);
            this.module.ReadXml(reader);
            this.deltaTime.ReadXml(reader);
            this.op01Pfx.ReadXml(reader,pfx2500);
            // m_ProtectSL01 is replaced only when the next element is named ProtectSL01; otherwise
            // the existing instance is kept.
            if(reader.Name.Equals("ProtectSL01"))
            {
                this.m_ProtectSL01 = new ProtectSL01(reader,"1",pfx2500);
            }
            // The reader must now be on the closing BtProtectionAndOptions tag, or ReadEndElement
            // throws.
            reader.ReadEndElement();
        }
        public void WriteXml(System.Xml.XmlWriter writer)
        {
			// Writes one BtProtectionAndOptions element around all ten parts, in the order that
			// ReadXml expects.
			writer.WriteStartElement("BtProtectionAndOptions");
            modelInformation.WriteXml(writer);
            OVP.WriteXml(writer);
            UVP.WriteXml(writer);
            OAH.WriteXml(writer);
            OTP.WriteXml(writer);
            OCP.WriteXml(writer);
            module.WriteXml(writer);
            deltaTime.WriteXml(writer);
            op01Pfx.WriteXml(writer);
            m_ProtectSL01.WriteXml(writer);
            writer.WriteEndElement();
        }
		#endregion

        #region パラメータ関連
        /// <summary>
        /// デバイスパラメータを取得します。
        /// </summary>
        /// <param name="cnt">コマンドインデックス</param>
        /// <param name="dCapa">総容量</param>
        /// <returns>コマンド引数配列</returns>
        public byte[] GetParameter(int cnt, double dCapa)
        {
            // A cnt of 0 builds the 32-byte block and a cnt of 1 builds the 8-byte block. Any
            // other cnt returns null.
            byte[] arg = null;

            if (cnt == 0)
            {
                // The working copy of OAH takes the resolution, format, limit and ampere-hour
                // changes below, so the percentage stored in OAH is left as it is.
                Protection oah = (Protection)OAH.Clone();

                arg = new byte[32];

                // The cursor starts at 2, just after the header bytes at indexes 0 and 1.
                SetSerializeCounter(2);
                //cmd | 0x80
                arg[0] = 0x9E;
                //len 6
                arg[1] = 0x06;

                // OVP and then UVP are written at the cursor, each call moving it on. The OCP
                // bytes below are then set at fixed indexes 10 to 13.
                BinarySerialize(arg, OVP.kiProtectValue);
                BinarySerialize(arg, UVP.kiProtectValue);

                //OCP設定値（Enable/Disable）
                if (OCP.Enable)
                {
                    //Enable
                    arg[10] = 0x00;
                    arg[11] = 0x00;
                    arg[12] = 0x00;
                    arg[13] = 0x00;
                }
                else
                {
                    //Disable
                    arg[10] = 0x7f;
                    arg[11] = 0xff;
                    arg[12] = 0xff;
                    arg[13] = 0xff;
                }

                // The cursor is set back to a fixed index, 14, whatever position the earlier
                // writes left it at.
                SetSerializeCounter(14);
                //OAH設定値（Unit/Enable）
                dCapa *= OAH.kiProtectValue.ToDouble();
                // dCapa becomes the total capacity times the OAH percentage divided by 100. For
                // example, 50 at 80 percent gives 40. That value is put into the copy with 0.0001
                // resolution and a range of 0 to 2000 before it is packed.
                dCapa /= 100;
                oah.kiProtectValue.Resolution = 0.0001;
                oah.kiProtectValue.Format = "0.000";
                oah.kiProtectValue.dMax = 2000;
                oah.kiProtectValue.dMin = 0;
                oah.kiProtectValue.SetValue(ActionMode.DIRECT, dCapa);
                BinarySerialize(arg, oah.kiProtectValue);
                // Byte 19 is set after the OAH write, so it holds 0x01 even if that write reached
                // this index. The cursor is then moved to 20.
                arg[19] = 0x01;

                SetSerializeCounter(20);
                // OTP is written next, then the OVP, UVP and OCP delays, and finally the converted
                // OAH value a second time, each write moving the cursor on.
                BinarySerialize(arg, OTP.kiProtectValue);
                //Delay
                BinarySerialize(arg, OVP.kiDelay);
                BinarySerialize(arg, UVP.kiDelay);
                BinarySerialize(arg, OCP.kiDelay);
                //OAH Over Ah
                BinarySerialize(arg, oah.kiProtectValue);
            }
            else if (cnt == 1)
            {
                //並列接続、出力モード設定
                byte SerialAs = 0x00;
                byte Average = 0x00;
                // Layout of the 8-byte block: header at indexes 0 and 1, flags at 2, voltage range
                // at 3 and a count at 4.
                arg = new byte[8];

                arg[0] = 0x82;
                arg[1] = 0x08;

                if (this.module.DUTConfirmCombine)
                {
                    SerialAs = 0x01;//TRUE;
                }

                if (this.module.Average)
                {
                    Average = 0x20;//TRUE;
                }

                // The two flags are added into one byte. For example, combine and average both on
                // give 0x01 + 0x20 = 0x21.
                arg[2] = (byte)((byte)SerialAs + (byte)Average);

                if (this.op01Pfx.Op01Info.VoltageRange)
                {
                    arg[3] = 1;
                }
                else
                {
                    arg[3] = 0;
                }

                // Byte.Parse throws if Num is not the text of a number from 0 to 255. The count
                // goes up by one when an Op03Pfx is present, so a Num of "2" gives 3.
                arg[4] = Byte.Parse(this.op01Pfx.Op01Info.Num);
                if (this.m_ProtectSL01.Op03Pfx != null)
                {
                    arg[4]++;
                }
            }

            return arg;
        }

        /// <summary>
        /// Returns op01Pfx's bytes for cnt unchanged when they are null or cnt is below 4. From cnt
        /// 4 on, each group of four cnt values maps to one slot, i = (cnt - 4) / 4, so cnt 4 to 7
        /// gives slot 0 and cnt 9 gives slot 1.
        /// </summary>
        public byte[] SetInitop01Pfx(int cnt, int endSlot, ProfileSL01 profile, Op03Pfx[] measCond)
        {
            byte[] arg = null;

            //Op01Pfx設定
            arg = op01Pfx.GetParameter(cnt);

            if (arg == null || cnt < 4)
            {
                return arg;
            }

            //@11(設定4～の処理)
            int i = (cnt - 4) / 4;

            //@11
            if (i == endSlot-1)
            {
                // Only the last slot, endSlot - 1, is checked. profile must not be null, and
                // measCond must have more than i elements.
                if (profile.ProfileOp03 != null &&
                    measCond[i] != null)
                {
                    //電流値が設定されているか確認
                    byte[] measPrm = measCond[i].GetMeasureCond(profile.ProfileOp03[0]);
                    // Byte 26 is set to 0x01 when byte 6 or byte 8 of the measurement parameters
                    // is above zero.
                    if (0 < measPrm[6] || 0 < measPrm[8])
                    {
                        arg[26] = 0x01;//Stage終了時に測定
                    }
                }
            }

            return arg;
        }
        /// <summary>
        /// デバイスパラメータを設定します。
        /// </summary>
        /// <param name="param">パラメータ</param>
        public void SetParameter(byte[] param)
        {
            // Reads OVP, UVP, OAH, OTP and OCP one after another from index 2, with no jumps to
            // fixed indexes; each read moves the cursor on.
            SetSerializeCounter(2);
            this.BinaryDeSerialize(param,this.OVP.kiProtectValue);
            this.BinaryDeSerialize(param,this.UVP.kiProtectValue);
            this.BinaryDeSerialize(param,this.OAH.kiProtectValue);
            this.BinaryDeSerialize(param,this.OTP.kiProtectValue);
            this.BinaryDeSerialize(param, this.OCP.kiProtectValue);
        }
        #endregion

        #region Serialize / Deserialize
        /// <summary>
        /// Sets where the next BinarySerialize or BinaryDeSerialize call starts in the byte array.
        /// </summary>
        protected void SetSerializeCounter(int serializeCounter)
        {
            _SerializeCounter = serializeCounter;
        }

        /// <summary>
        /// The value writes at the cursor and returns the next index, which becomes the new cursor
        /// and is also returned.
        /// </summary>
        protected int BinarySerialize(byte[] output, IKiValue value)
        {
            _SerializeCounter = value.BinarySerialize(output, _SerializeCounter);
            return _SerializeCounter;
        }

        /// <summary>
        /// Works like BinarySerialize but reads: the value reads from the cursor, and the index it
        /// returns becomes the new cursor.
        /// </summary>
        protected int BinaryDeSerialize(byte[] input, IKiValue value)
        {
            _SerializeCounter = value.BinaryDeSerialize(input, _SerializeCounter);
            return _SerializeCounter;
        }
        #endregion

        /// <summary>
        /// Pairs each part with the matching part of dist in turn; modelInformation is not part of
        /// this.
        /// </summary>
        public void Copy(BtProtectionAndOptions dist)
        {
			this.OVP.Copy(dist.OVP);
			this.UVP.Copy(dist.UVP);
			this.OAH.Copy(dist.OAH);
			this.OTP.Copy(dist.OTP);
			this.OCP.Copy(dist.OCP);
			this.module.Copy(dist.module);
            this.deltaTime.Copy(dist.deltaTime);
            this.Op01Pfx.Copy(dist.Op01Pfx);
            this.ProtectSL01.Copy(dist.ProtectSL01);
        }

		/// <summary>
		/// The finalizer runs Dispose, which disposes each part that is not null.
		/// </summary>
		~BtProtectionAndOptions()
		{
			Dispose();
		}

		public void Dispose()
		{
			if (modelInformation != null) modelInformation.Dispose();
			if (OVP != null) OVP.Dispose();
			if (UVP != null) UVP.Dispose();
			if (OAH != null) OAH.Dispose();
			if (OTP != null) OTP.Dispose();
			if (OCP != null) OCP.Dispose();
			if (module != null) module.Dispose();
			if (deltaTime != null) deltaTime.Dispose();
			if (op01Pfx != null) op01Pfx.Dispose();
			if (m_ProtectSL01 != null) m_ProtectSL01.Dispose();

			// Once Dispose has run, the finalizer is not run for this object.
			GC.SuppressFinalize(this);
		}
	}
}
