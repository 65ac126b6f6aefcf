/*
 * Function status records are read and updated through a data object chosen by database tag.
 * Single-record reads take a language tag, either with a numeric key or a condition string, and
 * one overload also names the table. List reads return a DataSet with a language tag or a
 * DataTable with an optional table name. All calls forward unchanged.
 */
using System;
using System.Data;
using SYS.Interface.basicinfo;
using SYS.Factory.basicinfo;
using SYS.Cmn;
using SYS.Model.SysPubvar;

namespace SYS.Bll.basicinfo
{
    public class blldatafunctionstatus
    {
        /// <summary>
        /// Assigned once in the constructor; shared by all methods.
        /// </summary>
        private readonly idatafunctionstatus dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public blldatafunctionstatus()
        {
            string DataTag = SysCmnVar.DataTag;
            // MYSQL in any case selects MySql; any other tag selects MsSql. DataTag must be
            // non-null.
            if (DataTag.ToUpper() == "MYSQL")
                dal = facdatafunctionstatus.CreateObject("MySql.basicinfo.dacmydatafunctionstatus");
            else
                dal = facdatafunctionstatus.CreateObject("MsSql.basicinfo.dacmsdatafunctionstatus");

        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int dataNo)
        {
            // Existence is checked by dataNo alone, with no language, while GetModel also needs
            // dataLanguage.
            return dal.Exists(dataNo);
        }
        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool Update(moddatafunctionstatus model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 根据主键得到一个对象实体
        /// </summary>
        public moddatafunctionstatus GetModel(int dataNo, string dataLanguage)
        {
            // The same dataNo can map to different records per dataLanguage, so both are required.
            return dal.GetModel(dataNo, dataLanguage);
        }

        /// <summary>
        /// 根据条件得到一个对象实体
        /// </summary>
        public moddatafunctionstatus GetModelByWhere(string strWhere, string dataLanguage)
        {
            // strWhere is a raw condition string forwarded with the language tag.
            return dal.GetModelByWhere(strWhere, dataLanguage);
        }
        /// <summary>
        /// 根据条件和表名得到一个对象实体
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="strWhere">条件</param>
        /// <param name="dataLanguage">数据语言标识</param>
        public moddatafunctionstatus GetModelByWhere(string tableName, string strWhere, string dataLanguage)
        {
            // Three-argument overload; tableName comes first, so mixing up the order with the
            // two-argument form changes which call is made.
            return dal.GetModelByWhere(tableName, strWhere, dataLanguage);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetDataSet(string strWhere, string dataLanguage)
        {
            // Returns a DataSet rather than a DataTable, and is the only list read here that takes
            // a language tag.
            return dal.GetDataSet(strWhere, dataLanguage);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            // Condition-only list read, with no language tag.
            return dal.GetDataTable(strWhere);
        }/// <summary>
         /// 获得数据列表
         /// </summary>
        public DataTable GetDataTable(string tableName, string strWhere)
        {
            // Same as the one-argument form, with the table name added ahead of the condition.
            return dal.GetDataTable(tableName, strWhere);
        }
    }
}
