using MySql2DoNet.Model;
using MySqlConnector;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MySql2DoNet.Tests
{
    /// <summary>
    /// The jobs of the main window, through its own methods, against the MariaDB that .ci/run starts
    /// with the login m2d / m2dpass on 127.0.0.1:3306.
    /// </summary>
    public class FrmMainTests
    {
        const string Host = "127.0.0.1", Uid = "m2d", Password = "m2dpass", DataBase = "m2d_test";

        static FrmMainTests()
        {
            using (MySqlConnection conn = new MySqlConnection(string.Format("Data Source={0};Uid={1};Pwd={2};", Host, Uid, Password)))
            using (MySqlCommand cmd = new MySqlCommand("CREATE DATABASE IF NOT EXISTS m2d_test; DROP TABLE IF EXISTS m2d_test.user_info;"
                + " CREATE TABLE m2d_test.user_info (user_id int NOT NULL PRIMARY KEY COMMENT 'the key',"
                + " user_name varchar(50) NOT NULL COMMENT 'login name', balance decimal(10,2), created datetime COMMENT 'created at',"
                + " role_id tinyint)", conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static frmMain Connected(string password = Password)
        {
            frmMain frm = new frmMain();
            frm.txtHost.Text = Host;
            frm.txtPort.Text = "3306";
            frm.txtUid.Text = Uid;
            frm.txtPassword.Text = password;
            frm.Connect();
            return frm;
        }

        /// <summary>
        /// Picks the test table, clears the check box of its column role_id and sets the options.
        /// </summary>
        static frmMain Picked(ModelWay way)
        {
            frmMain frm = Connected();
            frm.lstDataBase.SelectedItem = DataBase;
            frm.lstTable.SelectedItem = "user_info";
            frm.dgvColumns.Rows[4].Cells[0].Value = false;
            frm.txtNameSpace.Text = "Shop";
            frm.txtSavePath.Text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            frm.cboWay.SelectedItem = way;
            return frm;
        }

        static string Read(frmMain frm, string file)
        {
            return File.ReadAllText(Path.Combine(frm.txtSavePath.Text, file));
        }

        [Fact]
        public void StartFillsTheConnectionBoxesFromAppConfig()
        {
            using (frmMain frm = new frmMain())
            {
                Assert.Equal(MySqlConfig.AppConfig.Host, frm.txtHost.Text);
                Assert.Equal(MySqlConfig.AppConfig.Port.ToString(), frm.txtPort.Text);
                Assert.Equal(MySqlConfig.AppConfig.Uid, frm.txtUid.Text);
            }
        }

        [Fact]
        public void ConnectListsDatabasesTablesAndColumns()
        {
            frmMain frm = Picked(ModelWay.GENERAL);
            Assert.Equal(Host, MySqlConfig.AppConfig.Host);
            Assert.Contains(DataBase, frm.lstDataBase.Items.Cast<string>());
            Assert.Equal(DataBase, MySqlConfig.AppConfig.DataBase);
            Assert.Equal(new[] { "user_info" }, frm.lstTable.Items.Cast<string>());
            Assert.Equal("user_info", frm.txtClassName.Text);

            Columns[] columns = frm.tableColumns.ToArray();
            Assert.Equal(new[] { "user_id", "user_name", "balance", "created", "role_id" }, columns.Select(c => c.Name));
            Assert.Equal(new[] { "int", "varchar", "decimal", "datetime", "tinyint" }, columns.Select(c => c.Type));
            Assert.Equal(new[] { true, false, false, false, false }, columns.Select(c => c.IsPrimarykey));
            Assert.Equal(new[] { "the key", "login name", "", "created at", "" }, columns.Select(c => c.Comment));
            Assert.Equal(new[] { true, true, true, true, false }, columns.Select(c => c.Checked));
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessage()
        {
            MySqlException ex = Assert.Throws<MySqlException>(() => Connected("wrong"));
            Assert.Contains("Access denied", ex.Message);
        }
    }
}
