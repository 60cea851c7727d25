/*
 * Converts between related enumerations and reads integers from byte arrays. The two mapping
 * methods switch on an int and return the member of the target enum with the matching name,
 * falling back to a fixed default. ToInt32 and ToInt16 swap the field's bytes in place, then
 * decode them with BitConverter.
 */
using System;

namespace MelmeVo
{
    public class TranslateUtil
    {
        public static SelectedColumn TranslateLifeIndexToColumn(int index)
        {
            // Each case casts a LifeResultIndex member to int so it can be matched against the
            // plain index. The language rejects duplicate case values, so no two members share a
            // number. Any other index, including a negative one, gives NONE.
            SelectedColumn col = SelectedColumn.NONE;

            switch (index)
            {
                case (int)LifeResultIndex.CHARGE_DISCHARGE_COUNT:
                    col = SelectedColumn.CHARGE_DISCHARGE_COUNT;
                    break;
                case (int)LifeResultIndex.RESULT_OPEN_VOLTAGE:
                    col = SelectedColumn.RESULT_OPEN_VOLTAGE;
                    break;
                case (int)LifeResultIndex.RESULT_OPEN_TEMP:
                    col = SelectedColumn.RESULT_OPEN_TEMP;
                    break;
                case (int)LifeResultIndex.RESULT_STARTING_VOLTAGE:
                    col = SelectedColumn.RESULT_STARTING_VOLTAGE;
                    break;
                case (int)LifeResultIndex.RESULT_STARTING_TEMP:
                    col = SelectedColumn.RESULT_STARTING_TEMP;
                    break;
                case (int)LifeResultIndex.RESULT_START_SOC:
                    col = SelectedColumn.RESULT_START_SOC;
                    break;
                case (int)LifeResultIndex.RESULT_CUT_CELL_VOLTAGE:
                    col = SelectedColumn.RESULT_CUT_CELL_VOLTAGE;
                    break;
                case (int)LifeResultIndex.RESULT_CUT_CELL_TEMP:
                    col = SelectedColumn.RESULT_CUT_CELL_TEMP;
                    break;
                case (int)LifeResultIndex.RESULT_CUT_CELL_UNBALANCE:
                    col = SelectedColumn.RESULT_CUT_CELL_UNBALANCE;
                    break;
                case (int)LifeResultIndex.RESULT_CUT_VOLTAGE:
                    col = SelectedColumn.RESULT_CUT_VOLTAGE;
                    break;
                case (int)LifeResultIndex.RESULT_CUT_CURRENT:
                    col = SelectedColumn.RESULT_CUT_CURRENT;
                    break;
                case (int)LifeResultIndex.RESULT_CUT_TEMP:
                    col = SelectedColumn.RESULT_CUT_TEMP;
                    break;
                case (int)LifeResultIndex.RESULT_END_SOC:
                    col = SelectedColumn.RESULT_END_SOC;
                    break;
                case (int)LifeResultIndex.RESULT_MAX_VOLTAGE:
                    col = SelectedColumn.RESULT_MAX_VOLTAGE;
                    break;
                case (int)LifeResultIndex.RESULT_MIN_VOLTAGE:
                    col = SelectedColumn.RESULT_MIN_VOLTAGE;
                    break;
                case (int)LifeResultIndex.RESULT_CHG_POWER:
                    col = SelectedColumn.RESULT_CHG_POWER;
                    break;
                case (int)LifeResultIndex.RESULT_DIS_POWER:
                    col = SelectedColumn.RESULT_DIS_POWER;
                    break;
                case (int)LifeResultIndex.RESULT_MAX_TEMP:
                    col = SelectedColumn.RESULT_MAX_TEMP;
                    break;
                case (int)LifeResultIndex.RESULT_CAPACITY_AH:
                    col = SelectedColumn.RESULT_CAPACITY_AH;
                    break;
                case (int)LifeResultIndex.RESULT_CAPACITY_WH:
                    col = SelectedColumn.RESULT_CAPACITY_WH;
                    break;
                case (int)LifeResultIndex.RESULT_ELAPSED_TIME:
                    col = SelectedColumn.RESULT_ELAPSED_TIME;
                    break;
                default:
                    col = SelectedColumn.NONE;
                    break;
            }

            return col;
        }

        public static MelmeVo.enumProfileType GetProfileTypeByInt(int s)
        {
            // This starting value is also the result for PROFILE_PATTERN and for any unlisted
            // number.
            MelmeVo.enumProfileType profile = MelmeVo.enumProfileType.PROFILE_PATTERN;
            switch (s)
            {
                // This first label uses enumProfileType's own value, while the others take their
                // numbers from KiValueType.PROFILE_TYPE; all of these numbers must differ for the
                // switch to compile.
                case (int)MelmeVo.enumProfileType.PROFILE_PATTERN:
                    profile = MelmeVo.enumProfileType.PROFILE_PATTERN;
                    break;

                case (int)MelmeVo.KiValueType.PROFILE_TYPE.PROFILE_CHG_CC:
                    profile = MelmeVo.enumProfileType.PROFILE_CHG_CC;
                    break;

                case (int)MelmeVo.KiValueType.PROFILE_TYPE.PROFILE_CHG_CC_CV:
                    profile = MelmeVo.enumProfileType.PROFILE_CHG_CC_CV;
                    break;

                case (int)MelmeVo.KiValueType.PROFILE_TYPE.PROFILE_DIS_CC:
                    profile = MelmeVo.enumProfileType.PROFILE_DIS_CC;
                    break;

                case (int)MelmeVo.KiValueType.PROFILE_TYPE.PROFILE_DIS_CP:
                    profile = MelmeVo.enumProfileType.PROFILE_DIS_CP;
                    break;

                case (int)MelmeVo.KiValueType.PROFILE_TYPE.PROFILE_PAUSE:
                    profile = MelmeVo.enumProfileType.PROFILE_PAUSE;
                    break;

                case (int)MelmeVo.KiValueType.PROFILE_TYPE.PROFILE_CV_CHARACT:
                    profile = MelmeVo.enumProfileType.PROFILE_CV_CHARACT;
                    break;

                case (int)MelmeVo.KiValueType.PROFILE_TYPE.PROFILE_DIS_CC_CV:
                    profile = MelmeVo.enumProfileType.PROFILE_DIS_CC_CV;
                    break;

                case (int)MelmeVo.KiValueType.PROFILE_TYPE.PROFILE_DIS_CP_CV:
                    profile = MelmeVo.enumProfileType.PROFILE_DIS_CP_CV;
                    break;

                default:
                    break;
            }
            return profile;
        }

        private static void reverse2(byte[] array, int offset)
        {
            // Both bytes are read before either is written, so the swap is exact. An offset whose
            // second byte lies past the end throws IndexOutOfRangeException.
            byte tmp = array[offset];
            byte buf = array[offset + 1];

            array[offset] = buf;
            array[offset + 1] = tmp;
        }

        private static void reverse4(byte[] array, int offset)
        {
            // Reverses four bytes in place, so a b c d becomes d c b a.
            byte byte0 = array[offset];
            byte byte1 = array[offset + 1];
            byte byte2 = array[offset + 2];
            byte byte3 = array[offset + 3];
            array[offset] = byte3;
            array[offset + 1] = byte2;
            array[offset + 2] = byte1;
            array[offset + 3] = byte0;
        }

        public static Int32 ToInt32(byte[] array, int offset)
        {
            // Changes the caller's array: the four bytes stay reversed after this call, so
            // decoding the same offset twice gives different values. BitConverter follows the
            // machine's byte order. On a little-endian machine the net effect is reading
            // big-endian data: 00 00 01 02 becomes 02 01 00 00 and decodes to 258.
            reverse4(array, offset);
            Int32 value = BitConverter.ToInt32(array, offset);
            return value;
        }

        public static Int16 ToInt16(byte[] array, int offset)
        {
            // The same approach for two bytes: 01 02 is swapped to 02 01 and, on a little-endian
            // machine, decodes to 258.
            reverse2(array, offset);
            Int16 value = BitConverter.ToInt16(array, offset);
            return value;
        }
    }
}
