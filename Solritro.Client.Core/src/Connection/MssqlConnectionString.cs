namespace Solritro.Client.Core.Connection
{
    /// <summary>
    /// MSSQL connection string parser
    /// </summary>
    public class MssqlConnectionString : AbstractConnectionString
    {
        /// <summary>
        /// Creates instance
        /// </summary>
        /// <param name="text">Connection string</param>
        public MssqlConnectionString(string text)
            : base(text)
        {
            AddIfMissing("Server");
            AddIfMissing("Database");
            AddIfMissing("User");
            AddIfMissing("Password");
        }

        /// <summary>
        /// User name
        /// </summary>
        public string User
        {
            get { return this["User"]; }
            set { this["User"] = value; }
        }

        /// <summary>
        /// User password
        /// </summary>
        public string Password
        {
            get { return this["Password"]; }
            set { this["Password"] = value; }
        }

        /// <summary>
        /// Database server
        /// </summary>
        public string Server
        {
            get { return this["Server"]; }
            set { this["Server"] = value; }
        }

        /// <summary>
        /// Database name
        /// </summary>
        public string Database
        {
            get { return this["Database"]; }
            set { this["Database"] = value; }
        }
    }
}
