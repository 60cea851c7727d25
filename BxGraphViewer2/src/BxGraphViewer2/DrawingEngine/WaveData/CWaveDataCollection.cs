/*
 * Holds the waves of one result file, or of a first file joined with a second, in ten parallel
 * lists, and hands out the list that matches the current view flags. SetData clears every list,
 * then refills them either from result files through the wave helper or from a ready-made list.
 * The joined lists start as copies of the first file's lists, so with no second file both families
 * hold the same waves. Multiple picks the joined family, RestData keeps or drops rest waves, and
 * NormalData hides normal waves. The same wave object usually sits in several lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PfxControl;
using ResultModel;
using dao;
using MelmeVo;
using BxGraphViewer2.Svc.Settings;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.Plotter;

namespace BxGraphViewer2.DrawingEngine.WaveData
{
public class CWaveDataCollection : AWaveDataCollection
{
	#region プロパティ

	protected string m_ProfileName;
	protected string m_Category1;
	protected string m_Category2;

	protected List<ProfileCondition> m_Condition;

	protected bool m_Multiple;

	protected bool m_NormalData;
	protected bool m_RestData;

	public CWaveDataCollection(CGraphCommon settings)
		: base(settings, new CWaveDataHelper())
	{
	}

	public override string Category1
	{
		get { return m_Category1; }
	}

	public override string Category2
	{
		get { return m_Category2; }
	}

	public override string GetFullPath()
	{
		return OverlapInfo.Profile;
	}

	public override string FileName
	{
		get { return Path.GetFileName(OverlapInfo.Profile); }
	}

	public override string ProfileName
	{
		get { return m_ProfileName; }
	}
	public override List<ProfileCondition> Condition
	{
		get { return m_Condition; }
	}

	#region 波形データ

	/// <summary>
	/// Lists ending in 1Profile hold only the first file; 2Profile lists hold the first file
	/// followed by the second. All lists are normal waves followed by high-speed waves. NotRest
	/// lists leave out normal waves whose IsRest is set, but keep every high-speed wave.
	/// </summary>
	protected List<IWaveData> m_AllWaveData1Profile = new List<IWaveData>();
	protected List<IWaveData> m_AllWaveData1ProfileNotRest = new List<IWaveData>();
	protected List<IWaveData> m_WaveData1Profile = new List<IWaveData>();
	protected List<IWaveData> m_WaveData1ProfileNotRest = new List<IWaveData>();
	protected List<IWaveData> m_HsWaveData1Profile = new List<IWaveData>();
	protected List<IWaveData> m_AllWaveData2Profile = new List<IWaveData>();
	protected List<IWaveData> m_AllWaveData2ProfileNotRest = new List<IWaveData>();
	protected List<IWaveData> m_WaveData2Profile = new List<IWaveData>();
	protected List<IWaveData> m_WaveData2ProfileNotRest = new List<IWaveData>();
	protected List<IWaveData> m_HsWaveData2Profile = new List<IWaveData>();
	public override List<IWaveData> AllWaveData
	{
		get {
			List<IWaveData> result = null;

			if (m_Multiple)
			{
				if (m_RestData)
				{
					result = m_AllWaveData2Profile;
				}
				else
				{
					result = m_AllWaveData2ProfileNotRest;
				}
			}
			else
			{
				if (m_RestData)
				{
					result = m_AllWaveData1Profile;
				}
				else
				{
					result = m_AllWaveData1ProfileNotRest;
				}
			}
			return result;
		}
	}
	/// <summary>
	/// Returns an empty list when NormalData is off; it is a new list on each get, so anything
	/// added to it is lost.
	/// </summary>
	public override List<IWaveData> WaveData
	{
		get {
			List<IWaveData> result = null;

			if (m_Multiple)
			{
				if (m_NormalData)
				{
					if (m_RestData)
					{
						result = m_WaveData2Profile;
					}
					else
					{
						result = m_WaveData2ProfileNotRest;
					}
				}
				else
				{
					result = new List<IWaveData>();
				}
			}
			else
			{
				if (m_NormalData)
				{
					if (m_RestData)
					{
						result = m_WaveData1Profile;
					}
					else
					{
						result = m_WaveData1ProfileNotRest;
					}
				}
				else
				{
					result = new List<IWaveData>();
				}
			}
			return result;
		}
	}
	public override List<IWaveData> HsWaveData
	{
		get {
			if (m_Multiple)
			{
				return m_HsWaveData2Profile;
			}
			return m_HsWaveData1Profile;
		}
	}
	public override bool Multiple
	{
		get { return m_Multiple; }
		set { m_Multiple = value; }
	}
	public override bool NormalData
	{
		get { return m_NormalData; }
		set { m_NormalData = value; }
	}

	public override bool RestData
	{
		get { return m_RestData; }
		set { m_RestData = value; }
	}

	#endregion


	#endregion

	#region メソッド

	/// <summary>
	/// Every list is sorted, since any of them may be handed out by the properties above depending
	/// on the flags.
	/// </summary>
	public override void Sort(IAxisX axisX)
	{
		if (m_WaveData1Profile != null)
		{
			m_WaveData1Profile.Sort(axisX);
		}
		if (m_WaveData1ProfileNotRest != null)
		{
			m_WaveData1ProfileNotRest.Sort(axisX);
		}
		if (m_HsWaveData1Profile != null) 
		{
			m_HsWaveData1Profile.Sort(axisX);
		}
		if (m_AllWaveData1Profile != null) 
		{
			m_AllWaveData1Profile.Sort(axisX);
		}
		if (m_AllWaveData1ProfileNotRest != null)
		{
			m_AllWaveData1ProfileNotRest.Sort(axisX);
		}
		if (m_WaveData2Profile != null)
		{
			m_WaveData2Profile.Sort(axisX);
		}
		if (m_WaveData2ProfileNotRest != null)
		{
			m_WaveData2ProfileNotRest.Sort(axisX);
		}
		if (m_HsWaveData2Profile != null)
		{
			m_HsWaveData2Profile.Sort(axisX);
		}
		if (m_AllWaveData2Profile != null)
		{
			m_AllWaveData2Profile.Sort(axisX);
		}
		if (m_AllWaveData2ProfileNotRest != null)
		{
			m_AllWaveData2ProfileNotRest.Sort(axisX);
		}
	}

	/// <summary>
	/// The lists are cleared in place rather than replaced, so the same list objects are reused by
	/// each SetData.
	/// </summary>
	private void ClearProfile()
	{
		m_AllWaveData1Profile.Clear();
		m_AllWaveData1ProfileNotRest.Clear();
		m_WaveData1Profile.Clear();
		m_WaveData1ProfileNotRest.Clear();
		m_HsWaveData1Profile.Clear();
		m_AllWaveData2Profile.Clear();
		m_AllWaveData2ProfileNotRest.Clear();
		m_WaveData2Profile.Clear();
		m_WaveData2ProfileNotRest.Clear();
		m_HsWaveData2Profile.Clear();
	}

	/// <summary>
	/// Loads the first file and fills the single-file lists. Returns false only when the file is
	/// null, which leaves the lists empty and stops SetData from reading the second file.
	/// </summary>
	private bool Make1Profile(B3kResultFile file)
	{
		List<IWaveData> wListOne = null;
		List<IWaveData> hsListOne = null;
		bool result = false;

		if (file != null)
		{
			OverlapInfo.Profile = file.FileName;
			OverlapInfo.NextProfile = "";
			file.ReadAll();
			// The condition list is replaced, not cleared, so a clone that shares the old list
			// keeps it.
			m_Condition = new List<ProfileCondition>();

			IKiValue[] conditionSettings = file.ProfileContainer.Profile.GetSettingList();
			foreach (IKiValue conditionSetting in conditionSettings)
			{
				m_Condition.Add(new ProfileCondition(conditionSetting));
			}

			m_ProfileName = file.ProfileContainer.Profile.ProfileName;
			m_Category1 = file.ProfileContainer.Profile.Category1;
			m_Category2 = file.ProfileContainer.Profile.Category2;

			wListOne = _WaveDataHelper.Create(_Settings, this, file);
			hsListOne = _WaveDataHelper.CreateHs(_Settings, this, file);

			// Normal waves come first and high-speed waves after them in both All lists. For
			// example, 3 normal waves (one a rest) and 2 high-speed waves give All = 5 and
			// AllNotRest = 4.
			m_WaveData1Profile.AddRange(wListOne);
			foreach (IWaveData wData in m_WaveData1Profile)
			{
				if (!wData.IsRest)
				{
					m_WaveData1ProfileNotRest.Add(wData);
				}
			}
			m_HsWaveData1Profile.AddRange(hsListOne);
			m_AllWaveData1Profile.AddRange(wListOne);
			m_AllWaveData1Profile.AddRange(hsListOne);
			m_AllWaveData1ProfileNotRest.AddRange(m_WaveData1ProfileNotRest);
			m_AllWaveData1ProfileNotRest.AddRange(hsListOne);
			// Seeds the joined lists with the same wave objects, so without a second file the
			// Multiple view shows exactly the first file.
			m_WaveData2Profile.AddRange(m_WaveData1Profile);
			m_WaveData2ProfileNotRest.AddRange(m_WaveData1ProfileNotRest);
			m_HsWaveData2Profile.AddRange(m_HsWaveData1Profile);
			m_AllWaveData2Profile.AddRange(m_AllWaveData1Profile);
			m_AllWaveData2ProfileNotRest.AddRange(m_AllWaveData1ProfileNotRest);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Appends the second file to the joined lists. The helper is given the elapsed-time text of
	/// the first file's last wave, or zero time when the first file has no normal waves.
	/// </summary>
	private void Make2Profile(B3kResultFile file)
	{
		List<IWaveData> wListTwo = null;
		List<IWaveData> hsListTwo = null;

		if (file != null)
		{
			OverlapInfo.NextProfile = file.FileName;
			file.ReadAll();
			string profile1LastTimeString;
			if (0 < m_WaveData1Profile.Count)
			{
				profile1LastTimeString = m_WaveData1Profile[m_WaveData1Profile.Count - 1].sElapsedTime;
			}
			else
			{
				profile1LastTimeString = "00:00:00.000";
			}
			wListTwo = _WaveDataHelper.Create(_Settings, this, file, profile1LastTimeString);
			m_WaveData2Profile.AddRange(wListTwo);
			m_AllWaveData2Profile.AddRange(wListTwo);

			hsListTwo = _WaveDataHelper.CreateHs(_Settings, this, file, profile1LastTimeString);
			m_HsWaveData2Profile.AddRange(hsListTwo);
			m_AllWaveData2Profile.AddRange(hsListTwo);

			// The rest-free lists need their own conversion, started from the last non-rest wave.
			// That wave differs from the one used above whenever the first file ends with rest
			// waves. The second file is therefore built again, and its waves here are distinct
			// objects from those in the lists with rests.
			if (0 < m_WaveData1ProfileNotRest.Count)
			{
				profile1LastTimeString = m_WaveData1ProfileNotRest[m_WaveData1ProfileNotRest.Count - 1].sElapsedTime;
			}
			else
			{
				profile1LastTimeString = "00:00:00.000";
			}

			wListTwo = _WaveDataHelper.Create(_Settings, this, file, profile1LastTimeString);
			foreach (IWaveData wData in wListTwo)
			{
				if (!wData.IsRest)
				{
					m_WaveData2ProfileNotRest.Add(wData);
					m_AllWaveData2ProfileNotRest.Add(wData);
				}
			}

			// High-speed waves from this second conversion go only into the joined All rest-free
			// list; m_HsWaveData2Profile keeps the first conversion's high-speed waves.
			hsListTwo = _WaveDataHelper.CreateHs(_Settings, this, file, profile1LastTimeString);
			m_AllWaveData2ProfileNotRest.AddRange(hsListTwo);
		}
	}


	/// <summary>
	/// Clearing first means repeated calls replace the data instead of adding to it. file2 is read
	/// only after file has loaded, and a null file2 leaves the joined lists equal to the first
	/// file's.
	/// </summary>
	public override void SetData(B3kResultFile file, B3kResultFile file2)
	{
		ClearProfile();
		if (Make1Profile(file))
		{
			Make2Profile(file2);
		}
	}

	/// <summary>
	/// Takes records built elsewhere as the single profile, then applies the current scale.
	/// </summary>
	public override void SetData(List<IWaveData> data)
	{
		// Waves with high-speed data go to the high-speed list whatever their rest flag; the
		// others go to the normal lists, filtered by IsRest. The joined lists then copy the single
		// lists, as when no second file is given.
		ClearProfile();
		foreach (IWaveData wData in data)
		{
			if (wData.HasHighSpeedData)
			{
				m_HsWaveData1Profile.Add(wData);
			}
			else
			{
				m_WaveData1Profile.Add(wData);
				if (!wData.IsRest)
				{
					m_WaveData1ProfileNotRest.Add(wData);
				}
			}
		}
		m_AllWaveData1Profile.AddRange(m_WaveData1Profile);
		m_AllWaveData1Profile.AddRange(m_HsWaveData1Profile);
		m_AllWaveData1ProfileNotRest.AddRange(m_WaveData1ProfileNotRest);
		m_AllWaveData1ProfileNotRest.AddRange(m_HsWaveData1Profile);
		m_WaveData2Profile.AddRange(m_WaveData1Profile);
		m_WaveData2ProfileNotRest.AddRange(m_WaveData1ProfileNotRest);
		m_HsWaveData2Profile.AddRange(m_HsWaveData1Profile);
		m_AllWaveData2Profile.AddRange(m_AllWaveData1Profile);
		m_AllWaveData2ProfileNotRest.AddRange(m_AllWaveData1ProfileNotRest);
		UpdateWaveData();
	}

	/// <summary>
	/// Life data belongs to CWaveDataCollectionLife.
	/// </summary>
	public override void SetData(Pfx2500 model, List<DBColumn> life, string name, string fileName, int baseCycle)
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// Deep copy. A record shared by several lists is cloned once, so the copy shares it the same way.
	/// </summary>
	public override object Clone()
	{
		// Settings and the condition list are shared with the original; the overlap info and every
		// wave are cloned.
		CWaveDataCollection ret = new CWaveDataCollection(_Settings);
		ret._Name = _Name;
		ret._OverlapInfo = (COverlapInfo)_OverlapInfo.Clone();
		ret._IsCurrent = _IsCurrent;
		ret.m_ProfileName = m_ProfileName;
		ret.m_Category1 = m_Category1;
		ret.m_Category2 = m_Category2;
		ret.m_Condition = m_Condition;
		ret.m_Multiple = m_Multiple;
		ret.m_NormalData = m_NormalData;
		ret.m_RestData = m_RestData;
		// Maps each original wave to its clone across all ten lists. For example, a wave found in
		// WaveData1, All1 and WaveData2 is cloned once, and that one clone is placed in all three
		// copies.
		Dictionary<IWaveData, IWaveData> map = new Dictionary<IWaveData, IWaveData>();
		CloneList(m_AllWaveData1Profile, ret.m_AllWaveData1Profile, map);
		CloneList(m_AllWaveData1ProfileNotRest, ret.m_AllWaveData1ProfileNotRest, map);
		CloneList(m_WaveData1Profile, ret.m_WaveData1Profile, map);
		CloneList(m_WaveData1ProfileNotRest, ret.m_WaveData1ProfileNotRest, map);
		CloneList(m_HsWaveData1Profile, ret.m_HsWaveData1Profile, map);
		CloneList(m_AllWaveData2Profile, ret.m_AllWaveData2Profile, map);
		CloneList(m_AllWaveData2ProfileNotRest, ret.m_AllWaveData2ProfileNotRest, map);
		CloneList(m_WaveData2Profile, ret.m_WaveData2Profile, map);
		CloneList(m_WaveData2ProfileNotRest, ret.m_WaveData2ProfileNotRest, map);
		CloneList(m_HsWaveData2Profile, ret.m_HsWaveData2Profile, map);
		return ret;
	}

	/// <summary>
	/// Appends to dst the clone of each wave in src, creating the clone only the first time that
	/// wave is met, so dst keeps src's order and duplicates.
	/// </summary>
	private static void CloneList(List<IWaveData> src, List<IWaveData> dst, Dictionary<IWaveData, IWaveData> map)
	{
		foreach (IWaveData wData in src)
		{
			if (!map.ContainsKey(wData))
			{
				map.Add(wData, (IWaveData)wData.Clone());
			}
			dst.Add(map[wData]);
		}
	}

	protected override List<IWaveData> GetUpdateWaveData()
	{
		// Always returns the joined list with rests and high-speed waves, plus the second file's
		// waves from the conversion without rests, whatever the flags are set to.
		List<IWaveData> result = new List<IWaveData>(m_AllWaveData2Profile);
		// The set starts with every wave of the joined list, so first-file waves in the rest-free
		// list, which are the same objects, are not added again. Only waves not yet present are
		// appended, in their rest-free order. Example: a joined list a, b, r, h1, c, d, h2 and a
		// rest-free list a, b, h1, c2, d2, h2b give ten waves.
		HashSet<IWaveData> listed = new HashSet<IWaveData>(m_AllWaveData2Profile);
		foreach (IWaveData wData in m_AllWaveData2ProfileNotRest)
		{
			if (listed.Add(wData))
			{
				result.Add(wData);
			}
		}
		return result;
	}
	#endregion
}
}
