using SQLite;

namespace DorvoZo
{
    /// <summary>
    /// The app's local database: one file under the app data folder.
    /// </summary>
    public class SQLiteDb : ISQLite
    {
        public SQLiteConnection GetConnection()
        {
            return new SQLiteConnection(Path.Combine(FileSystem.AppDataDirectory, "DorvoZo.db3"));
        }
    }

    /// <summary>
    /// Reads the offline copies kept in the local database.
    /// </summary>
    public class SqlConnection
    {
        /// <summary>
        /// The offline staff list from the Personel table.
        /// </summary>
        public Task<List<ViewModels.Personel>> GetPersonel()
        {
            using var db = DependencyService.Get<ISQLite>().GetConnection();
            db.CreateTable<ViewModels.Personel>();
            return Task.FromResult(db.Table<ViewModels.Personel>().ToList());
        }
    }
}
