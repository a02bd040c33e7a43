/*
 * Fills only the primarykey placeholder of the IDAL template, a comma-separated list of type and
 * raw name for each checked primary-key column in column order. Unchecked columns and non-key
 * columns are skipped, and with no checked key the value is an empty string.
 */
using MySql2DoNet.Model;
using System.Collections.Generic;
using System.Text;

namespace MySql2DoNet.BLL
{
    public class BuilderIDAL : BuilderBase
    {
        public BuilderIDAL(IList<Columns> columns, ModelWay way, ModelPath path, string nameSpace, string modelName, string savePath)
            : base(columns, way, path, nameSpace, modelName, savePath)
        { }


        public override void Builder()
        {
            StringBuilder _keyargs = new StringBuilder();//keys 参数


            foreach (Columns item in Columns)
            {
                if (!item.Checked)
                    continue;
                //是否为主键
                if (item.IsPrimarykey)
                {
                    // Same format as BuilderDAL and BuilderBLL, e.g. "int user_id,int role_id", so
                    // the generated parameter lists agree.
                    _keyargs.AppendFormat("{2}{0} {1}", item.TypeDoNet, item.Name, _keyargs.Length > 0 ? "," : "");

                }
            }

            AddReplaceParameaters("primarykey", _keyargs.ToString());
        }
    }
}
