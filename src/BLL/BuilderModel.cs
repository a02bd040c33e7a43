/*
 * Fills the Model template with a private field and a matching public property for each checked
 * column, in column order. Fields keep the raw column name behind an underscore, while properties
 * use the PascalCase name. Each property carries the column comment as an XML summary.
 */
using MySql2DoNet.Model;
using System.Collections.Generic;
using System.Text;

namespace MySql2DoNet.BLL
{
    public class BuilderModel : BuilderBase
    {
        public BuilderModel(IList<Columns> columns, ModelWay way, ModelPath path, string nameSpace, string modelName,string savePath)
            : base(columns, way, path, nameSpace, modelName,savePath)
        { }

        public override void Builder()
        {
            StringBuilder field = new StringBuilder(),
                         property = new StringBuilder();
            foreach (Columns item in Columns)
            {
                if (!item.Checked)
                    continue;
                // E.g. user_name varchar gives private string _user_name = String.Empty; and a
                // property UserName whose getter and setter use that field.
                field.AppendFormat("{0} {1} _{2} = {3};", "private", item.TypeDoNet, item.Name,item.DefaultValue);
                field.AppendLine();

                property.AppendLine("///<summary>");
                property.AppendLine("///" + item.Comment);
                property.AppendLine("///</summary>");
                property.AppendFormat("public {0} {1}", item.TypeDoNet, item.PublicName);
                property.AppendLine("{").AppendLine();
                property.AppendFormat("  get {{ return _{0}; }}", item.Name).AppendLine();
                property.AppendFormat("  set {{ _{0} = value; }}", item.Name).AppendLine();
                property.AppendLine("}").AppendLine();
            }

            AddReplaceParameaters("member", field.ToString());
            AddReplaceParameaters("public", property.ToString());
        }
    }
}
