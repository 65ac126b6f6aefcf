/*
 * Data dictionary entries are checked, added, updated and read through a data object whose
 * database type is chosen by the caller at construction. Each method forwards its arguments
 * unchanged; the two GetDataTable overloads differ only in whether a type number narrows the
 * condition.
 */
using System;
using System.Data;
using SYS.Model.SysPubvar;
using SYS.Interface.basicinfo;
using SYS.Factory.basicinfo;
using SYS.Cmn;

namespace SYS.Bll.basicinfo
{
    public class blldataDictionary
    {
        /// <summary>
        /// Fixed at construction; every method forwards to it.
        /// </summary>
        private readonly idatadictionary dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public blldataDictionary(string type)
        {
            // Unlike the other classes here, the database choice comes from the type argument
            // rather than SysCmnVar.DataTag. Only MYSQL in any case selects MySql, and a null type
            // throws on ToUpper.
            if (type.ToUpper() == "MYSQL")
                dal = facdatadictionary.CreateObject("MySql.basicinfo.dacmydatadictionary");
            else
                dal = facdatadictionary.CreateObject("MsSql.basicinfo.dacmsdatadictionary");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int dataID)
        {
            return dal.Exists(dataID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(moddatadictionary model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool Update(moddatadictionary model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 根据编码，大类返回编码小类信息
        /// </summary>
        public moddatadictionary GetModel(string dataTypeNo)
        {
            // Looks up by a string type number, not by the int dataID used in Exists.
            return dal.GetModel(dataTypeNo);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            // strWhere is forwarded as a raw condition string.
            return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// 根据编码，大类返回编码小类表
        /// </summary>
        public DataTable GetDataTable(string dataNo, string strWhere)
        {
            // dataNo and strWhere are both forwarded; dataNo comes first.
            return dal.GetDataTable(dataNo, strWhere);
        }
    }
}
