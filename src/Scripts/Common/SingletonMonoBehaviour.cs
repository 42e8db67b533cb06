/*
 * Each subclass T gets a static Instance that is null until Awake and is replaced by every later
 * Awake.
 */
using UnityEngine;

namespace Common
{
    /// <summary>
    /// シングルトンのMonoBehaviourベース
    /// </summary>
    public class SingletonMonoBehaviour<T> : MonoBehaviour where T : SingletonMonoBehaviour<T>
    {
        /// <summary> インスタンス </summary>
        public static T Instance { get; private set; }

        public virtual void Awake()
        {
            Instance = (T)this;
        }
    }
}
