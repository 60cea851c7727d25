/*
 * Groups the shared graph display settings (CGraphCommon) with one CAxisList per graph tab:
 * Profile, IV and Life. The main constructor builds default axis lists for all three tabs, and
 * every axis gets the same CGraphCommon instance; the other constructors and Clone build on that
 * result. ReadXml reads into these prebuilt objects in place, so it needs a constructed instance
 * and can only update existing tabs and axes. WriteXml writes GraphCommon followed by one AxisList
 * element per tab, tagged with GraphPaneTabType, which is the form ReadXml routes by. Merge pushes
 * another instance's values into this instance's existing objects.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Axis.Iv;
using BxGraphViewer2.DrawingEngine.Axis.Life;
using BxGraphViewer2.DrawingEngine.Axis.Profile;

namespace BxGraphViewer2.Svc.Settings
{
    /// <summary>
    /// グラフ設定クラス
    /// </summary>
    public class CGraphSettings:IXmlSerializable,ICloneable
    {
        // グラフ表示共通設定
        protected CGraphCommon m_GraphCommon;
        //グラフ表示共通設定
        public CGraphCommon GraphCommon
        {
            // The same instance that every default axis received at construction, so changes to it
            // are seen by those axes.
            get => m_GraphCommon;
        }

        // グラフ表示軸
        protected Dictionary<EGraphPaneTabType, CAxisList> m_AxisList = new Dictionary<EGraphPaneTabType, CAxisList>();

        // グラフ表示軸
        public Dictionary<EGraphPaneTabType, CAxisList> AxisList
        {
            // Live dictionary; replacing an entry here also changes what the tab properties below
            // and the XML methods use.
            get => m_AxisList;
        }

        /// <summary>
        /// プロファイルグラフの表示軸を設定
        /// </summary>
        public CAxisList ProfileAxisList
        {
            // Throws KeyNotFoundException if the ProfileTab entry has been removed from AxisList;
            // the IV and Life properties below behave the same way.
            get => m_AxisList[EGraphPaneTabType.ProfileTab];
        }

        /// <summary>
        /// IVグラフの表示軸を設定
        /// </summary>
        public CAxisList IvAxisList
        {
            get => m_AxisList[EGraphPaneTabType.IvTab];
        }

        /// <summary>
        /// ライフグラフの表示軸を設定
        /// </summary>
        public CAxisList LifeAxisList
        {
            get => m_AxisList[EGraphPaneTabType.LifeTab];
        }

        #region デフォルト作成
        /// <summary>
        /// プロファイル作成
        /// </summary>
        /// <returns></returns>
        protected CAxisList CreateProfileAxisList()
        {
            CAxisList list;

            // Every axis receives m_GraphCommon, so the field must be set before this factory
            // runs, as the constructor ensures.
            List<IAxisX> list_x = new List<IAxisX>();

            // X軸
            list_x.Add(new CAxisXTime(m_GraphCommon));      // 時間
            list_x.Add(new CAxisXAh(m_GraphCommon));        // Ah
            list_x.Add(new CAxisXWh(m_GraphCommon));        // Wh

            // Each Y axis class here must report a distinct AxisType, because CAxisList keys its
            // dictionary by that value and throws on a duplicate.
            List<IAxisY> list_y = new List<IAxisY>();

            // Y軸
            list_y.Add(new CAxisYNone(m_GraphCommon));          // なし
            list_y.Add(new CAxisYVolt(m_GraphCommon));          // Volt
            list_y.Add(new CAxisYCurrent(m_GraphCommon));       // Current
            list_y.Add(new CAxisYPower(m_GraphCommon));         // Power
            list_y.Add(new CAxisYAh(m_GraphCommon));            // Ah
            list_y.Add(new CAxisYWh(m_GraphCommon));            // Wh
            list_y.Add(new CAxisYTemp(m_GraphCommon));          // Temp
            list_y.Add(new CAxisYChamber(m_GraphCommon));       // Chamber
            list_y.Add(new CAxisYSocMeas(m_GraphCommon));       // SOC(Sensor)
            list_y.Add(new CAxisYSocBms(m_GraphCommon));        // SOC(BMS)
            list_y.Add(new CAxisYCellVolt(m_GraphCommon));      // Cell Volt
            list_y.Add(new CAxisYCellTemp(m_GraphCommon));      // Cell Temp

            list = new CAxisList(list_x, list_y);

            return list;
        }

        /// <summary>
        /// IV特性のAxis設定作成
        /// </summary>
        /// <returns></returns>
        protected CAxisList CreateIvAxisList()
        {
            CAxisList list;

            // The IV tab has only one X axis, so its X dictionary holds a single entry.
            List<IAxisX> list_x = new List<IAxisX>();

            // X軸
            list_x.Add(new CAxisXIvCurrent(m_GraphCommon)); // 電流

            List<IAxisY> list_y = new List<IAxisY>();

            // Y軸
            list_y.Add(new CAxisYNone(m_GraphCommon));              // なし
            list_y.Add(new CAxisYIvResistance(m_GraphCommon));      // 内部抵抗
            list_y.Add(new CAxisYIvDeltaVolt(m_GraphCommon));       // 電圧変化量

            list = new CAxisList(list_x, list_y);

            return list;
        }

        /// <summary>
        /// Life特性のAxis設定作成
        /// </summary>
        /// <returns></returns>
        protected CAxisList CreateLifeAxisList()
        {
            CAxisList list;

            List<IAxisX> list_x = new List<IAxisX>();

            // X軸
            list_x.Add(new CAxisXLifeCycle(m_GraphCommon));         // サイクル

            // Twenty-one Y axes in all: None, ten plain values, then ten Ratio counterparts in the
            // same order; all of them must have distinct AxisType values.
            List<IAxisY> list_y = new List<IAxisY>();

            // Y軸
            list_y.Add(new CAxisYNone(m_GraphCommon));              // なし

            list_y.Add(new CAxisYLifeAh(m_GraphCommon));            // Ah
            list_y.Add(new CAxisYLifeWh(m_GraphCommon));            // Wh
            list_y.Add(new CAxisYLifeTime(m_GraphCommon));          // Time
            list_y.Add(new CAxisYLifeEndVolt(m_GraphCommon));       // END_Volt
            list_y.Add(new CAxisYLifeEndCurr(m_GraphCommon));       // END_Curr
            list_y.Add(new CAxisYLifeEndTemp(m_GraphCommon));       // END_Temp
            list_y.Add(new CAxisYLifeEndSoc(m_GraphCommon));        // END_Soc
            list_y.Add(new CAxisYLifeEndCellVolt(m_GraphCommon));   // END_CellVolt
            list_y.Add(new CAxisYLifeEndCellUbVolt(m_GraphCommon)); // END_CellUbVolt
            list_y.Add(new CAxisYLifeEndCellTemp(m_GraphCommon));   // END_CellTemp

            list_y.Add(new CAxisYLifeAhRatio(m_GraphCommon));            // Ah(Ratio)
            list_y.Add(new CAxisYLifeWhRatio(m_GraphCommon));            // Wh(Ratio)
            list_y.Add(new CAxisYLifeTimeRatio(m_GraphCommon));          // Time(Ratio)
            list_y.Add(new CAxisYLifeEndVoltRatio(m_GraphCommon));       // END_Volt(Ratio)
            list_y.Add(new CAxisYLifeEndCurrRatio(m_GraphCommon));       // END_Curr(Ratio)
            list_y.Add(new CAxisYLifeEndTempRatio(m_GraphCommon));       // END_Temp(Ratio)
            list_y.Add(new CAxisYLifeEndSocRatio(m_GraphCommon));        // END_Soc(Ratio)
            list_y.Add(new CAxisYLifeEndCellVoltRatio(m_GraphCommon));   // END_CellVolt(Ratio)
            list_y.Add(new CAxisYLifeEndCellUbVoltRatio(m_GraphCommon)); // END_CellUbVolt(Ratio)
            list_y.Add(new CAxisYLifeEndCellTempRatio(m_GraphCommon));   // END_CellTemp(Ratio)

            list = new CAxisList(list_x, list_y);

            return list;
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGraphSettings():
            this(new CGraphCommon())
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="common"></param>
        public CGraphSettings(CGraphCommon common)
        {
            // Must be assigned before the three factory calls below, since they pass m_GraphCommon
            // to every axis they create.
            m_GraphCommon = common;

            // Profileタブ設定を作成
            m_AxisList.Add(EGraphPaneTabType.ProfileTab, CreateProfileAxisList());

            // IVタブ設定を作成
            m_AxisList.Add(EGraphPaneTabType.IvTab, CreateIvAxisList());

            // Lifeタブ設定を作成
            m_AxisList.Add(EGraphPaneTabType.LifeTab, CreateLifeAxisList());
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="common"></param>
        /// <param name="list"></param>
        public CGraphSettings(CGraphCommon common, Dictionary<EGraphPaneTabType, CAxisList> list) :
            this(common)
        {
            // this(common) has already built all three defaults; entries from list then replace
            // them or add new tabs. The supplied CAxisList objects are stored as given, not
            // copied, and the replaced defaults are dropped.
            foreach (EGraphPaneTabType type in list.Keys)
            {
                if (m_AxisList.ContainsKey(type))
                {
                    m_AxisList[type] = list[type];
                }
                else
                {
                    m_AxisList.Add(type, list[type]);
                }
            }
        }

        #region IXmlSerializable メンバ
        /// <summary>
        /// スキーマ設定は不要なのでnull
        /// </summary>
        /// <returns></returns>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// XMLを読み込む
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(XmlReader reader)
        {
            // Maps element names to the objects that read them: "GraphCommon" and each tab name
            // from the enum's ToString. Lookups use the objects present when the call starts.
            Dictionary<string, IXmlSerializable> dictionary = new Dictionary<string, IXmlSerializable>();
            dictionary.Add("GraphCommon", m_GraphCommon);
            dictionary.Add(EGraphPaneTabType.ProfileTab.ToString(), m_AxisList[EGraphPaneTabType.ProfileTab]);
            dictionary.Add(EGraphPaneTabType.IvTab.ToString(), m_AxisList[EGraphPaneTabType.IvTab]);
            dictionary.Add(EGraphPaneTabType.LifeTab.ToString(), m_AxisList[EGraphPaneTabType.LifeTab]);

            // Throws XmlException unless the reader is on a GraphSettings start tag; afterwards it
            // sits on the first child.
            reader.ReadStartElement("GraphSettings");

            // Runs until the GraphSettings end tag or the end of input; every branch must move the
            // reader forward, or this loop never ends.
            while (reader.Name != "GraphSettings" && !reader.EOF)
            {
                // An element named GraphCommon, or named after a tab such as ProfileTab, is handed
                // to its target with the reader still on that element's start tag.
                if (dictionary.ContainsKey(reader.Name))
                {
                    dictionary[reader.Name].ReadXml(reader);
                }
                else if ("AxisList" == reader.Name)
                {
                    // Routes by attribute, as WriteXml writes it; if the attribute is missing,
                    // GetAttribute returns null and ContainsKey(null) throws
                    // ArgumentNullException.
                    string graph_pane_tab_type = reader.GetAttribute("GraphPaneTabType");
                    if( dictionary.ContainsKey(graph_pane_tab_type) )
                    {
                        dictionary[graph_pane_tab_type].ReadXml(reader);
                    }
                    else
                    {
                        // An unknown tab name skips the whole element and its content.
                        reader.Skip();
                    }
                }
                else
                {
                    reader.Skip();
                }
            }
            // Consumes </GraphSettings>; if the loop ended at the end of input instead, this call
            // throws.
            reader.ReadEndElement();
        }

        /// <summary>
        /// XMLを書き込む
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            // 共通設定
            writer.WriteStartElement("GraphCommon");
            // Only child elements are written; the enclosing GraphSettings element, which ReadXml
            // requires by name, comes from the caller.
            m_GraphCommon.WriteXml(writer);
            writer.WriteEndElement();

            // Profile
            writer.WriteStartElement("AxisList");
            // Only these three fixed tabs are written, so any extra entry added through the
            // dictionary constructor or AxisList is not saved.
            writer.WriteAttributeString("GraphPaneTabType", EGraphPaneTabType.ProfileTab.ToString());
            m_AxisList[EGraphPaneTabType.ProfileTab].WriteXml(writer);
            writer.WriteEndElement();
            // IV
            writer.WriteStartElement("AxisList");
            writer.WriteAttributeString("GraphPaneTabType", EGraphPaneTabType.IvTab.ToString());
            m_AxisList[EGraphPaneTabType.IvTab].WriteXml(writer);
            writer.WriteEndElement();
            // Life
            writer.WriteStartElement("AxisList");
            writer.WriteAttributeString("GraphPaneTabType", EGraphPaneTabType.LifeTab.ToString());
            m_AxisList[EGraphPaneTabType.LifeTab].WriteXml(writer);
            writer.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// Clone()実装
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Deep copy: every tab's axis list is cloned, and the common settings are cloned
            // below.
            Dictionary<EGraphPaneTabType, CAxisList> list = new Dictionary<EGraphPaneTabType, CAxisList>();

            foreach (EGraphPaneTabType type in m_AxisList.Keys)
            {
                list.Add(type, (CAxisList)m_AxisList[type].Clone());
            }

            // The constructor first builds fresh defaults tied to the cloned common settings, then
            // the cloned lists replace them for every key present.
            return new CGraphSettings(
                (CGraphCommon)m_GraphCommon.Clone(),
                list);
        }

        /// <summary>
        /// Merges common settings first, then each of the other instance's tabs into this
        /// instance's tab of the same type; a tab present there but not here throws
        /// KeyNotFoundException.
        /// </summary>
        public void Merge(CGraphSettings settings)
        {
            m_GraphCommon.Merge(settings.m_GraphCommon);

            foreach (EGraphPaneTabType type in settings.AxisList.Keys)
            {
                AxisList[type].Merge(settings.AxisList[type]);
            }
        }
    }
}
