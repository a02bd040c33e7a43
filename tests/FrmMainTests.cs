/*
 * Tests the main window against a live server, calling its methods and setting its controls
 * directly rather than clicking. A static constructor rebuilds a five-column test table. Connected
 * and Picked then take a form as far as a chosen table and way, and Read opens a generated file.
 * Tests run one at a time, because Connect writes the shared MySqlConfig.AppConfig and one test
 * closes every other open form.
 */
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

        /// <summary>
        /// Runs once per test run. It drops and recreates user_info, so the column order, types,
        /// key and comments are the same each time. balance and role_id have no comment, which the
        /// tests expect as "".
        /// </summary>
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

        /// <summary>
        /// Calls Connect directly instead of through the button, so exceptions reach the test
        /// instead of a message box.
        /// </summary>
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
            // Setting SelectedItem fires the SelectedIndexChanged handlers, so these two lines run
            // ListTables and then ListColumns.
            frm.lstDataBase.SelectedItem = DataBase;
            frm.lstTable.SelectedItem = "user_info";
            // Row 4 is role_id, the fifth column by position. Setting the bound cell writes false
            // to its Columns.Checked.
            frm.dgvColumns.Rows[4].Cells[0].Value = false;
            frm.txtNameSpace.Text = "Shop";
            // A new temporary folder for each test, so no earlier output already exists and no
            // test finds another's files.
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
            // Only user_id was declared PRIMARY KEY, so it alone maps from "PRI" to true.
            Assert.Equal(new[] { true, false, false, false, false }, columns.Select(c => c.IsPrimarykey));
            Assert.Equal(new[] { "the key", "login name", "", "created at", "" }, columns.Select(c => c.Comment));
            Assert.Equal(new[] { true, true, true, true, false }, columns.Select(c => c.Checked));
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessage()
        {
            // Goes through Connect without Run, so the server's refusal arrives as a
            // MySqlException whose message is checked.
            MySqlException ex = Assert.Throws<MySqlException>(() => Connected("wrong"));
            Assert.Contains("Access denied", ex.Message);
        }

        [Fact]
        public void GeneralWritesModelDalAndBllOfTheCheckedColumns()
        {
            frmMain frm = Picked(ModelWay.GENERAL);
            Assert.Equal(3, frm.Generate().Count);
            string model = Read(frm, "Model/User_info.cs");
            Assert.Contains("namespace Shop.Model", model);
            // The default -1 for int and the 1970 date for datetime come from the column's type,
            // and role_id is left out because Picked cleared its check box.
            Assert.Contains("private int _user_id = -1;", model);
            Assert.Contains("private DateTime _created = new DateTime(1970, 01, 01);", model);
            Assert.Contains("public decimal Balance", model);
            Assert.DoesNotContain("role_id", model);
            Assert.Contains("GetKey(int user_id)", Read(frm, "BLL/User_info.cs"));
            Assert.Contains("model.UserId = user_id;", Read(frm, "BLL/User_info.cs"));
            Assert.Contains("if (model.UserName != String.Empty){", Read(frm, "DAL/User_info.cs"));
            // GENERAL builds only three layers, so the IDAL and Factory folders are never created.
            Assert.False(Directory.Exists(Path.Combine(frm.txtSavePath.Text, "IDAL")));
            Assert.False(Directory.Exists(Path.Combine(frm.txtSavePath.Text, "Factory")));
        }

        [Fact]
        public void FactoryAlsoWritesIdalAndFactory()
        {
            frmMain frm = Picked(ModelWay.FACTORY);
            Assert.Equal(5, frm.Generate().Count);
            Assert.Contains("Shop.Model.User_info GetModel(int user_id);", Read(frm, "IDAL/IUser_info.cs"));
            Assert.Contains("return new Shop.DAL.User_info();", Read(frm, "Factory/User_info.cs"));
        }

        [Fact]
        public void PhpWritesModelBllAndRpc()
        {
            frmMain frm = Picked(ModelWay.PHPGENERAL);
            frm.Generate();
            string model = Read(frm, "Model/User_infoInfo.php");
            Assert.Contains("* @property integer userId", model);
            Assert.DoesNotContain("@property integer roleId", model);
            Assert.Contains("'userId' => -1,", model);
            // Though unchecked and absent from the @property list, roleId still shows up in the
            // model with a "" default.
            Assert.Contains("'roleId' => \"\",", model);
            string rpc = Read(frm, "RPC/User_info.php");
            Assert.Contains("if ($model->userId > 0)", rpc);
            Assert.Contains("$Info->userId =( int )($jobject [\"userId\"]);", rpc);
            Assert.DoesNotContain("$cache", Read(frm, "BLL/User_info.php"));
        }

        [Fact]
        public void PhpCacheBoxWritesTheCachedBllAsBll()
        {
            frmMain frm = Picked(ModelWay.PHPGENERAL);
            frm.chkCatch.Checked = true;
            frm.Generate();
            Assert.Contains("self::$cache", Read(frm, "BLL/User_info.php"));
        }

        [Fact]
        public void CancelKeepsTheExistingFiles()
        {
            frmMain frm = Picked(ModelWay.GENERAL);
            frm.Generate();
            File.WriteAllText(Path.Combine(frm.txtSavePath.Text, "Model/User_info.cs"), "mine");
            // While the second Generate waits on another form, that form's modal loop still
            // dispatches this timer. Each tick closes every open form except frm, and all three
            // layers then come back as kept.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != frm).ToArray())
                    form.Close();
            };
            timer.Start();
            string[] saved = frm.Generate().ToArray();
            timer.Stop();
            Assert.Equal(new[] { "Model: kept the existing file", "DAL: kept the existing file", "BLL: kept the existing file" }, saved);
            Assert.Equal(saved, frm.txtResult.Lines);
            // The file edited by hand is left as it was, so closing the prompt did not overwrite
            // it.
            Assert.Equal("mine", Read(frm, "Model/User_info.cs"));
        }

        [Fact]
        public void MissingClassNameOrTableBuildsNothing()
        {
            // noTable was only connected, so no table is selected. noName has its class name set
            // to a space, which Generate trims to nothing.
            frmMain noName = Picked(ModelWay.GENERAL), noTable = Connected();
            noName.txtClassName.Text = " ";
            noTable.txtClassName.Text = "user";
            Assert.Throws<InvalidOperationException>(() => noName.Generate());
            Assert.Throws<InvalidOperationException>(() => noTable.Generate());
            // The save folder is never created, which shows the check runs before any builder
            // writes.
            Assert.False(Directory.Exists(noName.txtSavePath.Text));
            Assert.False(Directory.Exists(noTable.txtSavePath.Text));
        }
    }
}
