/*
 * Registers no keys, so the PHP BLL template is filled only with the OBJECTNAME, TABLENAME and
 * CLASSID values that Save adds.
 */
using MySql2DoNet.Model;
using System.Collections.Generic;

namespace MySql2DoNet.BLL
{
    /// <summary>
    /// PHP 解析器【ModelWay = PHPGENERAL】
    /// </summary>
    public class BuilderPHPBLL : BuilderBase
    {
        public BuilderPHPBLL(IList<Columns> columns, ModelWay way, ModelPath path, string nameSpace, string modelName, string savePath)
            : base(columns, way, path, nameSpace, modelName, savePath)
        { }

        public override void Builder()
        {

        }


    }
}
