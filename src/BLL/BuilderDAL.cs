/*
 * Fills the DAL template with the key parameter list, the first key's names, and three blocks of
 * generated C# that copy model properties into a JSON object. The primary block covers only the
 * first key, and the general block covers every checked non-key column. The search block covers
 * every checked column, keys included, but copies a value only when it differs from the column's
 * default. The snippets use jp, jo and model without declaring them.
 */
using MySql2DoNet.Model;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MySql2DoNet.BLL
{
    public class BuilderDAL : BuilderBase
    {
        public BuilderDAL(IList<Columns> columns, ModelWay way, ModelPath path, string nameSpace, string modelName, string savePath)
            : base(columns, way, path, nameSpace, modelName, savePath)
        { }

        public override void Builder()
        {
            StringBuilder _keyargs = new StringBuilder(),//keys 参数
              _primaryjson = new StringBuilder(),
              _generaljson = new StringBuilder(),
                _searchjson = new StringBuilder();

            string primary = "",
               primary_args = "";
            foreach (Columns item in Columns)
            {
                if (!item.Checked)
                    continue;

                if (item.IsPrimarykey)
                {
                    _keyargs.AppendFormat("{2}{0} {1}", item.TypeDoNet, item.Name, _keyargs.Length > 0 ? "," : "");
                    // Later keys join only the parameter list, not the names or the primary JSON
                    // block.
                    if (primary.Length == 0)
                    {
                        primary_args = item.Name;
                        primary = item.PublicName;
                        
                        _primaryjson.AppendFormat("jp = new JProperty(\"{0}\");", item.JSONName).AppendLine();
                        _primaryjson.AppendFormat("jp.Value = new JValue(model.{0});", item.PublicName).AppendLine();
                        _primaryjson.AppendFormat("jo.Add(jp);").AppendLine();
                    }
                }
                else
                {
                    // JSONName is camelCase and PublicName PascalCase, e.g. user_name gives
                    // "userName" and model.UserName.
                    _generaljson.AppendFormat("jp = new JProperty(\"{0}\");", item.JSONName).AppendLine();
                    _generaljson.AppendFormat("jp.Value = new JValue(model.{0});", item.PublicName).AppendLine();
                    _generaljson.AppendFormat("jo.Add(jp);").AppendLine();
                    _generaljson.AppendLine();
                }

                // The default literal comes from Columns.DefaultValue; e.g. an int column age
                // gives if (model.Age != -1){, and a varchar column compares with String.Empty.
                _searchjson.AppendFormat("if (model.{0} != {1})", item.PublicName, item.DefaultValue);
                _searchjson.Append("{").AppendLine();
                _searchjson.AppendFormat("jp = new JProperty(\"{0}\");", item.JSONName).AppendLine();
                _searchjson.AppendFormat("jp.Value = new JValue(model.{0});", item.PublicName).AppendLine();
                _searchjson.AppendFormat("jo.Add(jp);").AppendLine();
                _searchjson.AppendLine();
                _searchjson.Append("}").AppendLine();
            }

            AddReplaceParameaters("primarykey", _keyargs.ToString());
            AddReplaceParameaters("primary", primary);
            AddReplaceParameaters("primaryjson", _primaryjson.ToString());
            AddReplaceParameaters("generaljson", _generaljson.ToString());
            AddReplaceParameaters("primary_args", primary_args);
            AddReplaceParameaters("search_json", _searchjson.ToString());
        }
    }
}
