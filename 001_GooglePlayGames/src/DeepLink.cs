/*
 * Builds a fresh Uri from a string-table entry on each AppLink call; Start is empty.
 */
using System;
using UnityEngine;
using static LookupTable.StringTable;

public class DeepLink : MonoBehaviour
{
    #region 私有字段
    private static Uri m_TargetUri;
    private static Uri m_AppLinkUri;
    #endregion

    #region 私有方法

    /// <summary>
    /// 应用启动时会调用
    /// </summary>
    private void Start()
    {
    }
    #endregion
    #region 公有方法

    /// <summary>
    /// 获取AppLink链接
    /// </summary>
    public static Uri AppLink()
    {
        // Throws UriFormatException if the entry is not a valid absolute URI.
        return new Uri(GetString(52384));
    }
    #endregion
}
