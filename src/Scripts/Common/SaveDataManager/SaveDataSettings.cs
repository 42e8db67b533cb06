/*
 * Asset holding the IV and key strings used for encryption and decryption.
 */
using UnityEngine;

namespace Common.SaveDataManagement
{
    /// <summary>
    /// セーブ設定
    /// </summary>
    public class SaveDataSettings : ScriptableObject
    {
        public string AESiv = "";
        public string AESkey = "";
    }
}
