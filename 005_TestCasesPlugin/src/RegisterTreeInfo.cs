/*
 * Tree registration settings: server and database names, or registration without a database.
 */
namespace RALNOZA.QTMInterface
{
    public struct RegisterTreeInfo
    {
        public string serverName;
        public string databaseName;
        public bool registerWithoutDatabase;
    }
}
