/*
 * Manages the wave collections for the Life view and reports itself as not a profile manager.
 * SetCurrent builds a Life collection from the given model's database columns, marks it current
 * and visible, and rebuilds the list through ChangeList.
 */
using System.Collections.Generic;
using MelmeVo;
using log4net;
using BxGraphViewer2.DrawingEngine;
using ResultModel;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.Svc.WaveManager {
    public class CWaveManagerLife:CWaveManager {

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
        public CWaveManagerLife( CGraphCommon common )
            : base( common ) {
        }

        public override IWaveDataCollection SetCurrent( Pfx2500 model, string name, string fileName, List<DBColumn> life, float volume, float mass, int baseCycle ) {
            m_LifeCurrent = new CWaveDataCollectionLife( m_GraphCommon );
            // Volume and Mass are assigned before SetData, so any use of them while the data loads
            // sees the new values.
            m_LifeCurrent.Volume = volume;
            m_LifeCurrent.Mass = mass;

            m_LifeCurrent.SetData( model, life, name, fileName, baseCycle );

            m_LifeCurrent.IsCurrent = true;
            m_LifeCurrent.EnableWave = true;

            this.ChangeList();

            return m_LifeCurrent;
        }

        public override void RemoveOverlap( IWaveDataCollection target ) {
            string name = target.Name;
            // Removal is by Name, and ChangeList is called only when something was removed.
            if ( m_Overlap.ContainsKey( name ) ) {
                m_Overlap.Remove( name );
                this.ChangeList();
            }
        }

        public override object Clone() {
            // Shallow copy: the current collection and the listed collections are shared, while
            // the list and dictionary are new containers.
            CWaveManagerLife ret = new CWaveManagerLife( m_GraphCommon );
            ret.m_LifeCurrent    = this.m_LifeCurrent;
            ret.m_All            = new List<IWaveDataCollection>( m_All );
            ret.m_Overlap        = new Dictionary<string, IWaveDataCollection>( this.m_Overlap );
            return ret;
        }
    }

}
