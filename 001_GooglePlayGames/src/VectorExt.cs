/*
 * Formats a Vector3 with six decimals per component, like (1.000000,2.500000,0.000000).
 */
using UnityEngine;

public static class VectorExt
{
    public static string ToPreciseString(this Vector3 vec)
    {
        return string.Format("({0:F6},{1:F6},{2:F6})",vec.x, vec.y, vec.z);
    }

}
