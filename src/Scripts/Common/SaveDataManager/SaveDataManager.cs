/*
 * Scene singleton that owns one save controller, built in Awake from the serialized settings. It
 * forwards Save, Load, Delete and Exist to that controller.
 */
using UnityEngine;

namespace Common.SaveDataManagement
{
    /// <summary>
    /// セーブデータ管理クラス
    /// </summary>
    public class SaveDataManager : SingletonMonoBehaviour<SaveDataManager>
    {
        /// <summary> セーブロードデータ </summary>
        [SerializeField] private SaveDataSettings _setting;

        private SaveDataControllerBase _controller;

        public override void Awake()
        {
            base.Awake();

            // Always the PC file controller. The other methods call _controller directly, so they
            // work only after Awake has run.
            _controller = new PCSaveDataController(_setting);
            _controller.Initialize();
        }

        public void Save<T>(string fileName, T saveData) where T : ISaveData
        {
            _controller.Save(fileName, saveData);
        }

        public T Load<T>(string fileName) where T : ISaveData, new()
        {
            return _controller.Load<T>(fileName);
        }

        public void Delete(string fileName)
        {
            _controller.Delete(fileName);
        }

        public bool Exist(string fileName)
        {
            return _controller.Exists(fileName);
        }
    }
}
