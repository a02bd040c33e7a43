/*
 * Fills the PHP model template with two generated pieces: a docblock declaring an @property for
 * each checked column, and a class body that keeps values in a private $data array with __set and
 * __get accessors. Property names are the camelCase JSONName, and the docblock types come from
 * GetDataType.
 */
using MySql2DoNet.Model;
using System;
using System.Collections.Generic;
using System.Text;

namespace MySql2DoNet.BLL
{
    public class BuilderPHPModel : BuilderBase
    {
        /// <summary>
        /// PHP 解析器【ModelWay = PHPGENERAL】
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="way"></param>
        /// <param name="path"></param>
        /// <param name="nameSpace"></param>
        /// <param name="modelName"></param>
        /// <param name="savePath"></param>
        public BuilderPHPModel(IList<Columns> columns, ModelWay way, ModelPath path, string nameSpace, string modelName,string savePath)
            : base(columns, way, path, nameSpace, modelName,savePath)
        { }

        public override void Builder()
        {
            StringBuilder _property = new StringBuilder();
            StringBuilder _modelinfo = new StringBuilder();
            _property.AppendLine("/**");
            foreach (Columns item in Columns)
            {
                if (!item.Checked)
                    continue;
                // The docblock lists checked columns only; the type comes from GetDataType, e.g.
                // bigint gives integer.
                _property.AppendFormat("* @property {0} {1} {2}", GetDataType(item.Type),item.JSONName, "").AppendLine();
             
            }
            _property.AppendLine("**/");

            _modelinfo.AppendLine("private $data = array(");
            // This loop does not test Checked, so $data gets an entry for every column, including
            // ones left out of the docblock.
            foreach (Columns item in Columns)
            {
                // Matches the exact Type text only, so bigint falls to the empty-string default
                // although the docblock calls it integer; e.g. an int column age gives 'age' =>
                // -1,.
                if (item.Type=="int") {
                    _modelinfo.AppendFormat("'{0}' => -1,", item.JSONName).AppendLine();
                }
                else if (item.Type == "bool")
                {
                    _modelinfo.AppendFormat("'{0}' => false,", item.JSONName).AppendLine();
                }
                else if(item.Type =="datetime"){
                    _modelinfo.AppendFormat("'{0}' => NULL,", item.JSONName).AppendLine();
                }
                else{
                    _modelinfo.AppendFormat("'{0}' => \"\",", item.JSONName).AppendLine();
                }
            
            }
            _modelinfo.AppendLine(");");

            _modelinfo.AppendLine("");
            _modelinfo.AppendLine("public function __set($key, $val)");
            _modelinfo.AppendLine("{");
            _modelinfo.AppendLine("$this->data[$key] = $val;");
            _modelinfo.AppendLine("}");

            _modelinfo.AppendLine("");
            // The generated __get returns nothing for a key missing from $data, which PHP reads as
            // null.
            _modelinfo.AppendLine("public function __get($key)");
            _modelinfo.AppendLine("{");
            _modelinfo.AppendLine("if (isset($this->data[$key]))");
            _modelinfo.AppendLine("return $this->data[$key];");

            _modelinfo.AppendLine("}");

            AddReplaceParameaters("PROPERTY", _property.ToString());
            AddReplaceParameaters("MODELINFO", _modelinfo.ToString());

        }

        /// <summary>
        /// Substring tests run in this order: a type containing int, such as tinyint or bigint,
        /// gives integer, and one containing varchar or text, such as longtext, gives string. Any
        /// other type passes through unchanged, e.g. datetime, and null gives an empty string.
        /// </summary>
        private string GetDataType(string type)
        {
            
            if (type!=null) {
                if (type.IndexOf("int") >=0)
                {
                    return "integer";
                }
                else if (type.IndexOf("varchar") >= 0 || type.IndexOf("text") >= 0)
                {
                    return "string";
                }
                else {
                    return type;
                }
            }
            return "";
        }
    }
}
