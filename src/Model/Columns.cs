/*
 * Describes one table column for the builders: its raw Name and Type, key and selection flags, a
 * comment, and names and C# type text derived from them. TypeDoNet maps the SQL type through a
 * switch and, as it does so, also fills the default literal that DefaultValue returns. PublicName
 * and JSONName both come from GetPublicName, giving PascalCase and camelCase forms of a snake_case
 * name.
 */
using System;
using System.Xml.Serialization;

namespace MySql2DoNet.Model
{
  public  class Columns
    {
        public Columns()
        { }

        public string Name { get; set; }
        public string Type { get; set; }
        public bool IsPrimarykey { get; set; }
        public bool Checked { get; set; }
        public string Comment { get; set; }
        string _typedonet, _defaultvalue;

        public string DefaultValue
        {
            get
            {
                if (_defaultvalue == null)
                {
                    // Reading TypeDoNet runs its switch, which is what sets _defaultvalue; the
                    // local itself is not used.
                    string type = TypeDoNet;
                }
                return _defaultvalue;
            }
        }

        public string TypeDoNet
        {
            get
            {
                // Results are cached, but a Type the switch does not list leaves both fields null,
                // so both properties return null and the switch runs again on each read.
                if (_typedonet == null)
                {
                    switch (Type)
                    {
                        // bit maps to int with default 0, while the other integer types default to
                        // -1.
                        case "bit":
                            _typedonet = "int";
                            _defaultvalue = "0";
                            break;
                        case "bigint":
                            _typedonet = "long";
                            _defaultvalue = "-1";
                            break;
                        case "int":
                        case "smallint":
                        case "tinyint":
                            _typedonet = "int";
                            _defaultvalue = "-1";
                            break;
                        case "date":
                        case "datetime":
                            _typedonet = "DateTime";
                            _defaultvalue = "new DateTime(1970, 01, 01)";
                            break;
                        case "char":
                        case "longtext":
                        case "text":
                        case "varchar":
                            _typedonet = "string";
                            _defaultvalue = "String.Empty";
                            break;
                        case "decimal":
                            _typedonet = "decimal";
                            _defaultvalue = "0m";
                            break;
                        case "double":
                            _typedonet = "double";
                            _defaultvalue = "0d";
                            break;
                        case "float":
                            _typedonet = "float";
                            _defaultvalue = "0.0f";
                            break;
                    }
                }
                return _typedonet;
            }
        }

        public string PublicName
        {
            get
            {
                return GetPublicName(Name, true);
            }
        }

        public string JSONName
        {
            get
            {
                return GetPublicName(Name, false);
            }
        }

        /// <summary>
        /// Removes one underscore per pass and uppercases the letter after it; a leading or
        /// trailing underscore is dropped without uppercasing. E.g. user_name gives userName, or
        /// UserName when firstToUpper, and _id gives id or Id.
        /// </summary>
        private string GetPublicName(string name, bool firstToUpper)
        {
            int offset = name.IndexOf('_');
            if (offset == 0)
                name = name.Substring(1);
            else if (offset == name.Length - 1)
                name = name.Substring(0, name.Length - 1);
            else if (offset != -1)
                name = name.Substring(0, offset) + name.Substring(offset + 1, 1).ToUpper() + name.Substring(offset + 2);

            if (firstToUpper)
                name = name.Substring(0, 1).ToUpper() + name.Substring(1);

            // check NameT+NameT+NameT... '_'
            offset = name.IndexOf('_');
            // Recursion handles further underscores: a_b_c becomes aB_c, then aBC.
            if (offset > 0)
                name = GetPublicName(name, firstToUpper);
            return name;
        }
    }
}
