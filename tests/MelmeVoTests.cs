using System;
using System.IO;
using MelmeVo;
using Xunit;
using static Tests.ChildProgram;

namespace Tests
{
    // The readers look for their files beside Application.ExecutablePath, where the build copies
    // Config\ and Spec.xml, so each job runs in a child mono process (ChildProgram).
    public class MelmeVoTests
    {
        // Job: read the shipped spec and model table, set a model up and pack a checked value.
        public static string SpecAndModelJob(string dir)
        {
            Spec spec = Spec.ReadSpecInfo();
            Pfx2500 pfx = new Pfx2500();
            pfx.setModelID(8305);
            bool known = IDTable.Singleton.SetSpecValue(8305, pfx);
            IKiValue volt = pfx.GetVoltClone();
            ActionStatus over = volt.SetValue(ActionMode.IN_RANGE, 120.0);
            ActionStatus inRange = volt.SetValue(ActionMode.DIRECT, 80.0);
            byte[] frame = new byte[4];
            volt.BinarySerialize(frame, 0);
            return string.Join(" ", spec.SpecName, spec.UseWIBUKey, spec.CanUsePfx(1, 2), spec.CanUsePfx(1, 3),
                string.Join(",", IDTable.Singleton.ClIDes.Keys), known, over, inRange, BitConverter.ToString(frame));
        }

        [Fact]
        public void ShippedSpecAndModelFileSetTheLimitsAndThePackedValue()
        {
            // 80 V is over the 60 V default and only valid once the 100 V model file is applied.
            Assert.Equal("Standard True True False 8104,8305 True ACTST_MAX ACTST_OK 00-0C-35-00",
                Run(typeof(MelmeVoTests), nameof(SpecAndModelJob)));
        }

        [Fact]
        public void HighRangeAfterLowGivesTheHighLimitsBack()
        {
            // The Lo range narrows model 8104 to 15 V; back in Hi, 40 V is valid again.
            Pfx2500 pfx = new Pfx2500();
            pfx.setModelID(8104);
            pfx.VoltRange = enumVoltRange.VOLT_LO;
            pfx.VoltRange = enumVoltRange.VOLT_HI;
            Assert.Equal(ActionStatus.ACTST_OK, pfx.GetVoltClone().SetValue(ActionMode.IN_RANGE, 40.0));
        }

        // The spec read, then whether it equals a copy with fewer SaFile entries.
        public static string OldSpecJob(string dir)
        {
            SpecInfo.Spec spec = SpecInfo.Spec.ReadSpecInfo();
            SpecInfo.Spec fewer = SpecInfo.Spec.ReadSpecInfo();
            fewer.SaFile.Clear();
            return spec.SpecName + " " + spec.UseWIBUKey + " " + spec.Equals(fewer);
        }

        [Fact]
        public void OldViewerSpecReadsItsUserCopyOnTheSecondStart()
        {
            string dir = TempDir();
            Assert.Equal("Standard True False", Run(typeof(MelmeVoTests), nameof(OldSpecJob), dir));
            Assert.True(File.Exists(Path.Combine(dir, "appdata", "Dorvatix", "SD007-BPC", "Spec.xml")));
            Assert.Equal("Standard True False", Run(typeof(MelmeVoTests), nameof(OldSpecJob), dir));
        }

        [Fact]
        public void LifeIndexAndProfileNumbersMapToTheirColumnsAndTypes()
        {
            // Index 18 of the life axis list is the Ah capacity, 20 the elapsed time.
            Assert.Equal(SelectedColumn.RESULT_CAPACITY_AH, TranslateUtil.TranslateLifeIndexToColumn(18));
            Assert.Equal(SelectedColumn.RESULT_ELAPSED_TIME, TranslateUtil.TranslateLifeIndexToColumn(20));
            Assert.Equal(SelectedColumn.NONE, TranslateUtil.TranslateLifeIndexToColumn(21));
            Assert.Equal(enumProfileType.PROFILE_DIS_CP_CV, TranslateUtil.GetProfileTypeByInt((int)enumProfileType.PROFILE_DIS_CP_CV));
            Assert.Equal(enumProfileType.PROFILE_PATTERN, TranslateUtil.GetProfileTypeByInt(99));
        }
    }
}
