/*
 * Keeps one table settings object per source name in a static dictionary. The dictionary is read
 * from TableManagers.dat in the user's folder when the class is first used, and Save writes it
 * back. On load, the DefaultTableManager entry seeds the shared table defaults' fonts and colour;
 * Update does the reverse, copying the current defaults into every entry and then saving. Get
 * creates and registers an entry when a name is missing, so the next Save persists it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Core.Table
{
    public class TableManagers
    {
        static readonly TableManagers Instance = new TableManagers();
        static readonly Dictionary<string, TableManager> TableManegers = new Dictionary<string, TableManager>();
        /// <summary>
        /// Built from LoginManager.UserPath when the class is first used, so the user path must be
        /// set before anything here is touched.
        /// </summary>
        static readonly string FilePath = LoginManager.UserPath + @"\" + "TableManagers.dat"; 
        
        static TableManagers()
        {
            if (File.Exists(FilePath))
            {
                System.IO.FileStream stream = new System.IO.FileStream(FilePath, FileMode.Open, FileAccess.Read);
                try
                {
                    BinaryFormatter bin = new BinaryFormatter();
                    // The as-cast gives null when the file holds some other object, and that null
                    // replaces the empty dictionary; Get checks for this case.
                    TableManegers = bin.Deserialize(stream) as Dictionary<string, TableManager>;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
                if (TableManegers != null)
                {
                    // Only the default entry feeds the shared defaults; every other entry is
                    // loaded but left as stored.
                    if (TableManegers.ContainsKey("DefaultTableManager"))
                    {
                        TableManager tableManager = TableManegers["DefaultTableManager"];
                        TableDefaults.ItemsFont = tableManager.ItemsFont;
                        TableDefaults.HeaderFont = tableManager.HeaderFont;
                        TableDefaults.ForeColor = tableManager.ItemsColor;
                    }
                }
            }
        }

        public TableManagers() 
        {
        }

        /// <summary>
        /// A name that is not registered is ignored.
        /// </summary>
        public static void RemoveTableStructure(string wlname)
        {
            if (!TableManegers.ContainsKey(wlname))
                return;
            bool b = TableManegers.Remove(wlname);
        }
        
        public static void Save()
        {
            if (!Directory.Exists(LoginManager.UserPath))
                Directory.CreateDirectory(LoginManager.UserPath);
            // FileMode.Create replaces any earlier file, so the file holds just the current
            // dictionary.
            System.IO.FileStream stream = new System.IO.FileStream(FilePath, FileMode.Create, FileAccess.Write);
            try
            {
                BinaryFormatter bin = new BinaryFormatter();
                bin.Serialize(stream, TableManegers);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Update all source which include DefaultTableManger
        /// </summary>
        public static void Update()
        {
            foreach (KeyValuePair<string,TableManager> kv in TableManegers)
            {
                kv.Value.ItemsFont = TableDefaults.ItemsFont;
                kv.Value.HeaderFont = TableDefaults.HeaderFont;
                kv.Value.ItemsColor = TableDefaults.ForeColor;
            }

            // The default entry is added after the copy loop, so a newly created one keeps the
            // values its constructor gives it until the next Update.
            if (TableManegers != null)
            {
                if (!TableManegers.ContainsKey("DefaultTableManager"))
                {
                    TableManager defTableManager = new TableManager("DefaultTableManager");
                    TableManegers.Add("DefaultTableManager", defTableManager);
                }
            }
            Save();
        }

        public static TableManager Get(string source)
        {
            if (TableManegers != null)
            {
                if (TableManegers.ContainsKey(source))
                {
                    return TableManegers[source];
                }
            }

            TableManager tableManager = new TableManager(source);

            if (TableManegers != null)
            {
                TableManegers.Add(source, tableManager);
            }
            return tableManager;
        }

        /// <summary>
        /// Returns a fresh object that is not registered, so Save never writes it.
        /// </summary>
        public static TableManager Get()
        {
            TableManager tableManager = new TableManager();
            return tableManager;
        }

        /// <summary>
        /// Replaces an existing entry only. A null or empty name, or a name not yet registered (Get
        /// registers one), changes nothing.
        /// </summary>
        public static void Set(string source, TableManager tableManager)
        {
            if (String.IsNullOrEmpty(source))
                return;
            if (TableManegers.ContainsKey(source))
            {
                TableManegers[source] = tableManager;
            }
        }
    }

}
