/*
 * Builds a graph series whose slots keep a point plus the lowest and highest Y seen. SetData folds
 * each Y into the current slot's band but moves to a new slot only when X exceeds the last stored
 * X. Repeated X values therefore widen the band instead of adding points. GetMinPoint and
 * GetMaxPoint walk slots with their own cursors and map them to screen points through the
 * inherited GetPoint and scaling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MelmeVo;

namespace ResultModel
{
    public class MinMaxStraightGraphData : AbstractGraphData
    {
        private float[] _Min;
        private float[] _Max;

        private int RcntMin;
        private int RcntMax;

        public MinMaxStraightGraphData(Axis x, Axis y, int cnt)
        {
            _Samnail = new System.Single[100];

            _XAxis = x;
            _YAxis = y;

            _Data = new GraphData[cnt];
            _Min = new System.Single[cnt];
            _Max = new System.Single[cnt];

            Rcnt = 0;
            RcntMin = 0;
            RcntMax = 0;
            Wcnt = 0;

            LastXData = 0;

            _GtaphType = GtaphType.STRAIGHT_LINE_MIN_MAX;

            // Starting min at MaxValue and max at MinValue makes a slot's first Y replace both.
            for (int i = 0; i < cnt; i++)
            {
                _Min[i] = System.Single.MaxValue;
                _Max[i] = System.Single.MinValue;
            }
        }

        public override void SetData(GraphData data)
        {
            if (_Max[Wcnt] < data.Y)
            {
                _Max[Wcnt] = data.Y;
            }
            if (_Min[Wcnt] > data.Y)
            {
                _Min[Wcnt] = data.Y;
            }



            // With Wcnt at 0 this compares against slot 0 itself, which starts as (0,0). For
            // example, a first point X=0 only updates slot 0's band, while X=1 is stored and Wcnt
            // becomes 1.
            if (_Data[Wcnt > 0 ? Wcnt - 1 : 0].X < data.X)
            {
                _Data[Wcnt] = data;
                Wcnt++;
            }


        }

        public override void SetData(float x, float y)
        {
            GraphData p;
            p.X = x;
            p.Y = y;

            SetData(p);
        }           



        public Nullable<Point> GetMinPoint()
        {

            GraphData d;
            d.X = this._Data[RcntMin].X;
            d.Y = this._Min[RcntMin];

            // Reading advances the cursor, and the int overload first moves it.
            RcntMin++;

            return GetPoint(_zeroPoint, _magX, _magY, d);
        }

        public Nullable<Point> GetMinPoint(int cnt)
        {
            RcntMin = cnt;
            return this.GetMinPoint();
        }

        public Nullable<Point> GetMaxPoint()
        {

            GraphData d;
            d.X = this._Data[RcntMax].X;
            d.Y = this._Max[RcntMax];

            RcntMax++;

            return GetPoint(_zeroPoint, _magX, _magY, d);
        }

        public Nullable<Point> GetMaxPoint(int cnt)
        {
            RcntMax = cnt;
            return this.GetMaxPoint();
        }
    }
}
