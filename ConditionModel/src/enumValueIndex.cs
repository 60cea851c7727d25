/*
 * Each enum gives named index numbers that count up from zero in declaration order. Inserting,
 * removing or reordering a member shifts every later number.
 */
namespace ConditionModel
{
	/// <summary>
	/// CC-CV放電のValues番号(AbstractProfile.PROF_CC_CV_DCHG_*と同じ並び)
	/// </summary>
	public enum enumKiDisCCCV
	{
		Current = 0,
		Voltage,
		DchgTime,
		CVTime,
		MaxTemp,
		CurrCapa,
		ITCurrent,
		ITTime,
		RestTime,
		RestTemp,
		EnableExtRest,
		JudgeLifeEnable,
		CellCVVolt,
	}

	/// <summary>
	/// CC-CV充電のValues番号(AbstractProfile.PROF_CCCV_CHG_*と同じ並び)
	/// </summary>
	public enum enm_CC_CV_Param
	{
		ChgCurr = 0,
		CVVolt,
		ChgTime,
		CVTime,
		MaxTemp,
		ITCurr,
		ITTime,
		RestTime,
		RestTemp,
		RestTimeD,
		/// <summary>
		/// New members belong after CellCVVolt, so existing numbers stay the same.
		/// </summary>
		CellCVVolt,
	}

	/// <summary>
	/// 休止延長(DefaultEnum)のフラグ番号: 0 延長, 1 短縮
	/// </summary>
	public enum enumBitExtend
	{
		ExtendRest = 0,
		Terminate,
	}

	/// <summary>
	/// Module のValues番号
	/// </summary>
	public enum enumBordrate
	{
		DUTConfirmCombine = 0,
		Average,
	}
}
