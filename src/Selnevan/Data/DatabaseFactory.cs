/*
 * Creates Database objects by provider name. A registry maps names to Database subclasses, and
 * CreateDatabase builds the registered type, or GenericDatabase when none is registered, passing
 * the connection string and the provider's factory.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Selnevan.Data
{
    /// <summary>
    /// 按 providerName 创建数据访问对象
    /// </summary>
    public static class DatabaseFactory
    {
        private static readonly Dictionary<string, Type> databaseTypes = new Dictionary<string, Type>();

        /// <summary>
        /// 为 providerName 注册 Database 的子类，未注册的使用 GenericDatabase
        /// </summary>
        public static void RegisterDatabaseProvider(string providerName, Type databaseType)
        {
            // Registering the same name again replaces the earlier type.
            databaseTypes[providerName] = databaseType;
        }

        public static Database CreateDatabase(string connectionString, string providerName)
        {
            Type databaseType;
            if (!databaseTypes.TryGetValue(providerName, out databaseType))
                databaseType = typeof(GenericDatabase);
            // The chosen type needs a constructor taking a string and a DbProviderFactory;
            // GetFactory throws for a provider name that is not configured.
            return (Database)Activator.CreateInstance(databaseType, connectionString, DbProviderFactories.GetFactory(providerName));
        }
    }
}
