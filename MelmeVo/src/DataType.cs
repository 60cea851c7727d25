/*
 * Enumerates data formats numbered implicitly from TYPE_NONE = 0, so TYPE_VOID is 1, TYPE_STRING
 * 14 and TYPE_USER3 20.
 */
namespace MelmeVo
{
    // データ型式
    public enum DataType
    {
        TYPE_NONE = 0,
        TYPE_VOID,
        TYPE_BOOL,
        TYPE_INT,
        TYPE_UINT,
        TYPE_SHORT,
        TYPE_USHORT,
        TYPE_CHAR,
        TYPE_UCHAR,
        TYPE_BYTE,
        TYPE_LONG,
        TYPE_ULONG,
        TYPE_DOUBLE,
        TYPE_FLAOT,
        TYPE_STRING,
        TYPE_H_M_S,
        TYPE_H_M_S_D,
        TYPE_H_M,
        TYPE_USER1,
        TYPE_USER2,
        TYPE_USER3,
    };
}
