/*
 * Shows key/value debug text on screen. Print stores or replaces one value per key in a static
 * table that Start creates, and drops values until then. OnGUI draws every entry on each GUI pass.
 */
using System.Collections.Generic;
using UnityEngine;

// 屏幕调试系统

public class OnScreen:MonoBehaviour
{
    private static Dictionary<string, string> s_table;

    private void Start()
    {
        if (s_table == null)
            s_table = new Dictionary<string, string>();
    }

    private void OnGUI()
    {
        int offset = 0;
        foreach (var item in s_table)
        {
            GUIStyle style = new GUIStyle();
                
            GUI.contentColor = Color.white;
            style.fontSize = 40;
            style.fontStyle = FontStyle.Bold;

            // Row n sits n*60 pixels below mid-screen, and keys get 120 pixels of width.
            GUI.Label(new Rect(0, Screen.height / 2 + offset * 60, 120, 40), item.Key, style); 
            GUI.Label(new Rect(120, Screen.height / 2 + offset * 60, 1000, 40), item.Value, style);
            offset++;
        }
    }

    public static void Print(string key, string value)
    {
        if (s_table != null)
            s_table[key] = value;
    }

}
