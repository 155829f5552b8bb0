/*
 * Groups shared task types: a target-selection choice, a parent-link interface, a movement value
 * record, and comparison and numeric-quantity enums whose members carry fixed integer values.
 */
namespace BehaviorDesigner.Runtime.Tasks
{
    public enum ChangeTargetCondition : int
    {
        Random = 0,
        Weakest = 1,
        Closest = 2,
    }

    /// <summary>
    /// Lets a task be attached to a parent Task, return that parent, and report its success as a
    /// bool.
    /// </summary>
    public interface ITask
    {
        void SetParent(Task parent);
        Task GetParent();
        bool IsSuccess();
    }

    /// <summary>
    /// Plain value type, so assigning or passing it copies all five fields.
    /// </summary>
    public struct MoveInfo
    {
        public global::Command cmd;
        public UnityEngine.Vector3 pos;
        public UnityEngine.Vector2 runAni;
        public float speed;
        public bool isUpdateRotion;
    }

    /// <summary>
    /// Members are numbered explicitly, so adding or reordering entries never shifts the existing
    /// integer values.
    /// </summary>
    public enum NeedsCompare : int
    {
        EQUAL = 0,
        LESS = 1,
        LESS_OR_EQUAL = 2,
        BIGGER = 3,
        BIGGER_OR_EQUAL = 4,
        NOT_EQUAL = 5,
    }

    public enum NeedsNumeric : int
    {
        /// <summary>
        /// NONE is 0, the value that an unset field of this type holds by default.
        /// </summary>
        NONE = 0,
        AM_I_FRIEND = 1,
        FOUND_TARGET = 2,
        LOOP_COUNT = 3,
        MY_ANGLE_FROM_TARGET_ABS = 4,
        MY_HP = 5,
        MY_HP_PER = 6,
        MY_LEVEL = 7,
        MY_STATUS = 8,
        PLAYER_DISTANCE = 9,
        RANDOM_FLOAT_1 = 10,
        TARGET_ANGLE = 11,
        TARGET_ANGLE_ABS = 12,
        TARGET_DISTANCE = 13,
        TARGET_HP = 14,
        TARGET_HP_PER = 15,
        TARGET_IS_CHARACTER = 16,
        TARGET_LEVEL = 17,
        TARGET_STATUS = 18,
        MY_ANGLE_FROM_PLAYER_ABS = 19,
        MY_STANCE = 20,
        IS_GAME_END = 21,
        GAME_PROCESS = 22,
        TRUE_COUNT = 23,
        MY_STAMINA = 24,
        SKILL_ENABLE = 25,
        NEAR_ENEMY_COUNT = 26,
        POTION_COUNT = 27,
        TARGET_DEFENSE_POWER = 28,
        TARGET_ATTACK_POWER = 29,
        TARGET_IS_TARGET_ME = 30,
        TARGET_IS_BOSS = 31,
        TARGET_MON_INDEX = 32,
        FATAL_TARGET = 33,
        IS_RAGING = 34,
        RAGE_FULL = 35,
    }
}
