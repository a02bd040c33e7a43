/*
 * Fills the BLL template's key placeholders from the checked primary-key columns: a
 * comma-separated parameter list of all keys, plus the first key's raw name and PascalCase name.
 * Unchecked columns are ignored, and with no checked key all three values are empty strings.
 */
using MySql2DoNet.Model;
using System.Collections.Generic;
using System.Text;

namespace MySql2DoNet.BLL
{
    public class BuilderBLL : BuilderBase
    {
        public BuilderBLL(IList<Columns> columns, ModelWay way, ModelPath path, string nameSpace, string modelName, string savePath)
            : base(columns, way, path, nameSpace, modelName, savePath)
        { }

        public override void Builder()
        {
            StringBuilder _keyargs = new StringBuilder();//keys 参数

            string primary = "",
                primary_args = "";
            foreach (Columns item in Columns)
            {
                if (!item.Checked)
                    continue;
                //是否为主键
                if (item.IsPrimarykey)
                {
                    _keyargs.AppendFormat("{2}{0} {1}", item.TypeDoNet, item.Name, _keyargs.Length > 0 ? "," : "");
                    // Only the first key seen sets these; e.g. keys user_id then role_id give
                    // primary UserId and primary_args user_id.
                    if (primary.Length == 0)
                    {
                        primary_args = item.Name;
                        primary = item.PublicName;
                    }
                }
            }

            AddReplaceParameaters("primarykey", _keyargs.ToString());
            AddReplaceParameaters("primary", primary);
            AddReplaceParameaters("primary_args", primary_args);
        }
    }
}
