/*
 * Holds one overlap entry: a profile file path, an optional second profile path, a wave on/off
 * flag and two factors, volume and mass. GetClipbordText writes the five values as one
 * tab-separated line in the order Profile, NextProfile, EnableWave, Volume, Mass. Parse reads that
 * same order back and checks that the files exist and both factors are at least 0.001. Clone
 * copies all five fields into a new instance.
 */
using System;
using System.IO;


namespace BxGraphViewer2.DrawingEngine.Item
{
    public class COverlapInfo : ICloneable
    {
        #region "paramter"
        protected bool m_EnableWave = true;
        protected String m_Profile = "";
        protected String m_NextProfile = "";
        protected float m_Volume = 1;
        protected float m_Mass = 1;

        public bool EnableWave
        {
            get { return m_EnableWave; }
            set { m_EnableWave = value; }
        }

        public String Profile
        {
            get { return m_Profile; }
            set { m_Profile = value; }
        }

        public String NextProfile
        {
            get { return m_NextProfile; }
            set { m_NextProfile = value; }
        }

        public float Volume
        {
            get { return m_Volume; }
            set { m_Volume = value; }
        }

        public float Mass
        {
            get { return m_Mass; }
            set { m_Mass = value; }
        }


        #region 取得
        public String GetClipbordText()
        {
            // The bool is written as True or False, which bool.Parse accepts, so Parse can read
            // this line back in the same culture.
            return String.Format("{0}\t{1}\t{2}\t{3}\t{4}", m_Profile, NextProfile, m_EnableWave, m_Volume, m_Mass);
        }
        #endregion "取得"

        public bool Parse(String data)
        {
            if ("" == data) return false;

            string[] keys = data.Split('\t');
            if (null == keys) return false;
            // Fewer than five tab-separated fields fails; any fields after the fifth are ignored.
            if (5 > keys.Length) return false;
            try
            {
                // Fields are assigned before any check runs, so when a later parse or check fails,
                // the values read so far stay in the object even though false is returned.
                m_Profile = keys[0];
                m_NextProfile = keys[1];
                m_EnableWave = bool.Parse(keys[2]);
                m_Volume = float.Parse(keys[3]);
                m_Mass = float.Parse(keys[4]);

                // Profile must name an existing file, while NextProfile may be empty and is only
                // checked when it is not.
                if (false == File.Exists(m_Profile)) return false;
                if ("" != m_NextProfile)
                {
                    if (false == File.Exists(m_NextProfile)) return false;
                }

                // A volume or mass below 0.001, for example 0 or a negative value, makes the line
                // invalid.
                if (0.001f > m_Volume) return false;
                if (0.001f > m_Mass) return false;
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion "paramter"

        #region "Clone"
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // The new instance starts with the default values and then takes all five fields from
            // this one.
            COverlapInfo pObj = new COverlapInfo();
            // Copy
            pObj.m_EnableWave = m_EnableWave;
            pObj.m_Mass = m_Mass;
            pObj.m_Volume = m_Volume;
            pObj.m_Profile = m_Profile;
            pObj.m_NextProfile = m_NextProfile;

            return pObj;
        }
        #endregion "Clone"
    } //public class COverlapInfo : ICloneable
} //namespace BxGraphViewer2.DrawingEngine.Item
