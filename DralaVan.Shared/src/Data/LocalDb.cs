/*
 * Opens one SQLite connection at the given path and creates the three local tables before the
 * object can be used; other code shares that connection through Database.
 */
using SQLite;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Shared.Data
{
    public class LocalDb
    {
        private readonly SQLiteAsyncConnection database;

        public SQLiteAsyncConnection Database
        {
            get
            {
                return database;
            }
        }

        public LocalDb(string dbPath)
        {
            database = new SQLiteAsyncConnection(dbPath, true);
            // Wait blocks the constructor until each table exists.
            database.CreateTableAsync<UserFeaturesDataModel>().Wait();
            database.CreateTableAsync<OfflinePunch>().Wait();
            database.CreateTableAsync<MealAttestationModel>().Wait();
        }
    }
}
