/*
 * Holds one point of the cycle capacity graph: an X value and four Y values. Each value is kept
 * twice, as text formatted once in the constructor and as a float. The float properties can be
 * changed later but the text properties cannot, so after a setter runs the two views of a value
 * can disagree.
 */
using System;
using ConditionModel;
using MelmeVo;
using log4net;

namespace ResultModel
{
    #region 容量推移グラフ用

    /** =====================================================================
     * サイクルの容量推移のグラフ用データクラス
     * @class   容量推移グラフ用データ保持クラス
     * @date    2014.02.03    
     * @version 1.0.0
     */
    public class LifeRec
    {
        /// <summary>
        /// Each double is formatted with the current culture before it is narrowed to float, so the
        /// text keeps full double precision; for example 0.1 stays "0.1" while the float holds the
        /// nearest single value.
        /// </summary>
        public LifeRec(double x, double y1, double y2, double y3, double y4)
        {
            this._XAxis = x.ToString();
            this._Y1Axis = y1.ToString();
            this._Y2Axis = y2.ToString();
            this._Y3Axis = y3.ToString();
            this._Y4Axis = y4.ToString();
            this._XData = (float)x;
            this._Y1Data = (float)y1;
            this._Y2Data = (float)y2;
            this._Y3Data = (float)y3;
            this._Y4Data = (float)y4;
        }

        /// <summary>
        /// Read-only text forms, fixed at construction and never refreshed from the float fields.
        /// </summary>
        private String _XAxis;
        private String _Y1Axis;
        private String _Y2Axis;
        private String _Y3Axis;
        private String _Y4Axis;
        private float _XData;
        private float _Y1Data;
        private float _Y2Data;
        private float _Y3Data;
        private float _Y4Data;

        public String XAxis
        {
            get { return this._XAxis; }
        }

        public String Y1Axis
        {
            get { return this._Y1Axis; }
        }

        public String Y2Axis
        {
            get { return this._Y2Axis; }
        }

        public String Y3Axis
        {
            get { return this._Y3Axis; }
        }

        public String Y4Axis
        {
            get { return this._Y4Axis; }
        }

        /// <summary>
        /// Setting XData or any YnData changes only the float; the matching text property keeps its
        /// original value.
        /// </summary>
        public float XData
        {
            get { return this._XData; }
            set { _XData = value; }
        }

        public float Y1Data
        {
            get { return this._Y1Data; }
            set { _Y1Data = value; }
        }

        public float Y2Data
        {
            get { return this._Y2Data; }
            set { _Y2Data = value; }
        }

        public float Y3Data
        {
            get { return this._Y3Data; }
            set { _Y3Data = value; }
        }

        public float Y4Data
        {
            get { return this._Y4Data; }
            set { _Y4Data = value; }
        }
    }
}

    #endregion
