/*
 * Plain data holders whose public fields VCM100login maps straight to database columns by name.
 * insert lowercases the field names into column names, and first<T> fills fields from the
 * uppercased result columns. A CLID (or COUNT) of "-2" marks an object returned when no row was
 * found.
 */
using System;

namespace SYS_MODEL
{
    /// <summary>
    /// 待检车辆
    /// </summary>
    public class carWaitModel
    {
        public string CLID, CLHP, HPZL, CLLX, ZBZL, ZZL;
        public DateTime DLSJ;
    }

    /// <summary>
    /// 流水号
    /// </summary>
    public class lshModel
    {
        public DateTime DATE;
        public string COUNT;
    }

    /// <summary>
    /// 检测记录
    /// </summary>
    public class recordModel
    {
        /// <summary>
        /// Renaming or adding a field here changes the cardetect columns that insert writes and
        /// first&lt;T&gt; reads.
        /// </summary>
        public string LSH, CLID, CLHP, HPZL, ZZL, ZBZL, CLLX, ZH1L, ZH1R, ZH2L, ZH2R,
            MAXBRAKE1L, MAXBRAKE1R, MAXBRAKE2L, MAXBRAKE2R, MAXDIV1L, MAXDIV1R, MAXDIV2L, MAXDIV2R,
            BRAKERATE1, BRAKERATE2, UNSTABLERATE1, UNSTABLERATE2, HANDBRAKE1, HANDBRAKE2,
            Z1PD, Z2PD, Z1JCCS, Z2JCCS, TOTALZH, TOTALMAXBRAKE, TOTALBRAKERATE, TOTALPD, TOTALJCCS,
            DTLH1L, DTLH1R, DTLH2L, DTLH2R, JSY, ZZLRATE1, ZZLRATE2, ZZLRATE1PD, ZZLRATE2PD,
            HANDBRAKELH, HANDBRAKE, HANDBRAKERATE, HANDBRAKEPD, HANDBRAKEJCCS, LEFTHANDBRAKE, RIGHTHANDBRAKE, JCLX;
        public DateTime JCSJ;
    }

    /// <summary>
    /// 过程数据（逗号分隔的曲线）
    /// </summary>
    public class processData
    {
        public string CLID, Z1LLZ, Z1RLZ, Z1LZD, Z1RZD, Z2LLZ, Z2RLZ, Z2LZD, Z2RZD, ZCLZD, ZCRZD, JCLX;
    }
}
