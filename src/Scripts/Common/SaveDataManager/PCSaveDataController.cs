/*
 * Stores save objects as files under Unity's persistent data path. Save has the base class run the
 * object's hook, serialize it and encrypt it, then writes the text to the file. Load reads the
 * whole file and hands it to the base class to decrypt and parse. Delete and Exists work on the
 * same combined path.
 */
using System.IO;
using UnityEngine;

namespace Common.SaveDataManagement
{
    /// <summary>
    /// PC用のセーブデータを管理クラス
    /// </summary>
    internal class PCSaveDataController : SaveDataControllerBase
    {
        public PCSaveDataController(SaveDataSettings setting) : base(setting)
        {
        }

        public override void Save<T>(string fileName, T saveData)
        {
            string data = Serialize(saveData);

            using StreamWriter writer = new StreamWriter(GetFileFullPath(fileName));
            writer.Write(data);
        }

        public override T Load<T>(string fileName)
        {
            string str;

            // A missing file makes the reader throw, because Load does not check Exists itself.
            using(StreamReader reader = new StreamReader(GetFileFullPath(fileName)))
            {
                str = reader.ReadToEnd();
            }

            return Deserialize<T>(str);
        }

        public override void Delete(string fileName)
        {
            if (!File.Exists(GetFileFullPath(fileName))) return;

            File.Delete(GetFileFullPath(fileName));
        }

        public override bool Exists(string fileName)
        {
            return File.Exists(GetFileFullPath(fileName));
        }

        private string GetFileFullPath(string fileName)
        {
            return Path.Combine(DirectoryPath, fileName);
        }

        private static readonly string DirectoryPath = Application.persistentDataPath;
    }
}
