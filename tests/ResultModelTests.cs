using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ConditionModel;
using MelmeVo;
using ResultModel;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    // DBProfileData copies ResultBase.mdb from beside Application.ExecutablePath and keeps its
    // work copy under ApplicationData, so each job runs in a child mono process (ChildProgram).
    public class ResultModelTests
    {
        // A condition with one sequence of two profiles (CC charge, CC discharge) for the model
        // (the default unless named); its run folder goes beside its path in dir.
        internal static Condition MakeCondition(string dir, string model = null)
        {
            Condition cond = new Condition(false, false, false);
            cond.FullPath = Path.Combine(dir, "RunA.xml");
            if (model != null) cond.setModelID(model, false);
            cond.sequence.insertSeq(0, "SeqA");
            SeqNo seq = cond.sequence.seqNo[0];
            seq.setBindingSource(new BindingSource());
            seq.insertProfile(0, new ProfileChgCC(cond.Pfx2500Info), new ChamberProfile(1, cond.Pfx2500Info));
            seq.insertProfile(1, new ProfileDisCC(cond.Pfx2500Info), new ChamberProfile(2, cond.Pfx2500Info));
            return cond;
        }

        // The next profile as the test executive records it: monitor rows through
        // AddOperationMonData and AddMonData (voltage volt, then 0.1 V up a row, sampled every
        // 0.1 s), then the profile's result through SetResult.
        internal static void RunProfile(LifeData life, int cycle, double capacity, double volt = 3.5)
        {
            Condition cond = life.condition;
            int finishCode;
            ProfileContainer pc = cond.sequence.GetNextProfileContainer(null, out finishCode);
            Pfx2500 pfx = cond.Pfx2500Info;
            CTextOutputter ctxt = new CTextOutputter { makeGVFiles = true };
            DateTime start = DateTime.Now;
            for (int k = 0; k < 3; k++)
            {
                MonData2Block raw = new MonData2Block(pfx);
                raw.KiVoltage.SetValue(ActionMode.IN_RANGE, volt + k * 0.1);
                raw.KiCurrent.SetValue(ActionMode.IN_RANGE, 2.0);
                raw.KiElapsedTime.SetValue(ActionMode.IN_RANGE, k);
                raw.MonOperation.setData(1);
                raw.Graph = true;
                life.AddOperationMonData(raw);
                life.AddMonData(new MonDataLight(raw, "50", "50", true, null, 0), life.MonOP, null, cycle, ctxt, 0, false);
            }
            B3kResult res = new B3kResult(pfx);
            res.KiCapacity.SetValue(ActionMode.IN_RANGE, capacity);
            res.KiFinishedBy.SetValue(ActionMode.IN_RANGE, 2);
            life.SetResult(cycle, cond.sequence.getCurrentSeuenceName(), cond, pc, start, DateTime.Now, 50, 60, res, false);
        }

        // What the viewer shows of a run: its results, the tree, a profile file and a life query
        // (Capacity 1.5 is the cancel code, so it reads as NaN).
        static string View(string bpcl, dao.DBEngine dbE)
        {
            LifeData view = new LifeData(bpcl, dbE);
            var lines = new List<string>();
            foreach (B3kResult r in view.resultData)
            {
                lines.Add(string.Format("{0} {1} {2} {3}", r.TotalCycle, r.sProfileKind, r.KiCapacity.ToDouble(), r.KiFinishedBy.ToInt32()));
            }
            lines.Add("tree " + view.MakeTreeNode(new TreeView()));
            B3kResultFile file = view.GetResultData(1);
            file.ReadMonData();
            lines.Add("rows " + file.MonDataes.Count + " " + file.MonDataes[2].fVoltage);
            var cols = new List<DBColumn> { new DBColumn("SeqName", double.NaN, null), new DBColumn("Capacity", 1.5, null) };
            view.DBProfileData.GetLifeRecList("SELECT * FROM Result ORDER BY CycleNo", cols);
            lines.Add("life " + string.Join(",", cols[0].Data) + " " + string.Join(",", cols[1].Data));
            view.Dispose();
            return string.Join("\n", lines);
        }

        const string TwoProfiles = "0 CC charge 1.5 2\n1 CC discharge 2.5 2\ntree 2\nrows 3 3.7\nlife SeqA,SeqA NaN,2.5";

        // Job: record a run of two profiles, then open its .BPCL3 as the viewer does; a profile
        // file of a version with no record sizes (0x107) is refused as invalid data.
        public static string RecordAndViewJob(string dir)
        {
            var dbE = new dao.DBEngineClass();
            LifeData life = new LifeData(0, MakeCondition(dir), dbE);
            RunProfile(life, 0, 1.5);
            RunProfile(life, 1, 2.5);
            life.Dispose();
            string view = View(life.BpclFilePath, dbE);
            string bpcg = Directory.GetFiles(Path.GetDirectoryName(life.BpclFilePath), "*.BPCG3")[0];
            using (FileStream fs = File.OpenWrite(bpcg)) { fs.Position = 4; fs.WriteByte(0x07); }
            var file = new B3kResultFile(bpcg);
            file.ReadHeader();
            file.ReadCondition();
            try { file.ReadMonData(); } catch (Exception e) { view += "\nunknown version " + e.GetType().Name; }
            return view;
        }

        // Job: the run stops after the first profile; the recovery reopens its .BPCL3, whose
        // condition resumes at the second profile, and records it into the same result file.
        public static string RecoverJob(string dir)
        {
            var dbE = new dao.DBEngineClass();
            LifeData life = new LifeData(0, MakeCondition(dir), dbE);
            RunProfile(life, 0, 1.5);
            string bpcl = life.BpclFilePath;
            life.CloseDataBase();

            LifeData recovered = new LifeData(bpcl, dbE, null, DBOpenMode.Recover);
            RunProfile(recovered, 1, 2.5);
            recovered.Dispose();
            return View(bpcl, dbE);
        }

        // Job: the Open section of a recorded profile's result table (GetResultList), as the
        // viewer reads it back.
        public static string ResultTableJob(string dir)
        {
            var dbE = new dao.DBEngineClass();
            LifeData life = new LifeData(0, MakeCondition(dir), dbE);
            RunProfile(life, 0, 1.5);
            life.Dispose();
            LifeData view = new LifeData(life.BpclFilePath, dbE);
            var rows = new List<string>();
            bool open = false;
            foreach (IKiValue v in view.resultData[0].GetResultList())
            {
                if (v.Caption == "FINISHRESULT") break;
                if (open) rows.Add(v.Caption);
                if (v.Caption == "OPENRESULT") open = true;
            }
            view.Dispose();
            return string.Join(",", rows);
        }

        [Fact]
        public void RecordedRunReadsBackInTheViewer()
        {
            Assert.Equal(TwoProfiles + "\nunknown version InvalidDataException", Run(typeof(ResultModelTests), nameof(RecordAndViewJob)));
        }

        [Fact]
        public void RecoveredRunContinuesTheSameResultFile()
        {
            Assert.Equal(TwoProfiles, Run(typeof(ResultModelTests), nameof(RecoverJob)));
        }

        [Fact]
        public void LightSampleAndOpBoardCodeReadAsTheFullRecord()
        {
            // Graph flag on and no alarm, 12 s shifted by 5 s; the OP board alarm finish code.
            Pfx2500 pfx = new Pfx2500();
            pfx.setModelID(8104);
            MonData2Block raw = new MonData2Block(pfx);
            raw.Graph = true;
            raw.KiElapsedTime.SetValue(ActionMode.IN_RANGE, 12.0);
            MonDataLight mon = new MonDataLight(raw, "0", "0", true, null, 0) { OffsetTime = 5 };
            Assert.False(mon.Almflag);
            Assert.Equal(mon.fElapsedTime, mon.KiElapsedTime.ToFloat(), 3);
            FinishedBy fin = new FinishedBy();
            fin.SetSl01FinCode(0xFFFF);
            Assert.Equal(msgtxt.FINISHBY_OPBOARDALM, fin.Text);
        }

        [Fact]
        public void ResultTableShowsTheOpenVoltageTemperatureAndCurrent()
        {
            Assert.Equal("OpenVoltage,OpenTemperature,OpenCurrent", Run(typeof(ResultModelTests), nameof(ResultTableJob)));
        }
    }
}
