/*
 * Holds the thumbnail data for one channel: the channel number, the step counters and a
 * ProfileData that stores the monitor samples. The counter setters write each value to the
 * ProfileData and to a local copy, and the IsMatch methods compare against those local copies.
 * Each SetDataMatch method checks one of those comparisons and appends a list of monitor data only
 * on a match. Serialization writes the counters and the ProfileData under fixed keys, which the
 * protected constructor reads back.
 */
using System;
using System.Collections.Generic;
using MelmeVo;
using log4net;
using ConditionModel;
using System.Runtime.Serialization;

namespace ResultModel
{
    #region サムネールデータ

    /** =====================================================================
     * @class   サムネールデータ
     * @date    2014.02.13
     * @date    2014.02.27
     * @version 1.0.1
     */
    [Serializable()]
    public class SumnailData : ISerializable, IDisposable
    {
        private int modelID;             // 機種ID(シリアライズ時にも利用)
        private MelmeVo.Pfx2500 pfx;   // 本機の設定情報用参照オブジェクト

        public SumnailData()
        {
        }

        /// <summary>
        /// Creates the ProfileData with a back-reference to this object and the purge count.
        /// </summary>
        public SumnailData(Int32 ch, MelmeVo.Pfx2500 pfx2500Info, int purgeCount)
        {
            pfx = pfx2500Info;
            this._ch = ch;
            modelID = pfx2500Info.ModelID;
            // Only this constructor creates a ProfileData. The parameterless one leaves it null,
            // so the delegating members throw until the ProfileData property is assigned.
            _ProfileData = new ProfileData(this, purgeCount);

        }

        /// <summary>
        /// Reads back the keys written by GetObjectData. The model id and the Pfx2500 reference are
        /// not restored: modelID is 0 and pfx stays null until Pfx2500Info is set.
        /// </summary>
        protected SumnailData(SerializationInfo info, StreamingContext context)
        {
            // The "ModelID" string that GetObjectData writes is not read back here.
            modelID = 0;
            _ch = (Int32)info.GetValue("CH", typeof(Int32));
            _totalCount = (UInt32)info.GetValue("totalCount", typeof(UInt32));
            _seqNo = (UInt32)info.GetValue("seqNo", typeof(UInt32));
            _profileNo = (UInt32)info.GetValue("profileNo", typeof(UInt32));
            _repeatCount = (UInt32)info.GetValue("retaetCount", typeof(UInt32));
            _ProfileData = (ProfileData)info.GetValue("ProfileData", typeof(ProfileData));
            
        }

        /** 参照オブジェクトの情報を更新する*/
        public MelmeVo.Pfx2500 Pfx2500Info
        {
            get { return pfx; }
            // Sets the reference here and in the ProfileData, so both use the same Pfx2500; this
            // throws if there is no ProfileData.
            set 
            { 
                this.pfx = value;
                this._ProfileData.Pfx2500Info = pfx;
            }
        }

        public double GetTotalElapsedTime()
        {
            return _ProfileData.GetTotalElapsedTime();
        }

        /// <summary>
        /// Copies the four counters from the given ProfileData into the local fields only, without
        /// writing them back to any ProfileData.
        /// </summary>
        private void UpDateCount(ProfileData profileData)
        {
            this._totalCount = profileData.TotalNo;
            this._seqNo = profileData.SeqNo;
            this._profileNo = profileData.ProfNo;
            this._repeatCount = profileData.Repeat;
        }

        public void Prune()
        {
            _ProfileData.Prune();
        }

        private Int32 _ch;
        private UInt32 _totalCount;
        private UInt32 _seqNo;
        private UInt32 _profileNo;
        private UInt32 _repeatCount;
        private ProfileData _ProfileData;

        public Int32 ChNo
        {
            get { return _ch; }
            // The ProfileData is set first, and the value of that assignment then goes to the
            // local field, so the two match.
            set { _ch = _ProfileData.ChNo = value; }
        }

        public UInt32 TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = _ProfileData.TotalNo = value; }
        }

        public UInt32 SeqNo
        {
            get { return _seqNo; }
            set { _seqNo = _ProfileData.SeqNo = value; }
        }

        public UInt32 ProfileNo
        {
            get { return _profileNo; }
            set { _profileNo = _ProfileData.ProfNo = value; }
        }

        public UInt32 RepeatCount
        {
            get { return _repeatCount; }
            set { _repeatCount = _ProfileData.Repeat = value; }
        }

        /// <summary>
        /// Replacing the ProfileData does not refresh the local counters, so IsMatch keeps using
        /// the old values.
        /// </summary>
        public ProfileData ProfileData
        {
            get { return _ProfileData; }
            set { _ProfileData = value; }
        }

        /// <summary>
        /// Number of monitor samples the ProfileData holds.
        /// </summary>
        public uint SumnailCount
        {
            get { return _ProfileData.MonDataCount; }
        }

        /// <summary>
        /// Appends through AddMonDataWithOutGr. SetData, below, goes through AddMonData instead.
        /// </summary>
        public void SetMonData(IMonData mon)
        {
            _ProfileData.AddMonDataWithOutGr(mon);          
        }

        public bool IsMatchTotalCount(uint totalCount)
        {
            return (this._totalCount == totalCount);
        }

        /// <summary>パラメータseqNo と本クラスの持つ工程番号を比較します。</summary>
        /// <param name="seqNo">比較対象の工程番号</param>
        /// <returns><c>true</c> 工程番号が等しい、または<c>false</c>等しくない</returns>
        public bool IsMatch(uint seqNo)
        {
            return (this._seqNo == seqNo);
        }

        /// <summary>パラメータの工程番号、プロファイル番号、繰り返し回数を本クラスの持つ
        /// 同番号の変数と比較します。</summary>
        /// <param name="seqNo">比較対象の工程番号</param>
        /// <param name="ProfileNo">比較対象のプロファイル番号</param>
        /// <param name="RetaetCount">比較対象の繰り返し回数</param>
        /// <returns>すべて等しい = <c>true</c>/そうでない = <c>false</c></returns>
        public bool IsMatch(uint seqNo, uint ProfileNo, uint RetaetCount)
        {
            // Matches only when all three counters are equal; the two-argument overload leaves out
            // the repeat count.
            return this._seqNo == seqNo && 
                this._profileNo == ProfileNo &&
                this._repeatCount == RetaetCount;
        }

        public bool IsMatch(ConditionModel.IProfile profData)
        {
            return this._seqNo == profData.SeqNo &&
                this._profileNo == profData.ProfNo &&
                this._repeatCount == profData.Repeat;
        }

        public bool IsMatch(uint seqNo, uint ProfileNo)
        {
            return this._seqNo == seqNo &&
                this._profileNo == ProfileNo;
        }

        public bool IsMatchSeq(uint seqNo)
        {
            return this._seqNo == seqNo;
        }

        public bool IsMatchProfile(uint ProfileNo)
        {
            return this._profileNo == ProfileNo;
        }

        /// <summary>
        /// Adds each item in list order and passes null or 0 for every optional argument; an empty
        /// list adds nothing.
        /// </summary>
        public void SetData(List<MonData> mon, bool isOpenAir)
        {
            for (int i = 0; i < mon.Count; i++)
            {
                // Gives every item the same open-air flag.
                this._ProfileData.AddMonData(mon[i], null, null, null, 0, 0, isOpenAir);
            }            
        }

        /// <summary>
        /// When the counter does not match, the list is ignored and nothing is added.
        /// </summary>
        public void SetDataMatchTotalCount(List<MonData> mon, uint totalCount, bool isOpenAir)
        {
            if (IsMatchTotalCount(totalCount))
            {
                SetData(mon, isOpenAir);
            }
        }

        public void SetDataMatch(List<MonData> mon, uint seqNo, uint ProfileNo, uint RetaetCount, bool isOpenAir)
        {
            if (IsMatch(seqNo, ProfileNo, RetaetCount))
            {
                SetData(mon, isOpenAir);
            }
        }

        public void SetDataMatch(List<MonData> mon, uint seqNo, uint ProfileNo, bool isOpenAir)
        {
            if (IsMatch(seqNo, ProfileNo))
            {
                SetData(mon, isOpenAir);
            }
        }

        public void SetDataMatchSeq(List<MonData> mon, uint seqNo, bool isOpenAir)
        {
            if (IsMatchSeq(seqNo))
            {
                SetData(mon, isOpenAir);
            }
        }

        public void SetDataMatchProfile(List<MonData> mon, uint ProfileNo, bool isOpenAir)
        {
            if (IsMatchProfile(ProfileNo))
            {
                SetData(mon, isOpenAir);
            }
        }


        public void SetCurrPol(bool pol)
        {
            this._ProfileData.SetCurrPol(pol);
        }

        /// <summary>
        /// Writes the key names that the protected constructor reads, including the "retaetCount"
        /// spelling, so renaming a key breaks reading data serialized earlier.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ModelID", String.Format("ID_{0}", modelID), typeof(string));
            info.AddValue("CH", this._ch, typeof(Int32));
            info.AddValue("totalCount", this._totalCount, typeof(UInt32));
            info.AddValue("seqNo", this._seqNo, typeof(UInt32));
            info.AddValue("profileNo", this._profileNo, typeof(UInt32));
            info.AddValue("retaetCount", this._repeatCount, typeof(UInt32));
            // Writes the ProfileData as a nested object, so it also has to be serializable.
            info.AddValue("ProfileData", this._ProfileData, typeof(ProfileData));
        }

        #region IDisposable メンバ
        /// <summary>
        /// The finalizer runs the same cleanup as an explicit Dispose.
        /// </summary>
        ~SumnailData()
        {
            Dispose();
        }

        /// <summary>
        /// Disposes the ProfileData, which this object owns, but only drops the Pfx2500 reference.
        /// A second call skips the already-null ProfileData.
        /// </summary>
        public void Dispose()
        {
            if (this._ProfileData != null)
            {
                _ProfileData.Dispose();
                _ProfileData = null;
            }
            pfx = null;
            GC.SuppressFinalize(this);
        }

        #endregion
    }
    #endregion
}
