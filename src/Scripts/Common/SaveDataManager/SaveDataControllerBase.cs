/*
 * Base for save controllers that holds the encryption settings and supplies the shared conversion.
 * Serialize runs the object's OnBeforeSerialize hook, turns it into JSON with JsonUtility and
 * encrypts it with AESCryption. Deserialize reverses these steps and then calls
 * OnAfterDeserialize.
 */
using UnityEngine;

namespace Common.SaveDataManagement
{
    /// <summary>
    /// SaveDataControllerベース
    /// </summary>
    internal abstract class SaveDataControllerBase
    {
        protected SaveDataSettings setting { get; private set; }

        public SaveDataControllerBase(SaveDataSettings setting)
        {
            // A null setting is replaced with a new instance, so Serialize and Deserialize can
            // read AESiv and AESkey without checking for null.
            this.setting = setting == null ? new SaveDataSettings() : setting;
        }

        public virtual void Initialize()
        {
        }

        public abstract void Save<T>(string fileName, T saveData) where T : ISaveData;

        public abstract T Load<T>(string fileName) where T : ISaveData, new();

        public abstract void Delete(string fileName);

        public abstract bool Exists(string fileName);

        /// <summary>
        /// jsonからクラスにデシリアライズ
        /// </summary>
        protected T Deserialize<T>(string str) where T : ISaveData, new()
        {
            if (string.IsNullOrEmpty(str)) return default;

            T res = default;

            // Any failure in decryption, in JSON parsing or in the OnAfterDeserialize hook is
            // logged, and the method returns default instead of throwing.
            try
            {
                res = JsonUtility.FromJson<T>(AESCryption.Decrypt(str, setting.AESiv, setting.AESkey));
                res.OnAfterDeserialize();
            }
            catch (System.Exception e)
            {
                DebugLog.LogError(e);
                res = default;
            }

            return res;
        }

        /// <summary>
        /// クラスからjsonにシリアライズ
        /// </summary>
        protected string Serialize<T>(T info) where T : ISaveData
        {
            // A null object becomes an empty string. Deserialize turns that back into default, so
            // saving null and then loading returns default.
            if (info == null) return "";

            info.OnBeforeSerialize();
            return AESCryption.Encrypt(JsonUtility.ToJson(info), setting.AESiv, setting.AESkey);
        }
    }
}
