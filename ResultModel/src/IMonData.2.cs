/*
 * Declares the contract for one monitoring sample, whose measured values are exposed three ways:
 * as display strings, as IKiValue objects and as floats. It also carries status, operation and
 * temperature objects, flags and a Bitmap for the charge level. A sample can be filled from raw
 * monitor bytes or copied from another sample through SetMonData, and cloned through IMonClone. It
 * can also be turned into a byte array and back through BinarySeriailze and BinaryDeSerialze.
 * Samples are comparable, serializable and disposable.
 */
using System;
using MelmeVo;
using System.Drawing;

namespace ResultModel
{
    public interface IMonData : IComparable<IMonData>, System.Runtime.Serialization.ISerializable,System.IDisposable
    {
        // 文字列メソッド//////////////////////////////////////////
        void BinaryDeSerialze(byte[] array);
        /// <summary>
        /// BinarySeriailze produces the byte form that BinaryDeSerialze takes back in.
        /// </summary>
        byte[] BinarySeriailze();

        bool Graph { get; set; }
        bool Special { get; set; }
        string State { get; set; }
        string Operation { get; }
        string Ah { get; }
        string Wh { get; }
        string Soc { get; }
        string SocBMS { get; }
        string ElapsedTime { get; }
        string Voltage { get; }
        string Current { get; }
        string Temperature { get; }
        string ChamberTemp { get; }

        string OpMaxVolt { get; }
        string OpMaxVoltTerm { get; }
        string OpMinVolt { get; }
        string OpMinVoltTerm { get; }

        /// <summary>
        /// Bitmap comes from System.Drawing, so implementers need that assembly.
        /// </summary>
        Bitmap SocImage { get; }
        bool Almflag { get; }

        //MonCount

        //ハイスピードモニタフラグ
        //ハイスピードモニタ付きパターンの繰り返し回数

        // KiValue メソッド////////////////////////////////////////
        IKiValue KiMonCount { get; }
        IKiValue KiHsMonflag { get; }
        IKiValue KiPatternRepeatNum { get; }
        IKiValue KiHsMon3flag { get; }

        MonStataus MonStataus { get; }
        MonStataus2 MonStataus2 { get; }      
        IKiValue KiMonStataus { get; } 
        MonOperation MonOperation { get; }

        IKiValue KiAh { get; }
        IKiValue KiWh { get; }
        IKiValue KiPower { get; }
        IKiValue KiSoc { get; }
        IKiValue KiSocBMS { get; }
        /// <summary>
        /// Unlike the other Ki members, elapsed time is settable, matching SetElapsedTime and the
        /// settable fElapsedTime.
        /// </summary>
        IKiValue KiElapsedTime { get; set; }
        IKiValue KiVoltage { get; }
        IKiValue KiCurrent { get; }
 
        MonTemperature MonTemperature { get; }
        IKiValue KiTemperature { get; }
        IKiValue KiOpMaxTemp { get; }
        IKiValue KiOpMinTemp { get; }

        IKiValue KiOpMaxVolt { get; }
        IKiValue KiOpMinVolt { get; }
        IKiValue KiGroupMaxVoltage { get; }
		IKiValue KiGroupMinVoltage { get; }

        IKiValue KiGroupMaxVoltagePFXSlotNo { get; }
        IKiValue KiGroupMaxVoltageSLNo { get; }
        IKiValue KiGroupMaxVoltageSLSlotNo { get; }
        IKiValue KiGroupMaxVoltageTermNo { get; }

        IKiValue KiGroupMinVoltagePFXSlotNo { get; }
        IKiValue KiGroupMinVoltageSLNo { get; }
        IKiValue KiGroupMinVoltageSLSlotNo { get; }
        IKiValue KiGroupMinVoltageTermNo { get; }

        // クローンメソッド////////////////////////////////////////
        IMonData IMonClone(); 

        /// <summary>
        /// Polarity can be set both through this property and through SetCurrPol.
        /// </summary>
        bool CurrPol { get; set; }
        bool IsRest { get; }

        void SetElapsedTime(int t);

        //ユーザー用メソッド
        int Command { get; }

        /// <summary>
        /// Float members are the numeric counterparts of the string and Ki members with matching
        /// names.
        /// </summary>
        float fAh { get; }
        float fWh { get; }
        float fCurrent { get; }
        float fElapsedTime { get; set; }
        float fPower { get; }
        float fTemperature { get; }
        float fVoltage { get; }
        float fChamberTemperature { get; set; }
        float fSoc { get; }
        float fSocBMS { get; }
        float fOpMaxVolt { get; }
        float fOpMinVolt { get; }
        bool IOErr { get; set; }

        /// <summary>
        /// One overload loads a sample from raw monitor bytes, the other from an existing IMonData.
        /// </summary>
        void SetMonData(byte[] byte_mondata);
        void SetMonData(IMonData m);
        IMonData GetMonData(int n);

        void SetCurrPol(bool pol);

    }
}
