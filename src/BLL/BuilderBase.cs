/*
 * Shared base for the code generators: Save calls the subclass's Builder to register placeholder
 * values, then adds the namespace and class keys, or the PHP object keys. It then reads the
 * template chosen by Way and Path and replaces every registered key in it. The result is stored in
 * Code and written under SavePath, in a folder named after Path. An existing output file is
 * replaced only after the user confirms in a message box.
 */
using MySql2DoNet.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MySql2DoNet.BLL
{
    public abstract class BuilderBase
    {
        /// <summary>
        /// When true, ReadTemplate inserts /../.. after RUN_PATH, so templates are looked up two
        /// folders higher.
        /// </summary>
        public bool IsDebug
        {
            get;
            set;
        }

        public string Code
        {
            get;
            set;
        }

        public IList<Columns> Columns
        {
            get;
            set;
        }

        public ModelWay Way
        {
            get;
            set;
        }

        public ModelPath Path
        {
            get;
            set;
        }

        public string ClassName
        {
            get;
            set;
        }
        public string SavePath
        {
            get;
            set;
        }

        public string NameSpace
        {
            get;
            set;
        }
        /// <summary>
        /// Base folder for template lookup; the constructor does not set it, so the caller must
        /// assign it before Save.
        /// </summary>
        public string RUN_PATH
        {
            set;
            get;
        }
        /// <summary>
        /// Maps a wrapped placeholder key to its replacement text; Builder and Save fill it, and
        /// ReplaceByReplaces reads it.
        /// </summary>
        private Dictionary<string, string> replaces = new Dictionary<string, string>();

        public BuilderBase(IList<Columns> columns, ModelWay way, ModelPath path, string nameSpace, string modelName, string savePath)
        {
            this.Columns = columns;
            this.Way = way;
            this.Path = path;
            this.ClassName = modelName;
            this.SavePath = savePath;
            this.NameSpace = nameSpace;
            this.IsDebug = false;
        }

        public abstract void Builder();

        /// <summary>
        /// Keys go in with Dictionary.Add, so a second Save on the same instance would register
        /// them again and throw. Returns the written file name, or an empty string when the user
        /// declines to overwrite.
        /// </summary>
        public string Save()
        {
            Builder();

            if (Way == ModelWay.PHPGENERAL)
            {
                AddReplaceParameaters("OBJECTNAME", NameSpace);
                AddReplaceParameaters("TABLENAME",ClassName);
                AddReplaceParameaters("CLASSID", "0");
                Code = this.ReplaceByReplaces();
                return SavePHP();
            }
            else
            {
                AddReplaceParameaters("namespace", this.GetNameSpace());
                AddReplaceParameaters("namespacemodel", this.GetNameSpace(ModelPath.Model));
                AddReplaceParameaters("namespacedal", this.GetNameSpace(ModelPath.DAL));
                AddReplaceParameaters("classname", this.GetClassName(ModelPath.Model));
                Code = this.ReplaceByReplaces();
                return SaveCS();
            }
        }

        private string SaveCS()
        {
            // E.g. SavePath C:\out\ with Path DAL and ClassName user: the doubled backslash
            // collapses, giving C:\out\DAL\User.cs.
            string savePath = this.SavePath + "\\" + Path.ToString();
            savePath = savePath.Replace("\\\\","\\");
            string filename = savePath + "\\" + GetClassName(Path) + ".cs";
            if (!System.IO.Directory.Exists(savePath))
            {
                System.IO.Directory.CreateDirectory(savePath);
            }
            if (System.IO.File.Exists(filename))
            {
                if (System.Windows.Forms.MessageBox.Show(filename + "文件已存在你确定要替换吗？", "MySql2DoNet", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    System.IO.File.Delete(filename);
                }
                else
                {
                    return string.Empty;
                }
            }
            // The append flag has no effect because the file was just deleted or never existed;
            // this UTF-8 encoding writes a byte order mark.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(filename, true, Encoding.GetEncoding("utf-8"));
            writer.Write(Code);
            writer.Flush();
            writer.Close();
            writer.Dispose();

            return filename;
        }

        private string SavePHP()
        {
            // The template was already read in Save, so BLLCATCH still uses bllcatch.txt while its
            // output goes to the BLL folder.
            if (Path == ModelPath.BLLCATCH)
            {
                Path = ModelPath.BLL;
            }
            string savePath = this.SavePath + "\\" + Path.ToString();
            savePath = savePath.Replace("\\\\", "\\");
            string filename = savePath + "\\" + GetClassName(Path) + ".php";
            if (!System.IO.Directory.Exists(savePath))
            {
                System.IO.Directory.CreateDirectory(savePath);
            }
            if (System.IO.File.Exists(filename))
            {
                if (System.Windows.Forms.MessageBox.Show(filename + "文件已存在你确定要替换吗？", "MySql2DoNet", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    System.IO.File.Delete(filename);
                }
                else
                {
                    return string.Empty;
                }
            }
            // UTF8Encoding(false) omits the byte order mark, so the PHP file starts directly with
            // the template's text.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(filename, true, new UTF8Encoding(false));
            writer.Write(Code);
            writer.Flush();
            writer.Close();
            writer.Dispose();

            return filename;
        }

        public string ReadTemplate()
        {
            // E.g. Way GENERAL, Path DAL and IsDebug false give RUN_PATH\template\dal.txt;
            // PHPGENERAL adds a php subfolder.
            string debugPath = IsDebug ? "/../.." : "";
            string path="";
            if (Way == ModelWay.PHPGENERAL)
            {
               
                path = this.RUN_PATH + debugPath + "/template/php/" + Path.ToString().ToLower() + ".txt";
            }
            else
            {
                path = this.RUN_PATH + debugPath + "/template/" + Path.ToString().ToLower() + ".txt";
            }
            path = path.Replace("/", "\\");
            StreamReader reader = new StreamReader(path);
            string str = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();

            return str;
        }

        /// <summary>
        /// For PHPGENERAL, primary becomes #primary; otherwise it becomes {$primary}, and the
        /// closing brace keeps it from matching inside {$primary_args}.
        /// </summary>
        public void AddReplaceParameaters(string key, string value)
        {
            if (Way == ModelWay.PHPGENERAL)
            {
                key = string.Format("#{0}", key);
            }
            else
            {
                key = string.Format("{{${0}}}", key);
            }
            // Dictionary.Add throws on a key already present, so each key may be registered only
            // once per instance.
            replaces.Add(key, value);
        }

        /// <summary>
        /// 根据解析器内的属性更改模板文件
        /// </summary>
        /// <returns>表示已更改模板内容的只读字符串</returns>
        private string ReplaceByReplaces()
        {
            string content = ReadTemplate();
            foreach (KeyValuePair<string, string> item in replaces)
            {
                content = content.Replace(item.Key, item.Value);
            }

            return content;
        }


        private string GetNameSpace()
        {
            return string.Format("{0}.{1}", NameSpace, Path);
        }

        private string GetNameSpace(ModelPath model)
        {
            return string.Format("{0}.{1}", NameSpace, model);
        }

        /// <summary>
        /// Capitalizes only the first letter of ClassName, which must be non-empty: user gives
        /// IUser for IDAL, UserInfo for a PHP Model, and User otherwise.
        /// </summary>
        private string GetClassName(ModelPath model)
        {
            if (model == ModelPath.IDAL)
                return string.Format("I{0}{1}", ClassName[0].ToString().ToUpper(), ClassName.Substring(1));
            else if (model == ModelPath.Model && this.Way==ModelWay.PHPGENERAL)
            {
                return string.Format("{0}{1}Info", ClassName[0].ToString().ToUpper(), ClassName.Substring(1));
            }
            else
                return string.Format("{0}{1}", ClassName[0].ToString().ToUpper(), ClassName.Substring(1));
        }
    }
}
