/*
 * Manages the wave collections for the IV view and reports itself as not a profile manager.
 * SetCurrent replaces the current collection with a new one built from the given samples, marks it
 * current and visible, and rebuilds the list through ChangeList.
 */
using System.Collections.Generic;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.Svc.WaveManager {
    public class CWaveManagerIv:CWaveManager {
        /// <summary>
        /// Profle管理か否か
        /// </summary>
        public override bool ProfileManager {
            get {
                return false;
            }
        }

        /// <summary>
        /// 新しいインスタンスを生成します
        /// </summary>
        /// <param name="common">グラフ共通設定</param>
        public CWaveManagerIv( CGraphCommon common )
            : base( common ) {
        }

        public override IWaveDataCollection SetCurrent( string name, List<IWaveData> data ) {
            m_LifeCurrent = new CWaveDataCollectionIv( name, m_GraphCommon );
            m_LifeCurrent.SetData( data );

            m_LifeCurrent.IsCurrent  = true;
            m_LifeCurrent.EnableWave = true;

            this.ChangeList();

            return m_LifeCurrent;
        }

        public override void RemoveOverlap( IWaveDataCollection target ) {
            string name = target.Name;
            // Overlaps are keyed by collection Name, and ChangeList runs only when an entry was
            // actually removed.
            if ( m_Overlap.ContainsKey( name )  ) {
                m_Overlap.Remove( name );
                this.ChangeList();
            }
        }

        public override object Clone() {
            // The copy shares the current collection and the collection objects themselves, but
            // gets its own list and dictionary. Adding or removing entries in one manager
            // therefore does not affect the other.
            CWaveManagerIv ret = new CWaveManagerIv( m_GraphCommon );
            ret.m_LifeCurrent  = this.m_LifeCurrent;
            ret.m_All          = new List<IWaveDataCollection>( m_All );
            ret.m_Overlap      = new Dictionary<string, IWaveDataCollection>( this.m_Overlap );
            return ret;
        }
    }
}
