/*
 * Pairs a profile with a chamber profile so both travel as one XML document. WriteXml writes the
 * profile's model ID, then the profile, then the chamber profile. ReadXml reads them back in that
 * order and builds a Pfx2500 for that model ID when none is set yet. GetStream and GetBytes
 * serialize the whole container through XmlSerializer. Clone, Equals and AssertEqual delegate to
 * the two parts.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using MelmeVo;

namespace ConditionModel {
    [Serializable]
    public class ProfileContainer : AbstractCondition, IAsserEqual<ProfileContainer>, IDisposable {
        private IProfile _profile;
        private ChamberProfile _chamberProfile;
        /// <summary>
        /// The byte count from the last GetBytes call.
        /// </summary>
        private int _Length;
       
        public ProfileContainer() {
            base.SetCaption("ProfileContainer");
            // The container has no values of its own, so the Values loop in ReadXml reads nothing.
            Values = new IKiValue[0];
        }

        public ProfileContainer(IProfile profile, ChamberProfile chamberProfile) {
            _profile = profile;
            _chamberProfile = chamberProfile;
            base.SetCaption("ProfileContainer");
            Values = new IKiValue[0];
        }

        public void SetCaption(string s) {
            Caption = s;
        }

        public string GetCaption() {
            return Caption;
        }

        public MemoryStream GetStream() {
            // After Serialize, the stream's position is at its end, so a caller reading from it
            // must seek back to 0 first.
            MemoryStream ms = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(ProfileContainer));
            serializer.Serialize(ms, this);
            return ms;
        }

        /// <summary>
        /// ToArray returns only the bytes written to the stream, so the array holds exactly the
        /// serialized data.
        /// </summary>
        public byte[] GetBytes() {
            MemoryStream ms = GetStream();
            byte[] buf = ms.ToArray();
            ms.Close();
            // _Length records the count of bytes written.
            _Length = buf.Length;
            return buf;
        }

        #region properties
        public IProfile Profile {
            get { return _profile; }
            set { _profile = value; }
        }

        public ChamberProfile ChamberProfile {
            get { return _chamberProfile; }
            set { _chamberProfile = value; }
        }
        #endregion
        #region IConditionModel members
        public override IConditionModel GetChild(int id) {
            if (id == 0) {
                // Index 0 is the profile and index 1 the chamber profile. Any other index returns
                // null, which ends a child walk.
                return _profile;
            } else if (id == 1) {
                return _chamberProfile;
            }
            return null;
        }
        public override void ChkErrMsg() {
            throw new NotImplementedException();
        }
        #endregion
        #region IAsserEqual members
        public bool Equals(ProfileContainer other) {
            // The profile must implement IAsserEqual<IProfile>, or the cast throws
            // InvalidCastException. The other container must be non-null.
            if (((IAsserEqual<IProfile>)_profile).Equals(other.Profile) == false) {
                return false;
            }
            if (_chamberProfile.Equals(other.ChamberProfile) == false) {
                return false;
            }
            return true;

        }

        public void AssertEqual(ProfileContainer other, bool tf) {
            _profile.AssertEqual(other.Profile, tf);
            _chamberProfile.AssertEqual(other.ChamberProfile, tf);

        }
        #endregion

        #region IXmlSerializable members
        public override void ReadXml(XmlReader reader) {
            string capation = Caption;
            reader.ReadStartElement(capation);
            {
                int i;
                for (i = 0; i < Values.Length; i++) {
                    Values[i].ReadXml(reader);
                }

                // The ModelID text has the form "ID_" followed by a number, so "ID_3" yields type
                // 3.
                string id = reader.ReadElementString("ModelID"); //IDから始まるのでTypeで切る.
                int type = int.Parse(id.Replace("ID_", ""));
                // reader.Name, the name of the node after ModelID, is passed on as the profile's
                // caption. The chamber profile's caption is taken the same way afterwards.
                string profileCaption = reader.Name;

                // A model is created, given the type and registered with IDTable only when none is
                // attached; an existing one is used as it is.
                if (pfx2500 == null) {
                    pfx2500 = new Pfx2500();
                    pfx2500.setModelID(type);
                    IDTable.Singleton.SetSpecValue(type, pfx2500);
                }

                double ivevalue = 0;
                this._profile = AbstractProfile.CreateProfile(reader, profileCaption, pfx2500, ivevalue, false);

                profileCaption = reader.Name;
                _chamberProfile = new ChamberProfile(reader, profileCaption, pfx2500);
            }
        }

        public override void WriteXml(System.Xml.XmlWriter writer) {
            // Write id.//
            string id = _profile.ModelID.ToString();
            // Written first because ReadXml needs the model ID before it can build the profile.
            writer.WriteElementString("ModelID", id);

            _profile.WriteXml(writer);
            //chamber output
            _chamberProfile.WriteXml(writer);
        }
        #endregion
        #region ICloneable members
        public override IConditionModel Clone() {
            // Both parts are cloned through their own Clone, so the copy shares neither part with
            // this container.
            IProfile profile = (IProfile)((IConditionModel)_profile).Clone();
            ChamberProfile cprofile = (ChamberProfile)_chamberProfile.Clone();
            ProfileContainer val = new ProfileContainer(profile, cprofile);

            return val;
        }
        #endregion
        #region IConditionModel members

        public override void OnDeserialized() {
        }

        public override string this[string columnName] {
            get { throw new NotImplementedException(); }
        }
        public override string Error {
            get {
                string err;
                // Only the profile is checked for errors.
                if ((err = _profile.Error) != null) {
                    return err;
                }
                return null;
            }
        }
        #endregion
        #region 通信用IConditionModel members
        public override byte[] GetParameter(int cnt) {
            throw new NotImplementedException();
        }

        public override void SetParameter(byte[] param) {
            throw new NotImplementedException();
        }
        #endregion

        ~ProfileContainer() {
            // Runs the empty Dispose, then reports this object's hash code to GcDebugger.
            Dispose();
            GcDebugger.DisposeProfile(this.GetHashCode());
        }

        public void Dispose() {

        }
    }
}
