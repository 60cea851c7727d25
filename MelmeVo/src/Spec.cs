/*
 * Holds the loaded spec: a name, the UseCAN and UseWIBUKey flags, an XML revision and a list of
 * SaFile entries. ReadSpecInfo deserializes the base spec file beside the executable. If that
 * works and a user spec file exists in the application-data folder, it takes the name and
 * _UseWIBUKey from the user file. Callers then check SaNoHi and SaNoLo pairs against the list with
 * IsNewPfx and CanUsePfx, and compare revisions with CheckXmlRevision.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace MelmeVo
{
    [Serializable]
    public class Spec : IXmlSerializable
    {
        private string _SpecName;

        public string SpecName
        {
            get { return _SpecName; }
        }

        private bool _UseCAN;

        public bool UseCAN
        {
            get { return _UseCAN; }
        }

        private bool _UseWIBUKey;

        public bool UseWIBUKey
        {
            get { return _UseWIBUKey; }
        }

        private int _XmlRevision;

        public int XmlRevision
        {
            get { return _XmlRevision; }
        }

        private List<SaFile> _SaFile;

        public List<SaFile> SaFile
        {
            get { return _SaFile; }
        }

        public Spec()
        {
            _SaFile = new List<SaFile>();
        }


        /// <summary>
        /// 指定PFXはPFX立上げに対し「一つ新しい」ファイルか<br/>
        /// </summary>
        /// <param name="saHi"></param>
        /// <param name="saLo"></param>
        /// <returns></returns>
        public bool IsNewPfx(int saHi, int saLo)
        {
            bool sameSaHi = false;
            bool newSaLo = false;

            // A zero high number is never reported as new. Every entry with the same high number
            // is checked: an exact low match returns false at once, and any entry with a lower low
            // number marks the pair as new. Example with entries (5,2) and (5,3): (5,4) and (5,9)
            // give true, (5,3) and (5,1) give false, and (6,1) gives false because no entry has
            // high number 6.
            if (saHi == 0)
                return false;

            for (int i = 0; i < _SaFile.Count; i++)
            {
                if (_SaFile[i].SaNoHi == saHi)
                {
                    sameSaHi = true;
                    if (_SaFile[i].SaNoLo == saLo) // 同一PFX確認
                    {
                        return false;
                    }
                    else if (_SaFile[i].SaNoLo <= saLo)
                    {
                        if (_SaFile[i].SaNoLo < saLo) // 最近の使ったPFXか確認
                        {
                            newSaLo = true;
                        }
                    }
                }
            }
            if (!sameSaHi)
            {
                return false;
            }

            if (newSaLo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// SPEC XMLに載っている PSPFX か
        /// </summary>
        /// <param name="saHi"></param>
        /// <param name="saLo"></param>
        /// <returns></returns>
        public bool CanUsePfx(int saHi, int saLo)
        {
            for (int i = 0; i < _SaFile.Count; i++)
            {
                // A zero high number accepts any pair, but only once the loop body runs, so with
                // an empty list every call returns false. Otherwise both numbers must match the
                // same entry.
                if (saHi == 0)
                    return true;

                if ((_SaFile[i].SaNoHi == saHi) && (_SaFile[i].SaNoLo == saLo))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Spec.xmlのリビジョンをチェック
        /// </summary>
        /// <param name="XmlRev">ユーザＰＣ上にあるxmlリビジョン</param>
        /// <returns></returns>
        public bool CheckXmlRevision(int XmlRev)
        {
            // True when the loaded revision is at most the given one; for example, a loaded
            // revision of 3 passes for 3 or 4 and fails for 2.
            if (_XmlRevision <= XmlRev)
            {
                return true;
            }
            return false;
        }


        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new System.NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            reader.ReadStartElement("Spec");
            _SpecName = reader.ReadElementString("SpecName");
            _UseCAN = Boolean.Parse(reader.ReadElementString("UseCAN"));

            // Optional elements are recognised by the current node's name. They may be left out,
            // but when present they must follow UseCAN in this order.
            if (reader.Name == "UseWIBUKey")
                _UseWIBUKey = Boolean.Parse(reader.ReadElementString("UseWIBUKey"));
            else
                _UseWIBUKey = false; // 後方互換性のため
            if (reader.Name == "XmlRevision")
                _XmlRevision = Int32.Parse(reader.ReadElementString("XmlRevision"));
            else
                _XmlRevision = 3; // 無ければ最低版
            // Reads SaFile children until the current node has another name. Entries are appended,
            // so duplicates are kept in file order.
            while (reader.Name == "SaFile")
            {
                SaFile saFile = new SaFile();
                saFile.ReadXml(reader);
                _SaFile.Add(saFile);
            }

        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            throw new System.NotImplementedException();
        }

        public static Spec ReadSpecInfo()
        {
            /// EXEと同じパスをベースにユーザコンフィグをロード
            string spec_path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Config\\Spec.xml";
            // Null when the base file is missing or fails to parse; in that case the user file is
            // not read at all.
            Spec spec = Spec.ReadSpecInfo(spec_path);

            /// ユーザデータを格納する場所をベースにユーザコンフィグをロード
            spec_path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Dorvatix\\SD007-BPC_V2\\SpecInfo.xml";

            if (spec != null && System.IO.File.Exists(spec_path))
            {
                Spec userSpec = Spec.ReadSpecInfo(spec_path);
                if (userSpec != null)
                {
                    // Only these two values come from the user file; UseCAN, the revision and the
                    // SaFile list stay as read from the base file.
                    spec._SpecName = userSpec._SpecName;
                    spec._UseWIBUKey = userSpec._UseWIBUKey;
                }
            }

            return spec;
        }

        public static Spec ReadSpecInfo(string sFile)
        {
            Spec s;

            try
            {
                // XmlSerializer calls Spec.ReadXml because Spec implements IXmlSerializable. Any
                // exception, including a missing file or malformed XML, becomes a null result.
                System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(Spec));
                using (System.IO.Stream fs = new System.IO.FileStream(sFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    s = (Spec)serializer.Deserialize(fs);
                    fs.Close();
                }
            }
            catch (System.Exception )
            {
                return null;
            }
            return s;
        }

        #endregion
    }
}
