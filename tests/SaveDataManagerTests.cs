/*
 * xUnit tests that start a SaveDataManager as the engine would and check saving, existence,
 * encryption, loading, deletion and fallbacks against real files in
 * Application.persistentDataPath.
 */
using System.IO;
using System.Reflection;
using Common.SaveDataManagement;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SaveDataManagerTests
    {
        /// <summary>
        /// Bonus is internal, so it travels through the public SavedBonus: the hooks copy it out
        /// before saving and back after loading, and the first test expects a Bonus of 5 to
        /// survive.
        /// </summary>
        public class Item : ISaveData
        {
            public string Name;
            public int Score;
            public int SavedBonus;
            internal int Bonus;

            public void OnBeforeSerialize()
            {
                SavedBonus = Bonus;
            }

            public void OnAfterDeserialize()
            {
                Bonus = SavedBonus;
            }
        }

        /// <summary> エンジンの役: _setting を入れて Awake を呼ぶ </summary>
        private static SaveDataManager Start(SaveDataSettings setting)
        {
            SaveDataManager manager = new SaveDataManager();
            // The field goes in before Awake, in the order the engine uses for serialized fields.
            typeof(SaveDataManager).GetField("_setting", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, setting);
            manager.Awake();
            return SaveDataManager.Instance;
        }

        [Fact]
        public void SavedItemsExistAreEncryptedAndLoadBack()
        {
            SaveDataManager manager = Start(new SaveDataSettings { AESkey = "key" });
            manager.Save("a.sav", new Item { Name = "alice", Score = 1, Bonus = 5 });
            manager.Save("b.sav", new Item { Name = "bob", Score = 2 });

            Assert.True(manager.Exist("a.sav"));
            Assert.True(manager.Exist("b.sav"));
            // The raw file must not contain the plain name, showing the contents were encrypted.
            Assert.DoesNotContain("alice", File.ReadAllText(Path.Combine(Application.persistentDataPath, "a.sav")));
            Item a = manager.Load<Item>("a.sav");
            Item b = manager.Load<Item>("b.sav");
            Assert.Equal(("alice", 1, 5), (a.Name, a.Score, a.Bonus));
            Assert.Equal(("bob", 2), (b.Name, b.Score));
        }

        [Fact]
        public void DeleteRemovesOnlyThatFileAndIgnoresMissing()
        {
            SaveDataManager manager = Start(new SaveDataSettings { AESkey = "key" });
            manager.Save("keep.sav", new Item());
            manager.Save("drop.sav", new Item());

            manager.Delete("drop.sav");
            // The second delete hits a missing file and must not throw.
            manager.Delete("drop.sav");

            Assert.False(manager.Exist("drop.sav"));
            Assert.True(manager.Exist("keep.sav"));
        }

        [Fact]
        public void UnreadableFilesLoadAsDefault()
        {
            Start(new SaveDataSettings { AESkey = "one" }).Save("other.sav", new Item { Name = "x" });
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "empty.sav"), "");

            // A second manager with a different key replaces the first; a file written under key
            // one and an empty file must both load as null.
            SaveDataManager manager = Start(new SaveDataSettings { AESkey = "two" });
            Assert.Null(manager.Load<Item>("other.sav"));
            Assert.Null(manager.Load<Item>("empty.sav"));
        }

        [Fact]
        public void WorksWithoutSettingsAsset()
        {
            // Null settings stand for a missing asset; saving and loading must still work.
            SaveDataManager manager = Start(null);
            manager.Save("plain.sav", new Item { Name = "carol" });

            Assert.Equal("carol", manager.Load<Item>("plain.sav").Name);
        }
    }
}
