/*
 * Holds MySQL connection settings, shared through the static AppConfig instance, and formats them
 * as a connection string.
 */
namespace MySql2DoNet
{
    /// <summary>
    /// 获取当前应用的各种配置，各配置初始值为默认配置，
    /// </summary>
    public class MySqlConfig
    {
        /// <summary>
        /// 全局静态应用配置
        /// </summary>
        public static MySqlConfig AppConfig = new MySqlConfig();
        public string Host { get; set; }
        public string Uid { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public string DataBase { get; set; }

        public string ConnectionString
        {
            get
            {
                // Placeholder order is host, database, user, password, port; a null DataBase
                // yields an empty Database= entry.
                return string.Format("Data Source={0};Port={4};Database={1};Uid={2};Pwd={3};", this.Host, this.DataBase == null ? "" : this.DataBase, Uid, Password, Port);
            }
        }

        /// <summary>
        /// Fills host, user, password and port 3306; DataBase stays null.
        /// </summary>
        public MySqlConfig()
        {
            this.Host = "192.168.3.17";
            this.Uid = "dbuser";
            this.Password = "YOUR_PASSWORD";
            this.Port = 3306;
        }
    }
}
