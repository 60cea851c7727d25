/*
 * Declares what the chamber controller and its models share: state enums, a set of event codes,
 * observer interfaces and the per-channel model contract. An IObservable passes each PfxEvent to
 * the observers added with AddObserver by calling their UpDate, and both calls report a bool.
 * Implementations of IPfx2121Model exchange raw commands, monitoring data, results and profiles
 * keyed by a channel number, and they expose an IOError flag.
 */
using System;
using ConditionModel;
using ResultModel;

namespace PfxControl
{
    /// <summary>
    /// 状態遷移とModelの状態を結びつける
    /// </summary>
    public enum ChamberState
    {
        IDLE = 0,
        SYNC = 1,
        WAIT_TEMP = 2, 
        WAIT_TIME = 3,
        RUN = 4,
        PAUSE = 5,
        ALM = 6,
    };

    /// <summary>
    /// 恒温槽のサンプリングの状態を表現する
    /// </summary>
    public enum EventCode
    {
        UPDATE_TIMER = 0,
        SENDMON_TIMER = 1,
        HSMON_TIMER = 2,
        SET_IDLE = 3,
        SET_STANDBY = 4,
        DO_RUN = 5,
        DO_WAIT_NEXT = 6,
        DO_SYNC_NEXT = 7,
        DO_CONTINUE_AT = 8,
        DO_CONTINUE_NEXT = 9,
        DO_STOP_NEXT = 10,
        DO_STOP_NOW = 11,
        DO_RESET = 12,
        DO_ALM = 13,
        DO_ALM_PASE = 14,
        DO_PAUSE = 15,
        SEND_PROFILE = 16,
        NoEvent = 17,
        History = 18,
    }

    /// <summary>
    /// ModelのPfxState列挙体
    /// </summary>
    public enum PfxState
    {
        /// <summary>
        /// Values are implicit, so IDLE is 0 and each later member counts up by one, ending with
        /// UNREADY at 10. Inserting or reordering members shifts every value that follows.
        /// </summary>
        IDLE = 0,
        STANDBY,
        BEFORE_SYNC,
        RUN,
        PAUSE,
        AFTER_SYNC,
        END,
        ALM,
        // ユニットの状態が不明、ローカル操作中、準備未完了（ハードプロテクト画面で設定不可の行）
        UNKNOWN,
        LOCAL,
        UNREADY
    }

    /// <summary>
    /// ModelのPfxDCState列挙体
    /// </summary>
    public enum PfxDCState
    {
        /// <summary>
        /// CHG through DIS_SYNC run from 0 to 5, with the charge states first and the matching
        /// discharge states after them.
        /// </summary>
        CHG = 0,
        CHG_REST,
        CHG_SYNC,
        DIS,
        DIS_REST,
        DIS_SYNC
    }

    /// <summary>
    /// Observableのインターフェイス
    /// </summary>
    public interface IObservable
    {
        // observers呼出用関数
        bool NotifyObservers(PfxEvent pfxEvent);

        // observers登録関数
        void AddObserver(IObserver pfxModel);

    }

    /// <summary>
    /// Observerインターフェイス
    /// </summary>
    public interface IObserver
    {
        // update呼出用関数
        bool UpDate(PfxEvent pfxEvent);
    }

    /// <summary>
    /// 恒温槽のModelが実装するインターフェイス
    /// </summary>
    public interface IPfx2121Model : IDisposable
    {
        /// <summary>
        /// Takes a channel and the raw request bytes and returns the raw reply bytes.
        /// </summary>
        byte[] SendRecevCommand(int ch, byte[] send);
        void RcvMonData(int ch, IMonData mon);
        void RcvMonData2(int ch, MonData2 mon);
        void RcvMonhsData(int ch, MonDataHs hsmon);
        void RcvResData(int ch, DisResult res);
        void RcvResData(int ch, ChgResult res);
        void RcvResData(int ch, B3kResult res);
        void SendProfile(int ch, IProfile profile);
        void SendMonData2ChX(int ch, MonData2 mon);
        void RcvMonData2ChX(int ch, MonData2 mon);
        void SendMonDataHs2ChX(int ch, MonDataHs monhs);
        void RcvMonDataHs2ChX(int ch, MonDataHs monhs);

        bool IOError { get; }
    }
}
