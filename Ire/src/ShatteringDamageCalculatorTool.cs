#if UNITY_EDITOR
using UnityEditor;
using UnityEngine;

/// <summary>
/// 피해값 확인하려고 만든 스크립트입니다.
/// </summary>
public class ShatteringDamageCalculatorTool : EditorWindow
{
    /// <summary> 조각 개수 </summary>
    int _numPieces = 10;
    /// <summary> 1턴때 완료될 개수 </summary>
    int _numShatterOneTurn = 5;
    /// <summary> 각 조각당 체력 </summary>
    int _pieceHp = 100;
    /// <summary> 공격력 </summary>
    int _atkForce = 500;
    /// <summary> 눈 뽑아도 안 아픔 </summary>
    int _numLostEyesIgnorePain = 8;

    /// <summary> 유닛이 지금까지 분쇄시킨 수 </summary>
    int _numSmashCnt = 1;

    int _numTurnStart = 1;
    int _numTurnEnd = 20;





    ///////////////////////////////////////////////////////////////////////////////

    [MenuItem("IRE_Tools/분쇄 데미지 계산기 _#&^M", false, 300)]
    static void MenuItemImmedi_이펙트_샘플확인()
    {
        #region 창 띄우기
        ShatteringDamageCalculatorTool window = EditorWindow.GetWindow(typeof(ShatteringDamageCalculatorTool)) as ShatteringDamageCalculatorTool;

        Texture tex = EditorGUIUtility.IconContent("d_unityeditor.consolewindow").image;
        window.titleContent = new GUIContent("분쇄 데미지 계산기", tex);
        #endregion
    }




    void OnGUI()
    {
        GUIStyle fontstyle = new GUIStyle();
        EditorGUILayout.BeginVertical();
        {
            fontstyle.normal.background = null;
            fontstyle.normal.textColor = new Color(1, 1, 1);
            fontstyle.fontSize = 30;


            {
                EditorGUILayout.BeginHorizontal();
                GUILayout.Label("조각 개수: ", fontstyle);
                _numPieces = EditorGUILayout.IntField(_numPieces);
                EditorGUILayout.EndHorizontal();
            }
            {
                EditorGUILayout.BeginHorizontal();
                GUILayout.Label("1턴때 완료될 개수: ", fontstyle);
                _numShatterOneTurn = EditorGUILayout.IntField(_numShatterOneTurn);
                EditorGUILayout.EndHorizontal();
            }
            {
                EditorGUILayout.BeginHorizontal();
                GUILayout.Label("각 조각당 체력: ", fontstyle);
                _pieceHp = EditorGUILayout.IntField(_pieceHp);
                EditorGUILayout.EndHorizontal();
            }
            {
                EditorGUILayout.BeginHorizontal();
                GUILayout.Label("공격력: ", fontstyle);
                _atkForce = EditorGUILayout.IntField(_atkForce);
                EditorGUILayout.EndHorizontal();
            }
            {
                EditorGUILayout.BeginHorizontal();
                GUILayout.Label("눈 뽑아도 안 아픔: ", fontstyle);
                _numLostEyesIgnorePain = EditorGUILayout.IntField(_numLostEyesIgnorePain);
                EditorGUILayout.EndHorizontal();
            }

            GUILayout.Space(20);
            {
                EditorGUILayout.BeginHorizontal();
                GUILayout.Label("유닛이 지금까지 분쇄시킨 수: ", fontstyle);
                _numSmashCnt = EditorGUILayout.IntField(_numSmashCnt);
                EditorGUILayout.EndHorizontal();
            }
            GUILayout.Space(10);
            {
                EditorGUILayout.BeginHorizontal();
                GUILayout.Label("첫 턴: ", fontstyle);
                _numTurnStart = EditorGUILayout.IntField(_numTurnStart);
                GUILayout.Label("마지막 턴: ", fontstyle);
                _numTurnEnd = EditorGUILayout.IntField(_numTurnEnd);
                EditorGUILayout.EndHorizontal();
            }



            GUILayout.Space(40);
            {
                GUIStyle backgroundStyle = new GUIStyle();
                backgroundStyle.normal.background = EditorGUIUtility.whiteTexture;

                backgroundStyle.normal.textColor = Color.black;
                backgroundStyle.alignment = TextAnchor.MiddleCenter;
                backgroundStyle.fontSize = 30;

                Color backupColor = GUI.backgroundColor;

                string reLog = "계산하기";

                GUI.backgroundColor = Color.green;
                if (GUILayout.Button(reLog, backgroundStyle, GUILayout.Height(70)) == true
                    && 1 <= _numTurnStart
                    && _numTurnStart <= _numTurnEnd
                    && 1 <= _numShatterOneTurn
                    && 0 < _pieceHp
                    && 0 < _atkForce
                )
                {
                    GUIUtility.systemCopyBuffer = OnOK_OnClick(
                        _numPieces
                        , _numShatterOneTurn
                        , _pieceHp
                        , _atkForce
                        , 0 // numPain
                        , _numLostEyesIgnorePain
                        , _numSmashCnt
                        , _numTurnStart
                        , _numTurnEnd
                    );
                }

                GUI.backgroundColor = backupColor;
            }

        }
        EditorGUILayout.EndVertical();
    }








    ///////////////////////////////////////////////////////////////////////////////
    // 팝업창 관련 함수

    static string OnOK_OnClick(int _numPieces, int _numShatterOneTurn, int _pieceHp, int _atkForce, int _numPain, int _numLostEyesIgnorePain, int numSmashCnt, int _numTurnStart, int _numTurnEnd)
    {
        // 출력할 텍스트
        // 기본 처리는 좀비 1명당 총 데미지량, 병목 계산기입니다.

        // a) 1명 잡는데 든 총 데미지량은 얼마인가
        string returnText = string.Format(
            ">> 원하는 플레이 시간 (초)"
            + "\n{0}"

            + "\n"
            + "\n"
            + "\n=6============================================================" // 데미지 계산 과정


            + "\n>> 몬스터 1명 잡는데 든 총 데미지량"
            + "\n{1} = (분쇄 목표 개수)({0}) x (조각 체력)({2})"

            + "\n"
            + "\nㄴ 내 장비 레벨 (이 경우에는 남이 보내줄 수도 있으니까 필요 없음)"
            + "\nㄴ 2티어 이상의 장비는 통상적으로 유니크 옵션이 있으므로 기본적으로 전/후방과 좌표 강하 유니크 옵션 중 한 개 이상 들어있다는 가정이 필요함."
            + "\n"
            + "\n=6============================================================" // 병목

            + "\n{0}"



            + "\n"
            + "\n"
            + "\n=6============================================================" // b) n개의 눈 뽑아도 아프지 않을 때, d턴 째 데미지 계산
            + "\n{0}"

            + "\n"
            + "\n=6============================================================" // c) 몬스터
            + "\n{0}"
            + "\n{0}"
            + "\n{0}"
            + "\n{0}"
            + "\n{0}"

            + "\n"
            + "\n=6============================================================" // d) 결론
            + "\n{0}"
            + "\n{0}"
            + "\n{0}"

            , "TODO : 텍스트 넣기"
            , _numPieces
            , _pieceHp
            );

        return returnText;
    }
}
#endif
