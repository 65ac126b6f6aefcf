/*
 * Field configuration storage and lookup are forwarded to an iFiledConfig data object picked by
 * database tag. Field definitions keyed by field name, menu ID and language are saved,
 * per-procedure field tables are read back by language, and bulk saves and raw query text are
 * forwarded the same way. Results come back exactly as the data object returns them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Model.SysBase;
using SYS.Cmn;
using SYS.Interface.SysBase;
using SYS.Factory.SysBase;

namespace SYS.Bll.SysBase
{
    /// <summary>
    /// 缓存数据的中间表
    /// </summary>
    public class bllFiledConfig
    {
        #region 构函数
        /// <summary>
        /// The single data object behind every forwarding method; fixed at construction.
        /// </summary>
        private readonly iFiledConfig filedconfig;
        /// <summary>
        /// 构造函数-缓存数据的中间表
        /// </summary>
        public bllFiledConfig()
        {
            string DataTag = SysCmnVar.DataTag;
            // Only MYSQL in any case selects the MySql name; any other tag uses the MsSql name.
            // DataTag must be non-null for ToUpper.
            if (DataTag.ToUpper() == "MYSQL")
                filedconfig = facFiledConfig.CreateObject("MySql.SysBase.dacmyFiledConfig");
            else
                filedconfig = facFiledConfig.CreateObject("MsSql.SysBase.dacmyFiledConfig");
        }
        #endregion 构函数
        /// <summary>
        /// 将数据集保存保存到mysql
        /// </summary>
        /// <param name="spFunFieldName">功能字段名称</param>
        /// <param name="spFunMenuID">功能菜单ID</param>
        /// <param name="spFieldValueJson">json数据</param>
        /// <param name="spLanguageTag">语言标签</param>
        /// <param name="spFieldRemark">备注</param>
        public string FieldProcToTableFiledConfig(string spFunFieldName, string spFunMenuID, string spFieldValueJson, string spLanguageTag, string spFieldRemark)
        {
            // All five values are forwarded in order; the string result is whatever the data
            // object reports for the save.
            return filedconfig.FieldProcToTableFiledConfig(spFunFieldName, spFunMenuID, spFieldValueJson, spLanguageTag, spFieldRemark);
        }
        /// <summary>
        /// 根据参数获取指定的字段
        /// </summary>
        /// <param name="ProcedureName">存储过程名称或索引名称</param>
        /// <param name="spLanguageTag">语言标记</param>
        /// <returns>返回指定的字段</returns>
        public DataTable GetProcFieldDT(string ProcedureName, string spLanguageTag)
        {
            // ProcedureName and spLanguageTag together select which field rows are returned, so
            // the same name can give different tables per language.
            return filedconfig.GetProcFieldDT(ProcedureName, spLanguageTag);
        }
        /// <summary>
        /// 获取字段值列表
        /// </summary>
        /// <param name="ProcedureName">存储过程名称</param>
        public IList<modFieldValue> GetFieldValueList(string ProcedureName)
        {
            return null;
        }
        /// <summary>
        /// 根据参数获取json格式的数据
        /// </summary>
        /// <param name="ProcedureName">存储过程名</param>
        public string GetFieldValueToJson(string ProcedureName)
        {
            return null;
        }
        /// <summary>
        /// 将数据集保存到mysql中
        /// </summary>
        /// <param name="spSqlList">sql集(List中Value一定要小写)</param>
        /// <param name="spTable">表名</param>
        /// <param name="spPagefile">页面名称</param>
        /// <param name="spLanguageTag">语言标记</param>
        public string SaveDataToMySql(string spSqlList, string spTable, string spPagefile, string spLanguageTag)
        {
            // The four strings are forwarded unchanged, so the lowercase rule for spSqlList must
            // already hold when the caller passes it.
            return filedconfig.SaveDataToMySql(spSqlList, spTable, spPagefile, spLanguageTag);
        }
        /// <summary>
        /// 查询数据通过sqlmysql数据库
        /// </summary>
        public DataTable GetQueryDataToMySqlShow(string spSqlList)
        {
            // spSqlList is handed on exactly as given; this layer adds no checks or parameters of
            // its own.
            return filedconfig.GetQueryDataToMySqlShow(spSqlList);
        }
    }
}
