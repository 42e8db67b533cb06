/*
 * Runs one save cycle outside the engine: settings go into a new SaveDataManager by reflection,
 * then a PlayerData built from the command-line arguments is saved, loaded, printed and deleted.
 */
using System;
using System.Reflection;
using Common.SaveDataManagement;

// エンジンの役: 設定アセットをシーンのロードのように _setting に入れて Awake を呼ぶ
SaveDataManager manager = new SaveDataManager();
SaveDataSettings setting = new SaveDataSettings { AESiv = "example-iv", AESkey = "example-key" };
// The field is set before Awake, as the engine fills serialized fields before calling Awake.
typeof(SaveDataManager).GetField("_setting", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, setting);
manager.Awake();

// ゲームスクリプトの役
PlayerData data = new PlayerData { Name = args.Length > 0 ? args[0] : "player", Score = args.Length > 1 ? int.Parse(args[1]) : 0 };
// Without arguments the data is player and 0; a non-numeric second argument makes int.Parse throw
// before anything is saved.
SaveDataManager.Instance.Save("player.sav", data);
Console.WriteLine($"Saved. Exist: {SaveDataManager.Instance.Exist("player.sav")}");

PlayerData loaded = SaveDataManager.Instance.Load<PlayerData>("player.sav");
Console.WriteLine($"Loaded: Name={loaded.Name} Score={loaded.Score}");

SaveDataManager.Instance.Delete("player.sav");
Console.WriteLine($"Deleted. Exist: {SaveDataManager.Instance.Exist("player.sav")}");

/// <summary>
/// 例のセーブデータ
/// </summary>
public class PlayerData : ISaveData
{
    public string Name;
    public int Score;

    public void OnBeforeSerialize()
    {
    }

    public void OnAfterDeserialize()
    {
    }
}
