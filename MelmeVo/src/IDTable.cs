/*
 * Loads a table of model IDs from Config\IDTable.xml beside the executable, keyed by model number,
 * and drops entries whose own model file is absent from that folder. The table is built lazily
 * through Singleton. SetSpecValue then loads the per-model AddModelID file for a model and pushes
 * its power limits and IKiValue entries into a Pfx2500. Reading goes through the custom ReadXml,
 * which collects consecutive clID elements, and writing is not supported.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace MelmeVo {
    #region IDTable
    [Serializable]
    public class IDTable : IXmlSerializable {
        public Dictionary<int, ModelIDXml> ClIDes;
        private static IDTable _Singleton;
        public static IDTable Singleton {
            get {
                // Load returns null when the file cannot be opened or parsed. The field then stays
                // null, so each later access tries to load again.
                if (_Singleton == null) {
                    _Singleton = Load();
                }
                return IDTable._Singleton;
            }
        }

        private static IDTable Load() {
            IDTable r = null;
            string appPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Config";
            string file = string.Format("{0}\\{1}", appPath, "IDTable.xml");
            try {
                XmlSerializer ser = new XmlSerializer(typeof(IDTable));
                using (Stream stream = new FileStream(file, FileMode.Open, FileAccess.Read)) {
                    r = ser.Deserialize(stream) as IDTable;
                    stream.Close();
                }
                // モデルファイルが存在しないモデルを除外する
                List<int> removeModelId = new List<int>();
                // Each model's file name comes from the entry's ToString. IDs are gathered first
                // and removed in a second pass because removing from a Dictionary while
                // enumerating its Values throws InvalidOperationException.
                foreach (ModelIDXml val in r.ClIDes.Values) {
                    string addModelFile = string.Format("{0}\\{1}", appPath, val.ToString());
                    if (!File.Exists(addModelFile)) {
                        removeModelId.Add(val.iModelID);
                    }
                }
                foreach (int modelid in removeModelId) {
                    r.ClIDes.Remove(modelid);
                }
            }
            catch (Exception ex) {
            }
            return r;
        }

        // シリアル化に必要な無引数のコンストラクタ
        public IDTable() {
            // The dictionary has to exist before ReadXml runs, since ReadXml adds to it rather
            // than creating it.
            ClIDes = new Dictionary<int, ModelIDXml>();
        }

        #region IXmlSerializable メンバ
        public XmlSchema GetSchema() {
            return null;
        }

        public void ReadXml(XmlReader reader) {
            reader.ReadStartElement("IDTable");
            // Each ModelIDXml.ReadXml call has to move the reader past its own clID element, or
            // the name would stay clID and the loop would not end. A repeated model key makes
            // Dictionary.Add throw, and Load then returns null.
            while (reader.Name == "clID") {
                ModelIDXml id = new ModelIDXml();
                id.ReadXml(reader);
                ClIDes.Add(id.model, id);
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer) {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// 追加モデルIDファイルを読み込む
        /// </summary>
        /// <param name="file">モデルIDを格納するファイル</param>
        /// <returns>読み込んだ追加モデルID。読み込めない場合は null</returns>
        public AddModelID GetAddModelID(string file) {
            string appPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string appFile = appPath + "\\Config\\" + file;
            AddModelID r = null;
            try {
                XmlSerializer ser = new XmlSerializer(typeof(AddModelID));
                using (Stream stream = new FileStream(appFile, FileMode.Open, FileAccess.Read)) {
                    r = ser.Deserialize(stream) as AddModelID;
                    stream.Close();
                }
                // Only the bare name is kept: a file argument of sub\A.xml gives FileName A.xml.
                r.FileName = Path.GetFileName(appFile);
            }
            catch (Exception ex) {
                // Any failure returns null instead of an exception, including a missing file or a
                // document that is not an AddModelID.
                return null;
            }
            return r;
        }

        public bool SetSpecValue(int model, Pfx2500 pfx) {
            bool b = false;
            try {
                if (ClIDes.ContainsKey(model)) {
                    AddModelID amid = GetAddModelID(ClIDes[model].ToString());
                    // If GetAddModelID returned null, this line throws and the method returns
                    // false. A failure in the loop below also returns false but leaves the power
                    // limits already applied to pfx.
                    pfx.SetPowLimit(amid.ChgPowLim, amid.DisPowLim);
                    foreach (IKiValue ki in amid.Values.Values) {
                        pfx.ChangeKiValue(ki);
                    }
                    b = true;
                }
            }
            catch(Exception ex) {}
            return b;
        }
    }
    #endregion
}
