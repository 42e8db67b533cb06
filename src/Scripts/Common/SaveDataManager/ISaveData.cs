namespace Common.SaveDataManagement
{
    /// <summary>
    /// セーブデータ
    /// </summary>
    public interface ISaveData
    {
        /// <summary> シリアライズ前に呼ばれる。シリアライズ出来ない型を変換する時に使用 </summary>
        void OnBeforeSerialize();

        /// <summary> デシリアライズ後に呼ばれる。変換した値を現在の型に戻したい時に使用 </summary>
        void OnAfterDeserialize();
    }
}
