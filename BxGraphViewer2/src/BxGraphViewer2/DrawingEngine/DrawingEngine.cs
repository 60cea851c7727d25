/*
 * Shared enums and progress-callback delegates for the drawing engine: axis kinds, Y-axis slots,
 * draw command kinds and display options.
 */
using System.Drawing;

namespace BxGraphViewer2.DrawingEngine {
	/// <summary>
	/// X_ members name horizontal axes and Y_ members name vertical ones. Y_None comes first, so a
	/// default EAxisType value is Y_None.
	/// </summary>
	public enum EAxisType {
		Y_None,

		X_Time,
		X_Ah,
		X_Wh,

		Y_Volt,
		Y_Current,
		Y_Temp,
		Y_Power,
		Y_Ah,
		Y_Wh,
		Y_Soc,
		Y_SocBms,
		Y_CellVolt,
		Y_CellTemp,
		Y_Chamber,

		X_IvCurrent,
		Y_IvResistance,
		Y_IvDeltaVoltage,

		X_LifeCycle,
		Y_LifeAh,
		Y_LifeWh,
		Y_LifeTime,
		Y_LifeEndCellVolt,
		Y_LifeEndCellTemp,
		Y_LifeEndCellUbVolt,
		Y_LifeEndVolt,
		Y_LifeEndCurr,
		Y_LifeEndTemp,
		Y_LifeEndSoc,
		Y_LifeAhRatio,
		Y_LifeWhRatio,
		Y_LifeTimeRatio,
		Y_LifeEndCellVoltRatio,
		Y_LifeEndCellTempRatio,
		Y_LifeEndCellUbVoltRatio,
		Y_LifeEndVoltRatio,
		Y_LifeEndCurrRatio,
		Y_LifeEndTempRatio,
		Y_LifeEndSocRatio,
	}

	/// <summary>
	/// None is 0, so Y1 to Y4 map to 1 to 4. CDrawAll reads these four slots from CAxisYCollection.
	/// </summary>
	public enum EAxisYNum {
		None,
		Y1,
		Y2,
		Y3,
		Y4,
	}

	public enum ECapacityUnit {
		None,
		G,
		L,
	}

	public enum ECurrentPolarity {
		ChgUp_DisDown,
		ChgDown_DisUp,
		ChgUp_DisUp,
	}

	public enum ECursorType {
		A,
		B
	}

	public enum EDrawCommandType {
		DrawAll,
		DrawYAxis,
		DrawComment,
		DrawStrongWave,
		AnchorMoveStart,
		AnchorMoving,
		AnchorMovingZoomPoint,
		AnchorMoveEnd,
		CommentMoveStart,
		CommentMoving,
		CommentMoveEnd,
		CursorForceMove,
		CursorMoveStart,
		CursorMoving,
		CursorMoveEnd,
		Resize,
		Paint,
		XZoomIn,
		XZoomOut,
		YUp,
		YDown,
		YZoom,
	}

	public enum ELevel {
		Project,
		Seq,
		SeqRep,
	}

	/// <summary>
	/// Progress callbacks: DInitDrawProgress takes a range and a starting value,
	/// DUpdateDrawProgress takes a new value, and DEndDrawProgress takes nothing.
	/// </summary>
	public delegate void DEndDrawProgress();

	public delegate void DInitDrawProgress( int min, int max, int value );

	/// <summary>
	/// None is declared last, so its value is 10, and a default EResolutionType is Volt rather than
	/// None.
	/// </summary>
	public enum EResolutionType {
		Volt,
		Curr,
		Reg,
		Temp,
		Power,
		Ah,
		Wh,
		Rate,
		Time,
		Cycle,
		None
	}

	public enum ESamplingMarkerType {
		Rectangle,
		Triangle,
		Cross,
		FillEllipse,
	}

	public enum ETimeUnit {
		HMin,
		MinS,
		Min,
		S,
	}

	public delegate void DUpdateDrawProgress( int value );
}
