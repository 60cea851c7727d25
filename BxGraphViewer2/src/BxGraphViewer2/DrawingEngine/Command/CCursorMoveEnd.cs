/*
 * Finishes a cursor drag by snapping the cursor to a wave on the X axis. The mouse position is
 * turned into an axis value and matched to a wave of the first collection. That wave's key is then
 * mapped back to a plot X before the cursor layer is redrawn and the buffer shown.
 */
using System;
using System.Collections.Generic;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.DrawingEngine.Plotter;

namespace BxGraphViewer2.DrawingEngine.Command
{
public class CCursorMoveEnd : ADrawCommand
{
	private CABCursor _Cursor;
	public CCursorMoveEnd(string sender, CABCursor cursor) : base(sender, EDrawCommandType.CursorMoveEnd)
	{
		_Cursor = cursor;
	}

	protected override void DoAction(CCanvasHelperParam param)
	{
		if (_Cursor != null) {
			double keyData;
			double ratio;
			IWaveData nearWave = null;

			IAxisX xAxis = param.Canvas.AxisX;
			CWavePlotter plotter = param.Canvas.WavePlotter;

			keyData = xAxis.GetValue(plotter, _Cursor.X);
			List<IWaveData> list = xAxis.GetAllWaveDataList(xAxis.Collection[0]);
			nearWave = xAxis.GetWaveData(keyData, list);
			if (nearWave == null)
			{
				nearWave = list[0];
			}

			// The wave's own key is used rather than the mouse value, so the cursor lands exactly
			// on a data point.
			keyData = xAxis.GetKeyDataMin(nearWave);
			ratio = xAxis.GetRatio(keyData);

			ratio = plotter.GetPointX(ratio);
			_Cursor.MoveFromMouce(ratio);
			_Cursor.Selected = false;
			param.Canvas.DrawCursorLayer(false, true);
			param.Canvas.Paint(param.Buffer.Graphics);
			param.Buffer.Refresh();
		}
	}
}
}
