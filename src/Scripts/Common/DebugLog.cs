/*
 * Forwards error messages unchanged to the engine's Debug.LogError.
 */
using UnityEngine;

namespace Common
{
    /// <summary>
    /// ログ出力クラス
    /// </summary>
    public static class DebugLog
    {
        public static void LogError(object message)
        {
            Debug.LogError(message);
        }
    }
}
