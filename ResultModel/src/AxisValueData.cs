using System.Collections.Generic;

namespace ResultModel
{
    #region 縦横軸の座標データ
    public class AxisValueData
    {
        #region 変数及びｾｯﾀ・ｹﾞｯﾀ
        /// <summary>
        /// AxisValueData型のｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public AxisValueData()
        {
        }

        private List<float> yMaxList = new List<float>();
		/// <summary>
		/// The setter swaps the whole list. Anyone holding the old reference keeps the old list.
		/// </summary>
		public List<float> YMaxList
		{
			get { return yMaxList; }
			set { yMaxList = value; }
		}

		private List<float> yMinList = new List<float>();
		public List<float> YMinList
		{
			get { return yMinList; }
			set { yMinList = value; }
		}

        private List<float> baseCompData = new List<float>();
        /// <summary>
        /// 比較時間用データ(比較時間ﾃｷｽﾄ枠に収める下限OK ﾗｲﾝの比較時間ﾃﾞｰﾀ)
        /// </summary>
        public List<float> BaseCompData
        {
            // A read tops the list up to five 3f values, one per column, before returning. Later
            // reads add nothing once five entries are present.
            get
            {
                //縦幅の設定を行う(これを設定すれば5つの列分、縦幅を設定することができるで)
                for (int i = baseCompData.Count; i < 5; i++)
                {
					baseCompData.Add(3f);
                }
                return baseCompData;
            }
		}
        #endregion 変数及びｾｯﾀ・ｹﾞｯﾀ
        #region Ｘ軸
        private float xMax;
        public float XMax
        {
            get { return xMax; }
            set { xMax = value; }
        }

        private float xMin;
        public float XMin
        {
            get { return xMin; }
            set { xMin = value; }
        }
        #endregion Ｘ軸
    }
    #endregion 縦横軸の座標データ   
}
