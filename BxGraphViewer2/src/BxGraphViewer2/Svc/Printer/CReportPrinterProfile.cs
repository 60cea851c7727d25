/*
 * Builds the report data as general, condition and result tables drawn from the current project,
 * then serves them in the order result, general, condition, skipping any that are turned off.
 * GetFirstTableName picks the first enabled table. GetNextTableName stays on a table until the
 * shared row counter reaches its row count, then resets the counter and moves to the next enabled
 * table. An empty string means there is nothing left to print. Result and general are on by
 * default, condition is off.
 */
using System;
using System.Data;

using ResultModel;
using ConditionModel;

namespace BxGraphViewer2.Svc.Printer {
	/// <summary>
	/// 帳票印刷用のクラス
	/// </summary>
	public class CReportPrinterProfile : AReportPrinter {
		public const bool InitEnableResult = true;
		public const bool InitEnableGeneral = true;
		public const bool InitEnableCondition = false;

		private bool _EnableResult;
		private bool _EnableGeneral;
		private bool _EnableCondition;


		//
		// PROPERTY
		//
		public bool EnableResult {
			get { return _EnableResult; }
			set { _EnableResult = value; }
		}
		public bool EnableGeneral {
			get { return _EnableGeneral; }
			set { _EnableGeneral = value; }
		}
		public bool EnableCondition {
			get { return _EnableCondition; }
			set { _EnableCondition = value; }
		}

		public CReportPrinterProfile() {
			_EnableResult = InitEnableResult;
			_EnableGeneral = InitEnableGeneral;
			_EnableCondition = InitEnableCondition;
		}


		//==========================================================================================
		// お約束のメソッド
		//==========================================================================================
		// 先頭のテーブル名を取得
		protected override string GetFirstTableName() {
			if( _EnableResult ) {
				return msgtxt.STR_PRINT_RESULT;
			}
			if( _EnableGeneral ) {
				return msgtxt.STR_PRINT_GENERAL;
			}
			if( _EnableCondition ) {
				return msgtxt.STR_PRINT_CONDITION;
			}
			// "" is returned when all three tables are off.
			return "";
		}

		// 次のテーブル名を取得
		protected override string GetNextTableName( string nowTableName ) {
			string retval = nowTableName;

			// 現在のテーブル名から、行番号がカウントして、テーブル行数以上になったら
			if( _RowCount >= _DataSet.Tables[ nowTableName ].Rows.Count ) {
				// 次のテーブル名を取得
				_RowCount = 0;
				if( msgtxt.STR_PRINT_RESULT == nowTableName ) {
					if( _EnableGeneral ) {
						retval = msgtxt.STR_PRINT_GENERAL;
					}
					else if( _EnableCondition ) {
						retval = msgtxt.STR_PRINT_CONDITION;
					}
					else {
						retval = "";
					}
				}
				else if( msgtxt.STR_PRINT_GENERAL == nowTableName ) {
					if( _EnableCondition ) {
						retval = msgtxt.STR_PRINT_CONDITION;
					}
					else {
						retval = "";
					}
				}
				else if( msgtxt.STR_PRINT_CONDITION == nowTableName ) {
					// Condition is the last in the order, so nothing follows it.
					retval = "";
				}
				else {
					retval = "";
				}
			}

			return retval;
		}

		// 出力データの作成
		protected override DataSet CreateDataSet() {
			DataSet retval = new DataSet();

			// 各テーブル
			LifeData life = _Svc.CurrentProject;
			if( life == null || life.condition == null ) {
				return retval;
			}
			// The general table needs only the project conditions, so it is built even when no
			// result file is present.
			_Svc.CreateGeneralTable( retval, msgtxt.STR_PRINT_GENERAL, _Svc.CurrentProject.condition );
			B3kResultFile result = _Svc.GetCurrentResultData();
			if( result == null ) {
				return retval;
			}
			_Svc.CreateConditionTable( retval, msgtxt.STR_PRINT_CONDITION, result.ProfileContainer.Profile.GetSettingList() );
			// The result table uses the entry for the current cycle number.
			B3kResult data = _Svc.CurrentProject.resultData[ _Svc.CycleNo ];
			if( data == null ) {
				return retval;
			}
			_Svc.CreateResultTable( retval, msgtxt.STR_PRINT_RESULT, ( (AbstractResult)data ).GetResultList() );

			return retval;
		}
	}
}
