/*
 * Exercises the condition model through one fixed condition from MakeCondition: a save and
 * XmlSerializer load round trip, the value check, encoding a profile into parameter frames and
 * decoding them, profile cloning, and sequences added by paste and insert. The static constructor
 * fills the IDTable singleton before any test builds a Condition. Each test makes its own
 * condition, so the tests share only that table.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using ConditionModel;
using MelmeVo;
using Xunit;

namespace Tests
{
    public class ConditionModelTests
    {
        /// <summary>
        /// Runs once before the class is first used, so the table is in place before MakeCondition
        /// runs in any test.
        /// </summary>
        static ConditionModelTests()
        {
            // The program reads Config\IDTable.xml beside its executable; under the test host that
            // is the SDK folder, so the table copied beside the tests is handed in.
            string file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Config", "IDTable.xml");
            using (FileStream fs = File.OpenRead(file))
            {
                // Writes the private static field directly. If the file is missing, File.OpenRead
                // throws here and every test in the class fails.
                typeof(IDTable).GetField("_Singleton", BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, new XmlSerializer(typeof(IDTable)).Deserialize(fs));
            }
        }

        // As BxTestCond builds it: two sequences, a CC charge in the first, a CC-CV charge in the
        // second, and one OP-03 board.
        static Condition MakeCondition()
        {
            Condition cond = new Condition(false, false, false);
            // Both sequences are inserted with index 0. a and b are then taken by position, and
            // the tests rely only on index 0 holding the CC profile and index 1 the CC-CV one.
            cond.sequence.insertSeq(0, "SeqA");
            cond.sequence.insertSeq(0, "SeqB");
            Pfx2500 pfx = cond.Pfx2500Info;
            SeqNo a = cond.sequence.seqNo[0];
            SeqNo b = cond.sequence.seqNo[1];
            a.setBindingSource(new BindingSource());
            b.setBindingSource(new BindingSource());
            ProfileChgCC cc = new ProfileChgCC(pfx);
            cc.ChgCurrent = "2.5";
            ProfileChgCCCV cccv = new ProfileChgCCCV(pfx);
            cccv.ChgCurrent = "1.5";
            a.insertProfile(0, cc, new ChamberProfile(1, pfx));
            b.insertProfile(0, cccv, new ChamberProfile(1, pfx));
            cond.btProtectionAndOptions.ProtectSL01.MakeOp03(1);
            // Turns off one flag on the single OP-03 board, so the round trip has a non-default
            // value to carry back.
            cond.btProtectionAndOptions.ProtectSL01.Op03Pfx[0].OpMeasEnable[2].OpVoltEnable = false;
            return cond;
        }

        [Fact]
        public void SavedConditionLoadsBackEqual()
        {
            Condition cond = MakeCondition();
            // GetTempFileName creates an empty file that Save overwrites. The finally block
            // deletes it even when Save or Deserialize throws.
            string path = Path.GetTempFileName();
            Condition loaded;
            try
            {
                cond.Save(path);
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    loaded = (Condition)new XmlSerializer(typeof(Condition)).Deserialize(fs);
                }
            }
            finally
            {
                File.Delete(path);
            }

            Assert.Equal(2, loaded.sequence.seqNo.Count);
            Assert.IsType<ProfileChgCC>(loaded.sequence.seqNo[0].ProfileContainer[0].Profile);
            Assert.IsType<ProfileChgCCCV>(loaded.sequence.seqNo[1].ProfileContainer[0].Profile);
            // The current was set as "1.5" and comes back as "1.500", so the loaded value is
            // formatted to three decimals.
            Assert.Equal("1.500", ((ProfileChgCCCV)loaded.sequence.seqNo[1].ProfileContainer[0].Profile).ChgCurrent);
            // Equals compares the whole condition, so any field the XML round trip drops fails
            // here.
            Assert.True(cond.Equals(loaded));
            Assert.Equal(1, loaded.btProtectionAndOptions.ProtectSL01.Num);
            Assert.True(cond.btProtectionAndOptions.ProtectSL01.Equals(loaded.btProtectionAndOptions.ProtectSL01));
            Assert.False(loaded.btProtectionAndOptions.ProtectSL01.Op03Pfx[0].OpMeasEnable[2].OpVoltEnable);
        }

        [Fact]
        public void CheckPassesValidAndReportsInvalidValue()
        {
            Condition cond = MakeCondition();
            Assert.Null(cond.Error);
            Assert.Equal(ActionStatus.ACTST_OK, cond.chkValue());

            ((ProfileChgCC)cond.sequence.seqNo[0].ProfileContainer[0].Profile).ChgCurrent = "99999";
            // Error is read again with no new chkValue call, so it reflects the profile values as
            // they are now.
            Assert.NotNull(cond.Error);
        }

        [Fact]
        public void GetParameterEncodesProfile()
        {
            Condition cond = MakeCondition();
            ProfileChgCC cc = (ProfileChgCC)cond.sequence.seqNo[0].ProfileContainer[0].Profile;
            cc.EnableChgRestTemp = true;
            cc.ChgRestTemp = "35.0";
            byte[] frame = cc.GetParameter(0);

            Assert.Equal(32, frame.Length);
            // Only the third byte depends on EnableExtendRestTime: 135 is 7 with bit 0x80 set (128
            // + 7).
            Assert.Equal(new byte[] { 152, 9, (byte)(cc.EnableExtendRestTime ? 135 : 7) }, new[] { frame[0], frame[1], frame[2] });
            ProfileChgCC decoded = new ProfileChgCC(cond.Pfx2500Info);
            decoded.SetParameter(frame);
            Assert.Equal(cc.ChgCurrent, decoded.ChgCurrent);
            Assert.Equal("35.0", decoded.ChgRestTemp);
            // A CC profile gives null for block 2, not an empty frame.
            Assert.Null(cc.GetParameter(2));

            // A pattern read back from the unit (header code 0x96, then the step block).
            ProfilePattern pat = new ProfilePattern(cond.Pfx2500Info);
            pat.EnableLastStepRestTemp = true;
            pat.LastStepRestTemp = "33.0";
            Step step = new Step(cond.Pfx2500Info, 0, enumCCCPPERCENT.CC);
            step.Value = "1.5";
            step.StepTime = "12.5";
            pat.Step.Add(step);
            byte[] head = pat.GetParameter(0);
            // The first header byte is overwritten before loading. SetParameter then takes the
            // header first and the step blocks after it.
            head[0] = 0x96;
            ProfilePattern back = new ProfilePattern(cond.Pfx2500Info);
            // Read before loading, to show that PatRestTemp keeps its default, since only
            // LastStepRestTemp was set on the source.
            string restTemp = back.PatRestTemp;
            back.SetParameter(head);
            back.SetParameter(pat.GetParameter(1));
            Assert.Equal(new[] { "33.0", restTemp }, new[] { back.LastStepRestTemp, back.PatRestTemp });
            Assert.Equal(new[] { step.Value, step.StepTime }, new[] { back.Step[0].Value, back.Step[0].StepTime });
            // 257 steps: a count past one byte, read back in three blocks of up to 100 steps.
            for (int i = 1; i < 257; i++)
                pat.Step.Add(new Step(cond.Pfx2500Info, i, enumCCCPPERCENT.CC) { Value = "2.0", StepTime = i == 256 ? "7.0" : "1.0" });
            // The header is built again because the step count changed from 1 to 257. back already
            // holds one step, and the asserted count of 257 shows that loading a new header
            // replaces the steps rather than appending to them.
            head = pat.GetParameter(0);
            head[0] = 0x96;
            back.SetParameter(head);
            for (int block = 1; block <= 3; block++)
                back.SetParameter(pat.GetParameter(block));
            // Only the last step has StepTime "7.0" (the others are "1.0"), so a wrong offset in
            // the third block changes the value read here.
            Assert.Equal(new object[] { 257, pat.Step[256].Value, "7.0" }, new object[] { back.Step.Count, back.Step[256].Value, back.Step[256].StepTime });
        }

        // A profile's copy (the editor keeps one to see whether anything changed) has its own
        // unbalance margin: it starts with the original's, and setting it leaves the original as it
        // was.
        [Fact]
        public void CopiedProfileKeepsItsOwnUnbalanceMargin()
        {
            Pfx2500 pfx = MakeCondition().Pfx2500Info;
            ProfileChgCCCV cccv = new ProfileChgCCCV(pfx);
            ProfileDisCPCV cpcv = new ProfileDisCPCV(pfx);
            cccv.UnbMargin = "2.000";
            cpcv.UnbMargin = "2.000";
            // Both a charge CC-CV and a discharge CP-CV profile are cloned, since each type
            // carries its own UnbMargin.
            ProfileChgCCCV cccvCopy = (ProfileChgCCCV)cccv.Clone();
            ProfileDisCPCV cpcvCopy = (ProfileDisCPCV)cpcv.Clone();
            Assert.Equal(new[] { "2.000", "2.000" }, new[] { cccvCopy.UnbMargin, cpcvCopy.UnbMargin });
            cccvCopy.UnbMargin = "3.000";
            cpcvCopy.UnbMargin = "3.000";
            Assert.Equal(new[] { "2.000", "2.000" }, new[] { cccv.UnbMargin, cpcv.UnbMargin });
        }

        // A sequence copied and pasted (Ctrl+C, Ctrl+V in BxTestCond) takes one more profile, and so
        // does a new sequence inserted below it; the condition saves and loads back with both.
        [Fact]
        public void PastedAndInsertedSequencesTakeMoreProfiles()
        {
            Condition cond = MakeCondition();
            Pfx2500 pfx = cond.Pfx2500Info;
            // The clone of the first sequence is inserted at index 2, after the two existing
            // sequences.
            SeqNo pasted = (SeqNo)cond.sequence.seqNo[0].Clone();
            cond.sequence.insertSeq(2, pasted);
            pasted.setBindingSourceAndData(new BindingSource());
            // Inserted at index 1, after the CC profile copied from the source sequence. This
            // gives the two profiles checked after loading.
            pasted.insertProfile(1, new ProfileChgCC(pfx), new ChamberProfile(1, pfx));
            // SeqD must end up at index 3, below the pasted sequence at index 2. Otherwise the
            // profile inserted into seqNo[3] would land in the pasted sequence, and the counts
            // checked after loading would not match.
            cond.sequence.insertSeq(2, "SeqD");
            cond.sequence.seqNo[3].setBindingSourceAndData(new BindingSource());
            cond.sequence.seqNo[3].insertProfile(0, new ProfileChgCC(pfx), new ChamberProfile(1, pfx));
            string path = Path.GetTempFileName();
            Condition loaded;
            try
            {
                cond.Save(path);
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    loaded = (Condition)new XmlSerializer(typeof(Condition)).Deserialize(fs);
                }
            }
            finally
            {
                File.Delete(path);
            }

            // The counts are checked on the loaded copy, so the added profiles must survive both
            // Save and Deserialize.
            Assert.Equal(2, loaded.sequence.seqNo[2].ProfileContainer.Count);
            Assert.Single(loaded.sequence.seqNo[3].ProfileContainer);
        }
    }
}
