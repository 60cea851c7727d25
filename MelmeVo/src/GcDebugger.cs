/*
 * Tracks, for each of four categories, which integer codes are currently registered, with one
 * string per code, in static sorted dictionaries shared by the whole process. A caller pairs a
 * Make call when an item is created with the matching Dispose call when it goes away, so each
 * count reflects the items still live. GetInfo formats the four counts into one line, and Save
 * writes a code/name list to a tab-separated file. Make and Dispose lock the dictionary they
 * change, but the count reads take no lock.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MelmeVo
{
    public static class GcDebugger
    {
        /// <summary>
        /// Each dictionary is keyed by code, so a code holds at most one string, and enumeration
        /// returns keys in ascending order.
        /// </summary>
        private static SortedDictionary<Int32, String> m_DictKiValue = new SortedDictionary<int, String>();
        private static SortedDictionary<Int32, String> m_DictProfile = new SortedDictionary<int, String>();
        private static SortedDictionary<Int32, String> m_DictMonDataLight = new SortedDictionary<int, String>();
        private static SortedDictionary<Int32, String> m_DictSL01MonData = new SortedDictionary<int, String>();
        /// <summary>
        /// Gates GetInfo: while this is false, GetInfo returns an empty string instead of the
        /// counts.
        /// </summary>
        private static Boolean m_Enable = false;

        public static void MakeMonDataLight(int code, string val)
        {
            if (m_DictMonDataLight == null) return;

            // Locking on the dictionary itself makes Make and Dispose calls on the same category
            // run one at a time across threads.
            lock (m_DictMonDataLight)
            {
                // A null value is ignored, and a code that is already present keeps its first
                // string; for example, MakeMonDataLight(5,"a") followed by MakeMonDataLight(5,"b")
                // leaves "a". Any exception from Add is swallowed.
                if (val != null)
                    try { if (!m_DictMonDataLight.ContainsKey(code)) m_DictMonDataLight.Add(code, val); }
                    catch { }
            }
        }

        public static void MakeSL01MonData(int code, string val)
        {
            if (m_DictSL01MonData == null) return;

            lock (m_DictSL01MonData)
            {
                if (val != null)
                    try { if (!m_DictSL01MonData.ContainsKey(code)) m_DictSL01MonData.Add(code, val); }
                    catch { }
            }
        }

        public static void MakeProfile(int code, string val)
        {
            if (m_DictProfile == null) return;

            lock (m_DictProfile)
            {
                if (val != null)
                    try { if (!m_DictProfile.ContainsKey(code)) m_DictProfile.Add(code, val); }
                    catch { }
            }
        }

        public static void MakeKiValue(int code, string val)
        {
            if (m_DictKiValue == null) return;

            lock (m_DictKiValue)
            {
                if (val != null)
                    try { if (!m_DictKiValue.ContainsKey(code)) m_DictKiValue.Add(code, val); }
                    catch { }
            }
        }

        public static void DisposeMonDataLight(int code)
        {
            if (m_DictMonDataLight == null) return;

            // Removing a code that is not present does nothing, so Dispose can be called more than
            // once for the same code.
            lock (m_DictMonDataLight)
            {
                if (m_DictMonDataLight.ContainsKey(code))
                    m_DictMonDataLight.Remove(code);
            }
        }

        public static void DisposeSL01MonData(int code)
        {
            if (m_DictSL01MonData == null) return;

            lock (m_DictSL01MonData)
            {
                if (m_DictSL01MonData.ContainsKey(code))
                    m_DictSL01MonData.Remove(code);
            }
        }

        public static void DisposeProfile(int code)
        {
            if (m_DictProfile == null) return;

            lock (m_DictProfile)
            {
                if (m_DictProfile.ContainsKey(code))
                    m_DictProfile.Remove(code);
            }
        }

        public static void DisposeKiValue(int code)
        {
            if (m_DictKiValue == null) return;

            lock (m_DictKiValue)
            {
                if (m_DictKiValue.ContainsKey(code))
                    m_DictKiValue.Remove(code);
            }
        }

        /// <summary>
        /// Reads Count without the lock, so the result is only a snapshot that a concurrent Make or
        /// Dispose can change straight away.
        /// </summary>
        public static int GetValueCount()
        {
            if (m_DictKiValue == null) return 0;
            return m_DictKiValue.Count;
        }

        public static int GetProfileCount()
        {
            if (m_DictProfile == null) return 0;
            return m_DictProfile.Count;
        }

        public static int GetMonDataLightCount()
        {
            if (m_DictMonDataLight == null) return 0;
            return m_DictMonDataLight.Count;
        }

        public static int GetSL01MonDataCount()
        {
            if (m_DictSL01MonData == null) return 0;
            return m_DictSL01MonData.Count;
        }


        /// <summary>
        /// For example, with m_Enable true and counts of 3, 1, 0 and 2, this returns
        /// "KiValueCount:3, Profile+Condition:1, MonDataLight:0, SL01MonData:2".
        /// </summary>
        public static string GetInfo()
        {
            if (m_Enable)
            {
                return string.Format("KiValueCount:{0}, Profile+Condition:{1}, MonDataLight:{2}, SL01MonData:{3}"
                                                                            , GetValueCount()
                                                                            , GetProfileCount()
                                                                            , GetMonDataLightCount()
                                                                            , GetSL01MonDataCount()
                                                                            );
            }

            return "";
        }

        public static void Save()
        {
        }

        /// <summary>
        /// Creates the file at name or overwrites it, writes a "Code\tName" header, then one line
        /// per pair in array order; for example, the pair 7 and "Cell" becomes "7\tCell".
        /// </summary>
        public static void Save(String name, KeyValuePair<int, string>[] array)
        {
            StreamWriter stm = new StreamWriter(name, false); // false, create
            stm.WriteLine(string.Format("Code\tName"));

            foreach (KeyValuePair<int, string> data in array)
            {
                stm.WriteLine(string.Format("{0}\t{1}", data.Key, data.Value));
            }

            stm.Close();
            stm.Dispose();
        }
    }
}
