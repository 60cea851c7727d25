/*
 * Declares the ProtecrtType enumeration of protection kinds and the IProfile contract that extends
 * IConditionModel. IProfile gathers a profile's descriptive data, its loading from binding sources
 * and dao records, its link and jump chaining, its byte and setting-list output, and its drawing
 * and hit testing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using MelmeVo;

namespace ConditionModel
{
	/// <summary>
	/// TYPE_NONE comes first, so it takes the value zero and is what a default ProtecrtType holds.
	/// </summary>
	public enum ProtecrtType
	{
		TYPE_NONE,
		//PFX2500
		PFX2500_OVP,
		PFX2500_UVP,
		PFX2500_OTP,
		PFX2500_OCP,
		PFX2500_OAH,
		//OP-01
		OP01_OVP,
		OP01_UVP,
		OP01_OTP,
	}


	public interface IProfile : IConditionModel
	{
		string GetStrProfileType();
		enumProfileType GetProfileType();

		void SetProfileNo(string ProNo);
		void SetProfileName(ProfileName name);
		ProfileName GetProfileName();
		void SetBindingSource(enumProfileType type, BindingSource bs, int no);
		void SetBindingSourceOp03(int no, bool bNew);

		void SetRecord(dao.Recordset dbRs);
		void SetRecordOp03(dao.Database dbDb, int no);
		void SetCaption(String Caption);

		/// <summary>
		/// These four accessors each take an index and return the cutoff data for that entry.
		/// </summary>
		OPCutoffChg GetOPCutoffChg(int no);
		OPCutoffDis GetOPCutoffDis(int no);
		OPCutoffPattern GetOPCutoffPattern(int no);
		bool GetOPCutOffEnable(int no);


		void ConvertByNominal(double dAh, double dWh);

		//基本データ---------
		string ProfileID { get; }
		string ProfileName { get; set; }

		string ProfileType { get; set; }
		/// <summary>
		/// The profile type is exposed both as the ProfileType string and as this unsigned number,
		/// next to GetStrProfileType and GetProfileType.
		/// </summary>
		uint iProfileType { get; set; }

		string Category1 { get; set; }
		string Category2 { get; set; }
		string Memo { get; set; }

		string Operator { get; set; }

		string DateIssue { get; set; }
		string DateEdit { get; set; }
		//-------------------
		Sequence Root { get; set; }
		Link Link { get; set; }
		Link LinkOut { get; set; }
		/// <summary>
		/// The property is read-only, but its contents change through AddJump and the two ClearJump
		/// overloads.
		/// </summary>
		List<Jump> Jumpes { get; }

		string OutString { get; set; }
		string InString { get; set; }
		string ProfFinishTime { get; set; }
		bool CurrPol { get; set; }
		bool CellGroupExists { get; set; }

		int MyTop { get; }

		void SetChainResult(Link link);

		void ClearLink();
		void ClearJump();
		void ClearJump(int i);

		void AddJump(Jump jump);
		bool HaveJump();

		void SetLinkMag(string s);

		int GetTimeSec();
		int GetRestTimeSec();

		string GetThumbnail();

		byte[] GetParameter(int cnt);
		byte[] GetBytes();
		IKiValue[] GetSettingList();
		IKiValue[] GetOpSettingList(Op01Pfx op01pfx);
		string GetTableName();

		/// <summary>
		/// The caller passes the drawing top and the mouse point, and gets back an int and an IsIn
		/// flag.
		/// </summary>
		int DrawProfile(int top, Point mouse, out bool IsIn, Graphics g);
		int FillProfile(int top, Point mouse, string s, out bool IsIn, Graphics g);
		bool IsInner(Point mouse);

		void OpCopy(int no);
		void OpPaste(int no);

		int ModelID { get; set; }
		string Error { get; }
		uint TotalNo { get; set; }
		uint SeqNo { get; set; }
		uint ProfNo { get; set; }
		uint Repeat { get; set; }
		bool NowProfile { get; set; }
		ProfileSL01 ProfileSL01 { get; set; }
		/// <summary>
		/// CanSave is read-only and sits beside the read-only Reson text.
		/// </summary>
		bool CanSave { get; }
		string Reson { get;}
	}
}
