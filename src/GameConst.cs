/*
 * Holds shared job and sex constants. Job gives three integer job codes and a set of string keys,
 * and Sex gives two integer sex codes. Job codes sit in 100–102 and sex codes in 200–201, so the
 * two sets never overlap.
 */
using UnityEngine;

/// <summary> 
/// 职业常量
/// </summary>
class Job
{
    public const int ZHANSHI_INDEX = 100;
    public const int FASHI_INDEX = 101;
    public const int DAOSHI_INDEX = 102;
    public const string NAN_FASHI = "nanfashi";
    /// <summary>
    /// Each DISABLE key is its plain key with "_1" appended, e.g. "nanfashi" becomes "nanfashi_1".
    /// </summary>
    public const string NAN_FASHI_DISABLE = "nanfashi_1";
    public const string NAN_ZHANSHI = "nanzhanshi";
    public const string NAN_ZHANSHI_DISABLE = "nanzhanshi_1";
    public const string NAN_DAOSHI = "nandaoshi";
    public const string NAN_DAOSHI_DISABLE = "nandaoshi_1";
    public const string Nv_FASHI = "nvfashi";
    public const string Nv_FASHI_DISABLE = "nvfashi_1";
    public const string Nv_ZHANSHI = "nvzhanshi";
    public const string Nv_ZHANSHI_DISABLE = "nvzhanshi_1";
    public const string Nv_DAOSHI = "nvdaoshi";
    public const string Nv_DAOSHI_DISABLE = "nvdaoshi_1";
    /// <summary>
    /// The JOB_ keys are the sex-prefixed keys with the leading "nan" or "nv" removed.
    /// </summary>
    public const string JOB_FASHI = "fashi";
    public const string JOB_FASHI_DISABLE = "fashi_1";
    public const string JOB_DAOSHI = "daoshi";
    public const string JOB_DAOSHI_DISABLE = "daoshi_1";
    public const string JOB_ZHANSHI = "zhanshi";
    public const string JOB_ZHANSHI_DISABLE = "zhanshi_1";
}

/// <summary> 
/// 性别常量
/// </summary>
class Sex
{
    public const int NAN = 200;
    public const int NV = 201;
}
