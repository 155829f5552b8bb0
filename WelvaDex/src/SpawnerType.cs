namespace WelvaDex
{
    ///<summary>---------------------------------------------------------- 
    ///Type of spawner
    ///---------------------------------------------------------- 
    ///</summary>
    public enum SpawnerType
    {
        /// <summary>
        /// Undefined
        /// </summary>
        None = -1,
        /// <summary>
        /// 아이템
        /// </summary>
        Item,
        /// <summary>
        /// 몬스터
        /// </summary>
        Mosnter,
        /// <summary>
        /// 보스
        /// </summary>
        Boss,
        /// <summary>
        /// 변절자
        /// </summary>
        Corrupt,
        /// <summary>
        /// 친구캐릭터
        /// </summary>
        Companion,
        /// <summary>
        /// 오브젝트
        /// </summary>
        Object,
    }
}
