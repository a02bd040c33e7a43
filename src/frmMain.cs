/*
 * Drives the main window: connection boxes feed MySqlConfig.AppConfig, and Connect, ListTables and
 * ListColumns each fill the next list through Query. Selecting a database or table calls the next
 * step by itself. The checked rows of tableColumns then go to the builders that Generate picks
 * from the chosen ModelWay. Every control handler goes through Run, so any failure becomes a
 * message box and the form stays open.
 */
using MySql2DoNet.BLL;
using MySql2DoNet.Model;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MySql2DoNet
{
    /// <summary>
    /// 主窗口：连接数据库，选择表和列，按模板生成代码
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The columns of the picked table, shown in the grid; its check boxes set Columns.Checked.
        /// </summary>
        internal BindingList<Columns> tableColumns = new BindingList<Columns>();

        public frmMain()
        {
            InitializeComponent();
            txtHost.Text = MySqlConfig.AppConfig.Host;
            txtPort.Text = MySqlConfig.AppConfig.Port.ToString();
            txtUid.Text = MySqlConfig.AppConfig.Uid;
            txtPassword.Text = MySqlConfig.AppConfig.Password;
            txtSavePath.Text = AppDomain.CurrentDomain.BaseDirectory + "output";
            // The combo box holds the enum values themselves, which is why Generate can cast
            // SelectedItem straight back to ModelWay.
            cboWay.DataSource = Enum.GetValues(typeof(ModelWay));
            dgvColumns.DataSource = tableColumns;
        }

        /// <summary>
        /// Writes the connection boxes into AppConfig and lists the server's databases.
        /// </summary>
        public void Connect()
        {
            MySqlConfig.AppConfig.Host = txtHost.Text.Trim();
            // A port that is not a number throws FormatException here, before any setting after it
            // is written; Run shows that message.
            MySqlConfig.AppConfig.Port = int.Parse(txtPort.Text.Trim());
            MySqlConfig.AppConfig.Uid = txtUid.Text.Trim();
            // The password is the only box not trimmed, so leading or trailing spaces stay part of
            // it.
            MySqlConfig.AppConfig.Password = txtPassword.Text;
            // Clears any database picked for an earlier connection; ListTables sets it again once
            // the user picks one.
            MySqlConfig.AppConfig.DataBase = null;
            // All three lists are emptied before the query runs, so a failed connection leaves
            // them empty rather than showing the old server's data.
            lstDataBase.Items.Clear();
            lstTable.Items.Clear();
            tableColumns.Clear();
            Query("SHOW DATABASES", reader => lstDataBase.Items.Add(reader.GetString(0)));
        }

        /// <summary>
        /// Lists the tables of the picked database.
        /// </summary>
        public void ListTables()
        {
            // ListColumns later reads this value as the @schema parameter, so the database must be
            // picked before a table.
            MySqlConfig.AppConfig.DataBase = (string)lstDataBase.SelectedItem;
            lstTable.Items.Clear();
            tableColumns.Clear();
            Query("SHOW TABLES", reader => lstTable.Items.Add(reader.GetString(0)));
        }

        /// <summary>
        /// Lists the columns of the picked table, all checked, and names the class after it.
        /// </summary>
        public void ListColumns()
        {
            string table = (string)lstTable.SelectedItem;
            tableColumns.Clear();
            txtClassName.Text = table;
            // The values are passed as parameters, not pasted into the SQL text. ORDINAL_POSITION
            // keeps the grid in table order, which is the order the builders receive the columns
            // in.
            Query("SELECT COLUMN_NAME, DATA_TYPE, COLUMN_KEY, COLUMN_COMMENT FROM information_schema.COLUMNS"
                + " WHERE TABLE_SCHEMA = @schema AND TABLE_NAME = @table ORDER BY ORDINAL_POSITION",
                reader => tableColumns.Add(new Columns
                {
                    Name = reader.GetString(0),
                    Type = reader.GetString(1),
                    IsPrimarykey = reader.GetString(2) == "PRI",
                    Comment = reader.GetString(3),
                    Checked = true
                }),
                new MySqlParameter("@schema", MySqlConfig.AppConfig.DataBase),
                new MySqlParameter("@table", table));
        }

        /// <summary>
        /// Builds every layer of the chosen way and lists the saved files; a layer whose file the
        /// user chose to keep is listed as kept.
        /// </summary>
        public List<string> Generate()
        {
            // Commits any grid edit still in progress, so a check box the user has just changed is
            // in Columns.Checked before the builders read tableColumns.
            dgvColumns.EndEdit();
            string className = txtClassName.Text.Trim();
            // This check comes before any builder is made, so a missing table or blank class name
            // writes no file or folder.
            if (lstTable.SelectedItem == null || className.Length == 0)
                throw new InvalidOperationException("Pick a table and enter a class name.");

            ModelWay way = (ModelWay)cboWay.SelectedItem;
            string nameSpace = txtNameSpace.Text.Trim(), savePath = txtSavePath.Text.Trim();
            List<BuilderBase> builders = new List<BuilderBase>();
            // PHPGENERAL gives three builders: Model, BLL and RPC. The cache box matters only
            // here, where it picks ModelPath.BLLCATCH for the BLL. Any other way gives Model, DAL
            // and BLL, and FACTORY adds IDAL and Factory, for five in all.
            if (way == ModelWay.PHPGENERAL)
            {
                builders.Add(new BuilderPHPModel(tableColumns, way, ModelPath.Model, nameSpace, className, savePath));
                builders.Add(new BuilderPHPBLL(tableColumns, way, chkCatch.Checked ? ModelPath.BLLCATCH : ModelPath.BLL, nameSpace, className, savePath));
                builders.Add(new BuilderPHPRpc(tableColumns, way, ModelPath.RPC, nameSpace, className, savePath));
            }
            else
            {
                builders.Add(new BuilderModel(tableColumns, way, ModelPath.Model, nameSpace, className, savePath));
                builders.Add(new BuilderDAL(tableColumns, way, ModelPath.DAL, nameSpace, className, savePath));
                builders.Add(new BuilderBLL(tableColumns, way, ModelPath.BLL, nameSpace, className, savePath));
                if (way == ModelWay.FACTORY)
                {
                    builders.Add(new BuilderIDAL(tableColumns, way, ModelPath.IDAL, nameSpace, className, savePath));
                    builders.Add(new BuilderIDAL(tableColumns, way, ModelPath.Factory, nameSpace, className, savePath));
                }
            }

            List<string> saved = new List<string>();
            foreach (BuilderBase builder in builders)
            {
                builder.RUN_PATH = AppDomain.CurrentDomain.BaseDirectory;
                string filename = builder.Save();
                // An empty name from Save is listed as the builder's Path plus a note, e.g.
                // "Model: kept the existing file".
                saved.Add(filename.Length > 0 ? filename : builder.Path + ": kept the existing file");
            }
            txtResult.Lines = saved.ToArray();
            return saved;
        }

        /// <summary>
        /// Opens a new connection for each call and disposes it afterwards. read runs once per row
        /// while the reader is open. Errors reach the caller, which is Run for the controls.
        /// </summary>
        private void Query(string sql, Action<MySqlDataReader> read, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(MySqlConfig.AppConfig.ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        read(reader);
                }
            }
        }

        /// <summary>
        /// Runs what a control asks for; a failure is shown and the window stays.
        /// </summary>
        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Run(Connect);
        }

        private void lstDataBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard skips events that come with no item selected, for example after the list
            // has been cleared.
            if (lstDataBase.SelectedItem != null)
                Run(ListTables);
        }

        private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstTable.SelectedItem != null)
                Run(ListColumns);
        }

        private void dgvColumns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commit a check box at once, so Columns.Checked follows the click.
            if (dgvColumns.IsCurrentCellDirty)
                dgvColumns.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Generate returns a list and Run takes an Action, so the lambda calls it and drops
            // the result.
            Run(() => Generate());
        }
    }
}
