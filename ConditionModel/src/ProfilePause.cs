/*
 * A pause step in a profile whose only listed setting is a Comment text; a separate SyncChamber
 * flag is kept outside Values. Each constructor calls Preprocessing_Pause first, which allocates
 * the one-slot Values array and sets the profile type. It then either creates a fresh comment,
 * clones a given array, or reads from XML or a dao recordset row. The step has no duration and no
 * binary parameters: the time queries return 0 and GetParameter returns null.
 */
using System;
using System.Collections.Generic;
using MelmeVo;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;

namespace ConditionModel
{
    [Serializable]
    public class ProfilePause : AbstractProfile
    {

        /// <summary>
        /// After construction this refers to the same object as Values[0], and Comment reads and
        /// writes through it.
        /// </summary>
        IKiValue _Comment;
        /// <summary>
        /// SyncChamber is not in Values, so GetSettingList leaves it out. A clone gets a new false
        /// value, because Preprocessing_Pause recreates it.
        /// </summary>
        IKiValue _SyncChamber;

        /// <summary>
        /// Must run before SetValuesPause, which writes Values[0]. Running it after the values are
        /// set would discard them, since it replaces Values.
        /// </summary>
        private void Preprocessing_Pause()
        {
            Values = new IKiValue[1];
            _SyncChamber = new DefaultValue(35002, "SyncChamber", false, 0);

            sProfileType = "Pause";
            _enumProfileType = enumProfileType.PROFILE_PAUSE;
        }

        private void SetValuesPause()
        {
            // The chained assignment makes _Comment and Values[0] the same object, starting with
            // empty text.
            Values[0] = _Comment = new DefaultValue(35001, "Comment", "", 50);
        }

        public ProfilePause(int ID)
            : base()
        {
            // Creates its own Pfx2500 for the given model ID, whereas the other constructors use
            // the caller's object.
            pfx2500 = new Pfx2500();
            pfx2500.setModelID(ID);

            Preprocessing_Pause();
            Preprocessing_ProfileName_New("Pause");
            SetValuesPause();
            SetCaption("Pause");
        }

        public ProfilePause(Pfx2500 pfx2500)
            : base()
        {
            this.pfx2500 = pfx2500;

            Preprocessing_Pause();
            Preprocessing_ProfileName_New("Pause");
            SetValuesPause();

            SetCaption("Pause");
        }

        public ProfilePause(IKiValue[] val, OPCutoffChg[] op, Pfx2500 pfx2500, Link link, Link linkOut, List<Jump> jump, ProfileName pn)
            : base(link, linkOut, jump, pn)
        {
            this.pfx2500 = pfx2500;

            Preprocessing_Pause();
            // Values is replaced by a cloned array after preprocessing, and _Comment is then
            // pointed at its slot 0 so Comment edits reach the clone.
            Values = (IKiValue[])CloneValue(val);

            _Comment = Values[0];
            
            SetCaption("Pause");
        }

        public ProfilePause(XmlReader reader, string name, Pfx2500 pfx2500)
            : base()
        {
            this.pfx2500 = pfx2500;

            Preprocessing_Pause();
            // ProfileName reads its part of the XML first, then the comment value reads from where
            // it leaves off. The caption here is the name argument rather than "Pause".
            profileName = new ProfileName(reader, "Pause", pfx2500);
            SetValuesPause();

            ((IXmlSerializable)Values[0]).ReadXml(reader);

            SetCaption(name);
        }

        //  DataBASE
        public ProfilePause(dao.Recordset dbRs, Pfx2500 pfx2500)
            : base()
        {
            this.pfx2500 = pfx2500;

            Preprocessing_Pause();
            Preprocessing_ProfileName_New("Pause");

            SetValuesPause();

            // A missing or failing field is caught and only asserts in debug builds. If the ID
            // read fails, the comment keeps its empty default.
            try
            {
                _ProfileID = dbRs.Fields[sProfileID].Value.ToString();
                _Comment.Text = dbRs.Fields[_Comment.Caption].Value.ToString();
            }
            catch
            {
                System.Diagnostics.Debug.Assert(false);
            }

            SetCaption("Pause");
        }

        public override void OpCopy(int no)
        {
            return;
        }

        public override void OpPaste(int no)
        {
            return;
        }

        public override void SetRecord(dao.Recordset dbRs)
        {
            try
            {
                // The column name is the comment value's caption, "Comment".
                dbRs.Fields[_Comment.Caption].Value = _Comment.Text;
            }
            catch
            {
                System.Diagnostics.Debug.Assert(false);
            }
        }

        public string Comment
        {
            get
            {
                return _Comment.Text;
            }
            set
            {
                _Comment.Text = value;
            }
        }

        public bool SyncChamber
        {
            get
            {
                return _SyncChamber.Enabled;
            }
            set
            {
                _SyncChamber.Enabled = value;
            }
        }


        /// <summary>
        /// ÉNÉçÅ[Éì
        /// </summary>
        /// <returns></returns>
        public override IConditionModel Clone()
        {
            // The constructor this calls clones Values, so the two comment values are independent.
            ProfilePause clone = new ProfilePause(Values, oPCutoffChg, pfx2500, _LinkSeq, _LinkSeqOut, _JumpSeq, profileName);
            return clone;
        }

        /// <summary>
        /// ÉåÉ|Å[Ég
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override IConditionModel GetChild(int id)
        {
            return null;
        }


        public override void ChkErrMsg()
        {
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        public override byte[] GetParameter(int cnt)
        {
            return null;
        }

        public override void SetParameter(byte[] param)
        {
            return;
        }

        /// <summary>
        /// Returns eight entries: a "CONDITION" marker, five profile-name values, a
        /// "SETLIST_SETTING" marker, then the one entry in Values (the comment).
        /// </summary>
        public override IKiValue[] GetSettingList()
        {
            List<IKiValue> kiValue = new List<IKiValue>();

            kiValue.Add(new DefaultValue(0, "CONDITION", "", 20));
            kiValue.Add(profileName.kiType);
            kiValue.Add(profileName.kiProfileName);
            kiValue.Add(profileName.kiMemo);
            kiValue.Add(profileName.kiCategory1);
            kiValue.Add(profileName.kiCategory2);

            kiValue.Add(new DefaultValue(0, "SETLIST_SETTING", "", 20));

            for (int i = 0; i < Values.Length; i++)
                kiValue.Add(Values[i]);

            return kiValue.ToArray();
        }

        //  profileXmlÇ©ÇÁì«Ç›çûÇﬁ
        public override void ReadXml(XmlReader reader)
        {
            // Only consumes the opening "Pause" tag; the content is read by the XML constructor.
            reader.ReadStartElement("Pause");
        }

        public override int GetTimeSec()
        {
            return 0;
        }

        public override int GetRestTimeSec()
        {
            return 0;
        }

        public override void OnDeserialized()
        {
            return;
        }

        public override string GetTableName()
        {
            return "tblPause";
        }

        public override void SetChainResult(Link val)
        {
            throw new NotImplementedException();
        }

        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            return null;
        }


        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public override string Error
        {
            // No validation rules: Error and the indexer return null for every input.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        /// <param name="columnName">The name of the property whose error message to get.</param>
        /// <returns>The error message for the property. The default is an empty string ("").</returns>
        private string getErrorStrint(string columnName)
        {
            return null;
        }

        public override string this[string columnName]
        {
            get
            {
                return null;
            }
        }

    }
}
