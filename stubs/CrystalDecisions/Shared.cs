// Stand-in for the Crystal Reports engine and viewer (CrystalDecisions.Shared), which cannot be had here.
// Holds only the members the program calls: database logon details for a report's tables.
namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; } = "";
        public string DatabaseName { get; set; } = "";
        public string UserID { get; set; } = "";
        public string Password { get; set; } = "";

        internal ConnectionInfo Clone() => (ConnectionInfo)MemberwiseClone();
    }

    public class TableLogOnInfo
    {
        public string TableName { get; set; } = "";
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();

        internal TableLogOnInfo Clone() =>
            new TableLogOnInfo { TableName = TableName, ConnectionInfo = (ConnectionInfo ?? new ConnectionInfo()).Clone() };
    }
}
