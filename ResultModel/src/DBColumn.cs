/*
 * Holds one column read from a database result: its name, its values as strings, a number at which
 * filling stops, and a tag naming the source table. Name, stop number and tag are fixed by the
 * constructor; only the Data list can change afterwards.
 */
using System.Collections.Generic;

namespace ResultModel
{
    /// <summary>
    /// データベース処理結果で取得したDataColumnを保持するクラス
    /// </summary>
    public class DBColumn
    {
        protected string m_ColumnName;//保持するdatacolumn名
        protected List<string> m_Data;//保持するdatacolumnのデータ
        protected double m_CancelCode;//詰め込み処理を中断する数値
        protected object m_Tag;//どのテーブルから取得したデータか保持する

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBColumn(string name,double cancel,object tag)
        {
            m_ColumnName = name;
            // Data starts as an empty list rather than null, so callers can add values straight
            // away.
            m_Data = new List<string>();
            m_CancelCode = cancel;
            m_Tag = tag;
        }

        public string ColumnName
        {
            get { return m_ColumnName; }
        }

        public List<string> Data
        {
            get { return m_Data; }
        }

        public double CancelCode
        {
            get { return m_CancelCode; }
        }

        public object Tag
        {
            get { return m_Tag; }
        }
    }
}
