#if UNITY_EDITOR
using UnityEditor;
using UnityEngine;

/// <summary>
/// 피해 계산 테스트 스크립트
/// </summary>
[DisallowMultipleComponent]
public class TestScene_ShatteringDamageCalculatorTool : MonoBehaviour
{
    [SerializeField] VinaCharacter _vinaCharacter;


    ///////////////////////////////////////////////////////////////////////////////
    void Start()
    {
        GameManager.instance.SwitchToInGameUI();


        DebugConsolManager.instance.DebugPanel_SetActive(false);

    }

    void OnGUI()
    {
        if (0 < DebugConsolManager.instance.warningCount)
        {
            GUILayout.BeginArea(Screen.safeArea);

            GUIStyle fontstyle = new GUIStyle();
            fontstyle.normal.background = null;
            fontstyle.normal.textColor = new Color(1, 0, 0);
            fontstyle.fontSize = (int)(20 * CommonTools.ManualUIScailing);

            GUILayout.BeginHorizontal();
            GUILayout.Label("<color=red>You Have Some Warnings, Dude. Check Your Log.</color>", fontstyle, GUILayout.Height(20));
            GUILayout.FlexibleSpace();

            if (0 < DebugConsolManager.instance.warningCount)
            {
                GUILayout.Label("<color=red>" + DebugConsolManager.instance.warningCount + "</color>", fontstyle, GUILayout.Width(80));
            }


            GUILayout.EndHorizontal();
            GUILayout.EndArea();
        }
    }

    void OnDestroy()
    {
        DebugConsolManager.instance.DebugPanel_SetActive(true);
    }


    public void TestButtonOnClick_CalcFinalDamage()
    {
        Debug.Log((int)Ire.CommonManager.CalcFinalDamage(new Ire.dms()));
    }
}
#endif
