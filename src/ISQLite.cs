/*
 * Contract for whatever supplies the app's sqlite-net SQLiteConnection.
 */
using SQLite;

namespace DorvoZo
{
    public interface ISQLite
    {

        SQLiteConnection GetConnection();
    }
}
