using System.Configuration;
using FirebirdSql.Data.FirebirdClient;

namespace SelectorCore
{
    /// <summary>
    /// Подключения к базам данных: справочные данные (AppData) и данные пользователя (UserData).
    /// Каждое обращение возвращает новое открытое подключение, закрывает его вызывающий код.
    /// </summary>
    public static class Db
    {
        public static FbConnection AppDataConnection
        {
            get { return Open("AppData"); }
        }

        public static FbConnection UserDataConnection
        {
            get { return Open("UserData"); }
        }

        private static FbConnection Open(string name)
        {
            var connection = new FbConnection(ConfigurationManager.ConnectionStrings[name].ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
