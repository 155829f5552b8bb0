/*
 * Defines numeric result codes: OK is 0 and every other member names a failure, grouped by the
 * comments into bands such as 10–99 for system errors and 100–999 for request errors, with feature
 * areas running into the thousands and a 9994–9999 tail for internal and request failures.
 * System.ComponentModel supplies DescriptionAttribute, which attaches Korean display text to most
 * members. Any member written without a value takes the previous member's value plus one. So the
 * position of such a member fixes its code, and inserting or reordering lines renumbers everything
 * after it up to the next explicit value.
 */
using System.ComponentModel;

namespace WelvaDex
{
    /// <summary>
    /// Values are not contiguous. Gaps such as 13–99 or 508–509 name no member, and casting such an
    /// integer to this enum yields an unnamed value.
    /// </summary>
    public enum SERVER_ERROR
    {
        //0 ~ 9 : 정상 응답
        OK = 0,

        //10 ~ 99 : 시스템 오류
        [Description("클라이언트 버전 만료")]
        OLD_CLIENT_VERSION = 10,
        [Description("공격적인 연결")]
        USER_VERIFY_ERROR = 11, //공격성체크 오류
        [Description("다른 연결이 감지됨")]
        OTHER_CONNECTION_DETECTED = 12,

        //100 ~ 999 : 네트워크 요청 오류
        [Description("세션 만료")] USER_SESSION_END = 100,
        [Description("유저 ID가 이미 생성되어 있음")] ALREADY_USER_ID = 101,
        [Description("없는 ID")] NOT_FIND_USER_ID = 102,
        [Description("비밀번호 불일치")] NOT_CURRENT_USER_PASSWORD = 103,
        [Description("블럭 유저")] BLOCK_PROCESS_USER = 104,
        [Description("아이디 또는 비밀번호 Request 값 없음")] NEED_ID_PASSWORD_VALUE = 105,
        [Description("존재하지 않는 유저")] NOT_EXIST_USER = 106,
        [Description("존재하지 않는 유저")] LENGTH_LIMIT_4_TO_16 = 107,
        [Description("로그인 ID가 이미 생성되어 있음")] ALREADY_LOGIN_ID = 130,
        [Description("존재하지 않는 계정인증키")] NOT_FOUND_CERT_KEY = 131,
        [Description("동일한 SNS 계정 로그인이 존재")]
        ALREADY_SAME_SNS_ID_ACCOUNT = 132,
        [Description("SNS정보 누락 오류")] WRONG_SNS_INFO = 133,
        [Description("존재하지 않는 로그인정보")] NOT_EXIST_SNS_INFO = 134,
        /// <summary>
        /// Takes 135, one past NOT_EXIST_SNS_INFO, and the next member takes 136, meeting the
        /// explicit 137 exactly. C# permits duplicate enum values, so a member added between them
        /// would silently give two names the value 137.
        /// </summary>
        [Description("잘못된 캐릭터 이름")]ILLEGAL_CHARACTER_NAME,
        [Description("캐릭터명 길이 초과")]CHARACTER_NAME_LEBGTH_ERROR,
        [Description("동일한 SNS 타입이 계정에 이미 존재함")]
        SAME_SNS_TYPE_ALEADY_EXISTS = 137,

        [Description("캐릭터 이름 중복")] OVERLAP_CHARACTER_NAME = 201,
        [Description("유저의 캐릭터가 이미 생성되어 있음")] ALREADY_USER_CHARACTER = 202,
        [Description("캐릭터를 찾을 수 없습니다.")] NOT_FIND_CHARACTER = 203,
        [Description("캐릭터 생성 실패.")] FAIL_CREATE_CHARACTER = 204,
        [Description("은신 실패 - 피의 서약을 하지 않음.")] DID_NOT_BLOODPACT = 205,
        /// <summary>
        /// The explicit 207 leaves 206 unnamed; ONLINE_CHARACTER_PLAYER then becomes 208 and
        /// CANNOT_ATTACK_OWN_FRIEND 209.
        /// </summary>
        [Description("은신중인 캐릭터")]HIDDEN_CHARACTER_PLAYER = 207,
        [Description("온라인 캐릭터")]ONLINE_CHARACTER_PLAYER,
        [Description("친구 캐릭터는 공격할 수 없다")]CANNOT_ATTACK_OWN_FRIEND,

        [Description("존재하지 않는 아이템")] NOT_FIND_SYSTEMDATA_ITEM = 301,
        [Description("GEM 부족")] SHORTAGE_GEM = 302,
        [Description("GOLD 부족")] SHORTAGE_GOLD = 303,
        [Description("최대 보유 수 초과")] EXCESS_ITEM_MAXCOUNT = 304,
        [Description("아이템 박스로 부터 지급될 아이템을 찾을 수 없음")]
        NOT_FIND_ITEM_FROM_ITEMBOX = 305,
        [Description("요청된 아이템이 인벤토리에 존재하지 않음")]
        NOT_MATCH_INVENTORY_ITEM = 306,
        [Description("요청된 아이템의 타입은 파츠 타입이 아님.")]
        WRONG_ITEM_PARTS = 307,
        [Description("요청된 아이템의 남은 개수가 부족 합니다. - 아이템 사용 시")]
        NOT_ENOUHG_ITEM_COUNT = 308,
        [Description("존재하지 않는 레시피")] NOT_FIND_SYSTEMDATA_RECIPE = 309,
        [Description("제작에 필요한 LEVEL이 부족함.")]
        NOT_ENOUHG_PLAYER_LEVEL = 310,
        [Description("등록될 아이템 정보가 없음.")] NOT_FIND_ITEM_PARAM = 311,
        [Description("부착할 슬롯이 부족.")] NOT_ENOUHG_SHARD_SLOT = 312,
        [Description("탈착할 파편이 부착된 파편보다 많음.")]
        EXCESS_SHARD_MAXCOUNT = 313,
        [Description("부착할 슬롯이 비어있지 않음.")] ALREADY_IN_SHARD_SLOT = 314,
        [Description("탈착할 슬롯이 비어 있음.")] EMPTY_SHARD_SLOT_ITEM = 315,
        [Description("아이템 제작 실패.")] FAIL_ITEMK_MANUFACTURE = 316,
        [Description("뼈 부족")] SHORTAGE_BONE = 317,
        /// <summary>
        /// Counts on from 317, so CAN_NOT_SELL is 318 and the seven members after it run to 325,
        /// exactly meeting SHORTAGE_MILEAGE = 326. One more implicit member in this run would give
        /// two names the value 326.
        /// </summary>
        [Description("판매할 수 없는 아이템")]CAN_NOT_SELL,
        OVERFLOW_MAX_GOLD,
        OVERFLOW_MAX_BONE,
        ALREADY_UNLOCKED_RECIPE,
        [Description("아이템 획득 실패")]CAN_NOT_HAVE_ITEM,
        [Description("겹칠 수 있는 최대수치보다 큰 수량을 입력하셨습니다.")]YOU_HAVE_INPUT_BIGGER_COUNT_THAN_MAX_COUNT,
        [Description("인벤토리 최대 보유 슬롯 수 초과")]EXCESS_INVENTORY_SLOT_MAXCOUNT,
        OVERED_LIMIT_SLOT_BUY_COUNT,
        [Description("마일리지 부족")] SHORTAGE_MILEAGE = 326,
        /// <summary>
        /// Counts on from 326: 327 here, through ALREADY_FULL_EXP at 335, with no explicit value
        /// capping the run.
        /// </summary>
        [Description("세트 슬롯이 최대 보유 수 ")]CAN_NOT_ADD_PRESETSLOT_MORE,
        [Description("이 상품을 구매할 수 없는 레벨입니다.")]CAN_NOT_BUY_LEVEL,
        [Description("현재 판매되지 않는 상품입니다.")]CAN_NOT_BUY_PERIOD,
        [Description("더 이상 구매하실 수 없습니다.")]CAN_NOT_BUY_COUNT,
        [Description("이전 단계를 먼저 구매하세요.")]CAN_NOT_BUY_PREV_STEP,
        [Description("보너스 공격력을 재분배할 수 없는 아이템입니다.")]CAN_NOT_BONUS_RESET,
        [Description("보너스 패시브를 강화 할 수 없는 아이템입니다.")]MAX_UPGRADE_COUNT,
        [Description("최상급 앰버가 부족 합니다.")]NOT_ENOUHG_GREATEAMBER,
        [Description("더 이상 경험치를 획득할 수 없습니다.")]ALREADY_FULL_EXP,

        [Description("존재하지 않는 퀘스트")] NOT_FIND_SYSTEMDATA_QUEST = 401,
        /// <summary>
        /// Becomes 402, and the quest code after it 403.
        /// </summary>
        [Description("튜토리얼을 찾을 수 없습니다.")] NOT_FIND_TUTORIAL,
        [Description("진행할 수 없는 퀘스트")]CANT_NOT_PLAY_THIS_QUEST,

        [Description("존재하지 않는 던전이름")] NOT_FIND_DUNGEON_NAME = 501,
        /// <summary>
        /// Counts on from 501 up to NOT_ENOUGH_CRACK_BURN_ITEM at 507. The explicit 510 below
        /// leaves 508 and 509 unnamed.
        /// </summary>
        [Description("부활 최대치 초과")]OVER_MAX_REVIVE_LIMIT,
        ALREADY_MAX_PROGRESS_CRACK_BURN,
        NOT_FOUND_CRACK_BURN,
        OVER_MAX_CRACK_MEMBER_COUNT,
        NOT_FOUND_CRACK,
        NOT_ENOUGH_CRACK_BURN_ITEM,
        /// <summary>
        /// Restarts the count at 510, so BOSS_HP_ERROR through CAN_NOT_LEVEL_DOWN take 511 to 515.
        /// </summary>
        OVER_MAX_CRACK_COUNT = 510,
        BOSS_HP_ERROR,
        CANNOT_REMOVE_LIVE_CRACK,
        BLOODMEMORY_THE_END,
        NOT_FOUND_BLOODMEMORY_CHAMP,
        CAN_NOT_LEVEL_DOWN,

        [Description("변절자 검색 실패.")] NOT_FOUND_CORRUPT = 601,
        /// <summary>
        /// Becomes 602, and the next member 603.
        /// </summary>
        NOT_FOUND_KEY_COMRADE,
        NOT_FOUND_COMBAT_START_INFO,


        /// <summary>
        /// The 651–654 band is written fully explicitly, so its lines can be reordered without
        /// changing any code.
        /// </summary>
        [Description("변절자 검색 실패.")] SALVATION_HUNT_END = 651,
        [Description("변절자 사냥 플레이 정보가 없음")]
        NOT_FOUND_GAME_START_INFO = 652,
        [Description("이미 변절자 사냥을 했음")] ALREADY_PLAY_END = 653,
        [Description("시즌 종료 후 랭킹 산정 작업 중")]
        SALVATION_SEASON_END = 654,

        [Description("중복 친구 신청 불가.")] OVERLAP_FRIEND_REQUEST = 701,
        [Description("이미 친구 상태임.")] ALREADY_FRIEND = 702,
        [Description("이미 친구가 30명임.")] MAX_FRIEND_COUNT = 703,
        [Description("없는 친구 임.")] NOT_FIND_FRIEND = 704,
        [Description("상대방이 더이상 친구를 받을 수 없음.")]
        THAT_PLAYER_CANNOT_HAS_MORE_FRIEND = 705,
        [Description("존재하지 않는 요청.")] NOT_EXIST_REQUEST = 706,
        [Description("소환 대기시간이 남아 있는 경우 삭제 불가.")]
        CAN_NOT_REMOVE_FRIEND = 707,

        [Description("해당 도전과제가 없습니다.")] NOT_FOUND_ACHIEVEMENT = 801,
        /// <summary>
        /// Becomes 802, and NO_EVENT_DATA 803.
        /// </summary>
        NO_ACHIEVEMENT_UPDATE_REQUEST,
        NO_EVENT_DATA,

        /// <summary>
        /// Starts at 820, then 821 and 822.
        /// </summary>
        [Description("암시장을 찾을 수 없습니다.")]BLACKMARKET_NOT_FOUND=820,
        [Description("암시장 개장이 종료되었습니다.")]BLACKMARKET_CLOSED,
        [Description("암시장에 해당 상품이 없습니다.")]BLACKMARKET_NOT_HAVE_THAT_ITEM,

        [Description("분해할 수 없는 아이템입니다.")] CANNOT_DISASSEMBLE_ITEM=830,
        /// <summary>
        /// Jumps from 830 to 836, leaving 831–835 unnamed. Each member from 836 to 840 carries its
        /// own explicit value.
        /// </summary>
        [Description("서브재료가 부족합니다.")] NOT_ENOUGH_SUBITEM=836,
        [Description("서브재료 compose가 낮습니다.")] LOW_COMPOSE_SUBITEM=837,
        [Description("메인재료와 grade category가 다르다.")] ILLIGAL_SUBITEM_GRADE_CATEGORY=838,
        [Description("Material이 부족합니다.")] NOT_ENOUGH_MATERIAL=839,
        [Description("메인재료와 grade category type 이 다르다.")] ILLIGAL_SUBITEM_GRADE_CATEGORY_TYPE=840,

        [Description("해당 탐험이 대기상태가 아님")] NOT_READY_STATE_EXPEDITION_TASK = 851,
        /// <summary>
        /// Becomes 852, and the expedition codes after it count up to MAX_EXPEDITION_OVERFLOW at
        /// 858.
        /// </summary>
        [Description("존재하지 않는 작업")] EXPEDITION_NOT_FOUND,
        [Description("진행중인 작업이 없는 작업")] NOT_RUNNING_STATE_EXPEDITION_TASK,
        [Description("완료되지 않은 작업")] NOT_COMPLETE_TASK,
        [Description("행동력이 부족합니다")] NOT_ENOUGH_AP,
        [Description("행동력이 최대치를 넘겼다")] MAX_AP_OVERFLOW,
        [Description("행동력 최대치 제한을 넘겼다")] MAX_LIMIT_AP_OVERFLOW,
        [Description("탐험 횟수를 모두 사용")] MAX_EXPEDITION_OVERFLOW,

        ALREADY_COMPLETE_EVENTFLOW = 900,
        /// <summary>
        /// Becomes 901; the payment and shop codes below continue to ALREADY_EXIST_MOTHLY_ITEM at
        /// 908.
        /// </summary>
        [Description("결제 오류")] BILLING_ERROR,
        SIGNATURE_ERROR,
        RECEIPT_ERROR,
        NOT_FOUND_ORDERINFO,
        ALREADY_CONSUMED_ORDERINFO,
        PERIOD_EXPIRED_SHOP_ITEM,
        OVERED_LIMIT_BUY_COUNT,
        ALREADY_EXIST_MOTHLY_ITEM,

        [Description("이미 입장된 상태")]ALREADY_JOIN_CRACK = 951,
        /// <summary>
        /// Becomes 952, continuing to THIS_CRACK_CAN_NOT_PLAY at 957. The NOT_FIND_CRACK below is a
        /// different member, with a different value, from NOT_FOUND_CRACK at 506.
        /// </summary>
        [Description("이미 열린 상태")]ALREADY_OPEN_CRACK,
        [Description("없는 균열 보스")] NOT_FIND_CRACK,
        [Description("제물이 부족.")]NOT_ENOUGH_OFFERING,
        [Description("참여 인원 수 초과.")]THIS_CRACK_IS_FULL,
        [Description("종료된 균열.")]THIS_CRACK_IS_NOT_RUNNING,
        [Description("해당 균열은 진행할 수 없습니다.")]THIS_CRACK_CAN_NOT_PLAY,

        [Description("조건에 맞는 대상자를 찾을 수 없습니다")]NOT_FIND_PLUNDER_TARGET=1001,
        /// <summary>
        /// Becomes 1002; the plunder codes count on one by one from here.
        /// </summary>
        [Description("동료 소환 최대치 초과")]OVER_MAX_SUMMON_LIMIT,
        [Description("해당 탐험이 쉴드 상태임")]SHIELD_STATE_EXPEDITION_TASK,
        [Description("이미 자원을 수확함")]ALREADY_GET_RESOURCE,
        [Description("이미 약탈전을 시작함")]ALREADY_PLUNDER_ING,
        [Description("해당 시설이 이미 점령 당했습니다.")]ALREADY_CAPTURE,
        [Description("아직 생산이 완료되지 않았습니다.")]YET_PRODUCT_COMPLETE,
        

        /// <summary>
        /// Blank lines do not reset numbering, so this continues from YET_PRODUCT_COMPLETE at 1007
        /// as 1008.
        /// </summary>
        [Description("이미 탈환전을 시작함")]ALREADY_RETAKE_ING,
        [Description("이미 탈환전을 했음")]ALREADY_RETAKE_PLAY,
        [Description("소환할 수 없습니다.")]CAN_NOT_SUMMON,
        [Description("이미 해당 task가 업그레이드 되었습니다.")]ALREADY_TASK_LEVEL_UPGRADE,
        [Description("해당 시설이 이미 점령 당했습니다.")]THIS_TASK_ALREADY_CAPTURE,
        [Description("해당 시설이 약탈 당하고 있습니다.")]THIS_TASK_PLUNDER_ING,
        [Description("이미 자원을 줬다")]ALREADY_GIVE_RESOURCE,
        [Description("이미 자원을 가져감")]ALREADY_TAKE_RESOURCE,

        /// <summary>
        /// Becomes 1016, and the three despair codes after it take 1017 to 1019.
        /// </summary>
        [Description("던전 열쇠가 없습니다.")]NOT_ENOUGH_DUNGEONKEY,
        [Description("횟수")]NOT_ENOUGH_DESPAIR_TRY_COUNT,
        [Description("이미 성공한")]CAN_NOT_PLAY_DESPAIR,
        [Description("시즌 종료 후 랭킹 산정 작업 중")]DESPAIR_SEASON_END,

        [Description("이미 진행 중인 레이드가 있음")] ALREADY_PLAYING_GUILD_RAID = 1051,
        /// <summary>
        /// The explicit values leave 1052 and 1054 unnamed. The two members after
        /// OVER_MAX_HELP_LIMIT take 1056 and 1057, meeting the explicit 1058 that follows.
        /// </summary>
        [Description("전투 기회를 모두 사용")] BATTLE_CHANCE_USED_ALL = 1053,
        [Description("길드원의 도움 기회가 이미 소진")] OVER_MAX_HELP_LIMIT = 1055,
        [Description("보상 지급 시각이 지남")] CAN_NOT_RECEIVE_AFTER_RAID_END,
        [Description("전투 가능 시각이 지남")] TIMEOUT_RAID_PLAY,
        [Description("아직 레이드를 종료할 수 없음.")] CAN_NOT_RAID_END = 1058,

        [Description("길드명 중복")]ALREADY_USE_GUILD_NAME = 1100,
        /// <summary>
        /// Becomes 1101. The guild run continues with no explicit value down to WRONG_SEARCH_WORD
        /// at 1131, 32 members counted from 1100.
        /// </summary>
        [Description("길드명 오류")]WRONG_GUILD_NAME,
        [Description("길드 엠블럼 미선택")]MUSTCHOICEEMBLEM,
        [Description("길드 소개글 오류")]WRONGGUILDINTRO,
        [Description("길드 창설 성공")]MADETHEGUILD,
        [Description("인원 제한 초과")]FULL_GUILD_MEMBER,
        [Description("이미 길드에 가입됨.")]ALREADY_ENTER_OTHER_GUILD,
        [Description("재 가입 페널티")]CAN_NOT_JOIN_GUILD_YET,
        [Description("길드 해체 불가")]CANNOTBREAKUPGUILD,
        [Description("길드 코인 부족")]SHORTAGE_GUILD_COIN,
        [Description("권한 없음")]PERMISSION_DENIED,
        [Description("길드 코인 기부시간 안됨")]ALREADY_DONATED_TODAY,
        [Description("길드코인기부 최대량제한")]OVERFLOW_MAX_GUILD_COIN,
        [Description("멤버를 더이상 확장 할 수 없다")]ALREADY_EXTENDED_TO_MAX,
        [Description("출석을 할 수 없다")]CAN_NOT_ATTENDANCE_TO_GUILD,

        /// <summary>
        /// Becomes 1115, continuing across the blank line from CAN_NOT_ATTENDANCE_TO_GUILD at 1114.
        /// </summary>
        [Description("비공개 길드로 전환")]CAN_NOT_JOIN_PRIVATE_GUILD,
        [Description("이미 탈퇴한 유저")]ALREADY_EXIT_MEMBER,
        [Description("부길마 인원 초과")]FULL_SUB_MASTER,
        [Description("강퇴당한 유저가 길드 액션을 한 경우")]YOU_ARE_ALREADY_DEPORTED,
        [Description("가입 신청 수락 시 상대가 없음")]NOT_FOUND_GUILD_JOIN_REQUEST,
        [Description("더이상 레벨 보상을 받을 수 없음")]GOT_ALL_LEVEL_REWARD,
        [Description("길드 랭킹 보상을 받을 수 있는 대상이 아닙니다.")]NOT_THE_TARGET_FOR_GUILD_RANK_REWARD,
        [Description("이미 다른 길드에 가입")]ANOTHER_GUILD_MEMBER,
        [Description("마스터는 탈퇴할 수 없다.")]CAN_NOT_EXIT_GUILD_MASTER,
        [Description("이미 마스터 또는 부마스터")]ALREADY_GUILD_MASTER_OR_SUB_MASTER,
        [Description(" 길드 코인 기부는 30레벨 이상만 하실 수 있습니다.")]CAN_NOT_DONATION_LOW_LEVEL,
        [Description("선택한 길드를 찾을 수 없다")]NOT_FOUND_GUILD,
        [Description("이미 가입 신청한 길드")]ALREADY_JOIN_REQUESTED_GUILD,
        [Description("길드 인원 수가 가득 차 가입 신청할 수 없습니다.")]CAN_NOT_JOIN_A_FULL_GUILD,
        [Description("이 기능은 가입 24시간 후 사용할 수 있습니다.")]CAN_BE_USED_24HOURS_AFTER_JOINING_THE_GUILD,
        [Description("길드 가입자만 구매할 수 있는 상품입니다.")]ONLYFORGUILDMEMBER,
        [Description("검색어 오류")]WRONG_SEARCH_WORD,


        [Description("보석 받지 못함.")] END_AD_GEM = 9994,
        [Description("시트에 설정되지 않은 항목.")] NOT_FIND_SYSTEMDATA = 9995,
        /// <summary>
        /// Becomes 9996 and the next member 9997, meeting the explicit SYSTEM_ERROR = 9998.
        /// </summary>
        [Description("블러드 메모리 레벨제한")]NOT_ENOUHG_LEVEL_TO_DO_BLOODMEMORY,
        [Description("인게임 잘못된 요청")]INGAME_FAIL_REQUEST,
        [Description("내부 오류")]SYSTEM_ERROR = 9998,
        /// <summary>
        /// 9999 is the highest value defined in this enum.
        /// </summary>
        [Description("잘못된 요청")] INVALID_REQUEST = 9999,
    }
}
