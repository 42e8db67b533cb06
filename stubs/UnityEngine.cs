// Unityエンジンの代わりのスタブ。スクリプトが呼ぶメンバーだけを持つ。
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class ScriptableObject
    {
    }

    public class SerializeField : Attribute
    {
    }

    public static class Application
    {
        public static string persistentDataPath { get; } = Directory.CreateDirectory(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SaveDataManager")).FullName;
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            // Unlike Unity's JsonUtility, this also writes public properties and ignores
            // SerializeField on private fields.
            return JsonSerializer.Serialize(obj, obj.GetType(), Options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, Options);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
