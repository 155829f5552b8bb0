/*
 * Enumerates skill effect kinds in explicitly numbered bands. Members 0–39 raise a stat, with Max
 * = 40 sitting one past them, and the comments mark 100 upward as effects without stat gains.
 * Companion, buff, temple, collection and despair bands follow from 200 to 419. Every member has
 * an explicit value, so lines can be reordered without changing any code.
 */
namespace WelvaDex
{
    public enum SkillType
    {
        /// <summary>
        /// -1 lies outside every band, below the first stat skill at 0.
        /// </summary>
        None = -1,

        AddMaxHP = 0,
        AddMaxST = 1,
        AddRecoveryST = 2,
        DecSpendST = 3,
        AddAttackPower = 4,
        AddDefensePower = 5,
        AddCriticalRate = 6,
        AddFirePower = 7,
        AddWindPower = 8,
        AddElectronicPower = 9,
        AddDarknessPower = 10,
        AddFireResist = 11,
        AddWindResist = 12,
        AddElectronicResist = 13,
        AddDarknessResist = 14,
        AddGroggyPower = 15,
        AddStunPower = 16,
        AddWeakPower = 17,
        AddPoisonPower = 18,
        AddExplosionPower = 19,
        AddStunImmune = 20,
        AddWeakImmune = 21,
        AddPoisonImmune = 22,
        AddExplosionImmune = 23,
        UpgradeEvade = 24,
        AddGuardLevel = 25,
        AddRewardExp = 26,
        AddRewardGold = 27,
        AddRewardItem = 28,
        AddRewardTooth = 29,
        AutoRecovery = 30,
        Berserker = 31,
        AddMoveSpeed = 32,
        DecSpecialAttackCoolTime = 33,
        AddShootableAttackPower = 34, //원거리 공격력
        AddEvadeDistance = 35, //회피 거리
        Pickup = 36, //자석 획득
        AddForce = 37, //정신력
        AddStability = 38, //안정성
        AddRecoveryHP = 39, //HP회복
        /// <summary>
        /// Max names no effect of its own; its value 40 equals the number of stat members, 0
        /// through 39.
        /// </summary>
        Max = 40,

        //--여기서부터는 효과만 발생, 스테이터스 업은 없음
        ReviveBuff = 100,
        EcoBuff = 101,
        ExpBoost = 102,
        GoldBoost = 103,
        ReviveBuffForPlunder = 104,

        // 신전 강화
        NPC1 = 200,
        // 2차 동료 강화
        Companion1 = 201,
        /// <summary>
        /// Companion members run 201 to 220, one per number, right after NPC1 at 200.
        /// </summary>
        Companion2 = 202,
        Companion3 = 203,
        Companion4 = 204,
        Companion5 = 205,
        Companion6 = 206,
        Companion7 = 207,
        Companion8 = 208,
        Companion9 = 209,
        Companion10 = 210,
        Companion11 = 211,
        Companion12 = 212,
        Companion13 = 213,
        Companion14 = 214,
        Companion15 = 215,
        Companion16 = 216,
        Companion17 = 217,
        Companion18 = 218,
        Companion19 = 219,
        Companion20 = 220,
        /// <summary>
        /// These buff and debuff members continue from Companion20 as 221 to 224, so the temple
        /// band that follows starts at 225.
        /// </summary>
        DebuffForCorrupt = 221,
        DebuffForDainn = 222,
        BuffForCorrupt = 223,
        BuffForOnline = 224,
        // 신전 강화
        Temple1 = 225,
        Temple2 = 226,
        Temple3 = 227,
        Temple4 = 228,
        Temple5 = 229,
        Temple6 = 230,
        Temple7 = 231,
        Temple8 = 232,
        Temple9 = 233,
        Temple10 = 234,
        Temple11 = 235,


        // 수집품 강화 
        Collect1			 = 300	,
        /// <summary>
        /// The collection band holds 300 to 307 only; 308 upward is unnamed until 400.
        /// </summary>
        Collect2			 = 301	,
        Collect3			 = 302	,
        Collect4             = 303	,
        Collect5             = 304	,
        Collect6             = 305	,
        Collect7             = 306	,
        Collect8             = 307	,


        //우상화 강화
        DespairDebuffCorrupt01 = 400,
        /// <summary>
        /// Debuffs take 400–409 and the matching buffs 410–419, so each DespairBuffCorrupt number
        /// equals its debuff counterpart plus 10, for example 01 at 400 and 410.
        /// </summary>
        DespairDebuffCorrupt02 = 401,
        DespairDebuffCorrupt03 = 402,
        DespairDebuffCorrupt04 = 403,
        DespairDebuffCorrupt05 = 404,
        DespairDebuffCorrupt06 = 405,  
        DespairDebuffCorrupt07 = 406,  
        DespairDebuffCorrupt08 = 407,  
        DespairDebuffCorrupt09 = 408,  
        DespairDebuffCorrupt10 = 409,  
        DespairBuffCorrupt01 = 410,
        DespairBuffCorrupt02 = 411,
        DespairBuffCorrupt03 = 412,
        DespairBuffCorrupt04 = 413,
        DespairBuffCorrupt05 = 414,
        DespairBuffCorrupt06 = 415,      
        DespairBuffCorrupt07 = 416,      
        DespairBuffCorrupt08 = 417,      
        DespairBuffCorrupt09 = 418,      
        DespairBuffCorrupt10 = 419,      

    }
}
