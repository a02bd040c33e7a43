/*
 * Fills the PHP RPC template with two line blocks built from the checked columns: JSONINFO copies
 * model properties into the $jo array, and OBJINFO copies $jobject entries back onto $Info. Both
 * use the camelCase JSONName for the property and for the array key.
 */
using MySql2DoNet.Model;
using System;
using System.Collections.Generic;
using System.Text;

namespace MySql2DoNet.BLL
{
    /// <summary>
    /// [ModelWay = PHPGENERAL]
    /// </summary>
    public class BuilderPHPRpc : BuilderBase
    {
        public BuilderPHPRpc(IList<Columns> columns, ModelWay way, ModelPath path, string nameSpace, string modelName, string savePath)
            : base(columns, way, path, nameSpace, modelName, savePath)
        { }
        public override void Builder()
        {
            StringBuilder _jsoninfo = new StringBuilder();
            StringBuilder _objinfo = new StringBuilder();
            foreach (Columns item in Columns)
            {
                if (!item.Checked)
                    continue;

               
                // Key columns are copied only when positive, e.g. user_id gives if ($model->userId
                // > 0) around its assignment; other columns are always copied.
                if (item.IsPrimarykey)
                {
                    _jsoninfo.AppendLine("\t\tif ($model->" + item.JSONName + " > 0) { ");
                    _jsoninfo.AppendLine("\t\t\t$jo [\"" + item.JSONName + "\"] = $model->" + item.JSONName + ";");
                    _jsoninfo.AppendLine("\t\t}");
                }
                else
                {
                    _jsoninfo.AppendLine("\t\t$jo [\"" + item.JSONName + "\"] = $model->" + item.JSONName + ";");
                }

                // Only a Type of exactly int gets an (int) cast; bigint and other types are
                // assigned as read.
                if (item.Type == "int")
                {
                    _objinfo.AppendLine("\t\t\t$Info->" + item.JSONName + " =( int )($jobject [\"" + item.JSONName + "\"]);");
                   
                }
                else
                {
                    _objinfo.AppendLine("\t\t\t$Info->" + item.JSONName + " = $jobject [\"" + item.JSONName + "\"];");
                   
                }

            }

            AddReplaceParameaters("JSONINFO", _jsoninfo.ToString());
            AddReplaceParameaters("OBJINFO", _objinfo.ToString());
           
        }

    }
}
