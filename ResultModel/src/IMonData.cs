/*
 * Declares the contract every monitor-data record meets: comparable to other records, serializable
 * through ISerializable, and disposable. Members expose the same readings in parallel forms
 * (display strings, IKiValue slots and float values). It also includes the IncTime methods, which
 * advance a simulated charge, discharge or pattern run one tick per call, and the SetMonData
 * overloads that load data.
 */
namespace ResultModel
{
    using MelmeVo;
    using ConditionModel;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// AbstractMondata meets IComparable by comparing voltages and leaves GetObjectData, which
    /// ISerializable requires, abstract.
    /// </summary>
    public interface IMonData : IComparable<IMonData>, ISerializable, IDisposable
    {
        void BinaryDeSerialze(byte[] array);
        byte[] BinarySeriailze();
        /// <summary>
        /// Each IncTime call advances one tick; in AbstractMondata a null profile makes the call
        /// return with nothing changed.
        /// </summary>
        void IncTimeChgCC(double dCapa, ProfileChgCC profileChgCC, B3kResult chgResult);
        void IncTimeChgCCCV(double dCapa, ProfileChgCCCV profileChgCCCV, B3kResult chgResult);
        void IncTimeDisCC(double dCapa, ProfileDisCC profileDisCC, B3kResult disResult);
        void IncTimePattern(double dCapa, ProfilePattern profilePatCC, B3kResult disResult);
        void SetCurrPol(bool pol);
        void SetElapsedTime(int t);
        void SetMonData(byte[] byte_mondata);
        void SetMonData(IMonData m);

        int Command { get; }

        bool CurrPol { get; set; }

        string Soc { get; set; }

        string SocBMS { get; set; }

        float fChamberTemperature { get; set; }

        bool Graph { get; set; }

        bool Almflag { get; set; }

        bool Special { get; set; }

        int OffsetTime { get; set; }

        string ElapsedTime { get; set; }

        string Current { get; set; }

        string Voltage { get; set; }

        string Temperature { get; set; }

        string Ah { get; set; }

        string Wh { get; set; }

        string Operation { get; set; }

        string State { get; set; }

        float fAh { get; }

        float fCurrent { get; }

        float fElapsedTime { get; set; }

        /// <summary>
        /// In AbstractMondata reading fPower also writes the power slot, so KiPower holds the
        /// current × voltage product only after fPower has been read.
        /// </summary>
        float fPower { get; }

        float fSoc { get; }

        float fTemperature { get; }

        float fVoltage { get; }

        float fWh { get; }

        System.Drawing.Bitmap SocImage { get; }

        IKiValue KiMonCount { get; set; }

        IKiValue KiCurrent { get; set; }

        IKiValue KiHsMonflag { get; set; }

        IKiValue KiMonStataus { get; set; }

        IKiValue KiOpMaxTemp { get; set; }

        IKiValue KiOpMinTemp { get; set; }

        IKiValue KiOperation { get; set; }

        IKiValue KiPatternRepeatNum { get; set; }

        IKiValue KiPower { get; }

        /// <summary>
        /// AbstractMondata returns its backing array itself, not a copy.
        /// </summary>
        IKiValue[] kiValues { get; }

        IKiValue KiSoc { get; set; }

        IKiValue KiSocBMS { get; set; }

        IKiValue KiHsMon3flag { get; set; }

        IKiValue KiElapsedTime { get; set; }

        IKiValue KiTemperature { get; set; }

        IKiValue KiVoltage { get; set; }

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

        MonOperation MonOperation { get; }

        /// <summary>
        /// AbstractMondata's public MonStataus property is typed MonStataus2, so this member is
        /// reached only through the interface.
        /// </summary>
        MonStataus MonStataus { get; }

        MonStataus2 MonStataus2 { get; }

        MonTemperature MonTemperature { get; set; }

        string OpInfoofSlot1 { get; set; }

        string OpInfoofSlot2 { get; set; }

        string OpInfoofSlot3 { get; set; }

        string OpKindofSlot1 { get; set; }

        string OpKindofSlot2 { get; set; }

        string OpKindofSlot3 { get; set; }

        string OpMaxTemp { get; set; }

        string OpMaxVolt { get; }

        string OpMaxVoltTerm { get; }

        string OpMinTemp { get; set; }

        string OpMinVolt { get; }

        string OpMinVoltTerm { get; }
    }
}
