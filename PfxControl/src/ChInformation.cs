/*
 * Holds one event record: when it happened, its category and its detail, all as strings, with the
 * time stamped when the object is constructed.
 */
using System;

namespace PfxControl
{
	/// <summary>
	/// 異常情報格納用のクラス
	/// </summary>
	public class ChInformation
	{
        private string _DateTime;   // イベント発生日時
        private string _Category;   // イベント種別
        private string _Information;   // イベント詳細

        /// <summary>イベント発生日時</summary>
        public string DateTime
        {
            get { return _DateTime; }
		    set { _DateTime = value; }
        }

        /// <summary>イベント種別</summary>
        public string Category
        {
            get { return _Category; }
		    set { _Category = value; }
        }

        /// <summary>イベント詳細</summary>
        public string Information
        {
            get { return _Information; }
		    set { _Information = value; }
        }

        /// <summary>
        /// ChInformationを作成する
        /// </summary>
        /// <param name="cate">イベント種別</param>
        /// <param name="info">イベント詳細</param>
        public ChInformation(string cate, string info)
        {
            // System is spelled out because inside this class the bare name DateTime refers to the
            // string property. ToString uses the current culture's default format, so the stored
            // text varies with the machine's locale.
            _DateTime = System.DateTime.Now.ToString();
            _Category = cate;
            _Information = info;
        }
	}
}
