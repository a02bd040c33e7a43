/*
 * Checks Columns naming and type rules and the MySqlConfig connection string, with no server or
 * form.
 */
using MySql2DoNet.Model;
using Xunit;

namespace MySql2DoNet.Tests
{
    public class RulesTests
    {
        [Fact]
        public void NamesDropUnderscores()
        {
            Columns column = new Columns { Name = "user_role_id" };
            // Each underscore is dropped and the next letter raised. A leading underscore gives
            // "Id", and a trailing one is simply removed.
            Assert.Equal("UserRoleId", column.PublicName);
            Assert.Equal("userRoleId", column.JSONName);
            Assert.Equal("Id", new Columns { Name = "_id" }.PublicName);
            Assert.Equal("name", new Columns { Name = "name_" }.JSONName);
        }

        [Fact]
        public void TypesMapToDotNetWithDefaults()
        {
            Assert.Equal("0", new Columns { Type = "bit" }.DefaultValue);
            Columns bigint = new Columns { Type = "bigint" };
            Assert.Equal("long", bigint.TypeDoNet);
            Assert.Equal("-1", bigint.DefaultValue);
            Assert.Equal("new DateTime(1970, 01, 01)", new Columns { Type = "date" }.DefaultValue);
            Assert.Equal("string", new Columns { Type = "longtext" }.TypeDoNet);
            Assert.Equal("0.0f", new Columns { Type = "float" }.DefaultValue);
            Columns blob = new Columns { Type = "blob" };
            // A type with no mapping, such as blob, leaves both the .NET type and the default
            // null.
            Assert.Null(blob.TypeDoNet);
            Assert.Null(blob.DefaultValue);
        }

        [Fact]
        public void ConnectionStringCarriesThePort()
        {
            Assert.Contains("Port=3307;", new MySqlConfig { Port = 3307 }.ConnectionString);
        }
    }
}
