/*
 * Business layer for manufacturer and supplier records. Unlike the other classes shown, the
 * database type comes from the constructor argument rather than SysCmnVar.DataTag. Data methods
 * forward to the chosen data-access object. GetNumber turns the data layer's next number into a
 * four-digit padded code.
 */
using System;
using System.Data;
using SYS.Model.SysPubvar;
using SYS.Model.basicinfo;
using SYS.Factory.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Cmn;
namespace SYS.Bll.basicinfo
{
    /// <summary>
    /// 供应商/商城定义bll
    /// </summary>
    public class bllmanufacturers
    {
        /// <summary>
        /// Readonly and set in the constructor from the type argument.
        /// </summary>
        private readonly inmanufacturers dal;
        public bllmanufacturers(string type)
        {
            // type must be non-null. "MYSQL" in any letter case picks the MySQL class, and any
            // other string picks the SQL Server class.
            if (type.ToUpper() == "MYSQL")
                dal = (inmanufacturers)facmanufacturers.CreateObject("MySql.basicinfo.dacmymanufacturers");
            else
                dal = (inmanufacturers)facmanufacturers.CreateObject("MsSql.basicinfo.dacmsmanufacturers");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int manufacturers_id)
        {
            return dal.Exists(manufacturers_id);
        }
        /// <summary>
        /// 是否存在该编码的记录
        /// </summary>
        public bool ExistsCode(string manufacturers_code, string manufacturers_id)
        {
            // The id is passed with the code, so the data layer can tell this record apart from
            // others with the same code.
            return dal.ExistsCode(manufacturers_code, manufacturers_id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(modmanufacturers model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(modmanufacturers model, string lockTag, string StopTag)
        {
            // lockTag and StopTag are forwarded as strings with no checks here.
            return dal.Update(model, lockTag, StopTag);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(modmanufacturers model)
        {

            return dal.Delete(model);
        }
        /// <summary>
        /// 根据供应or客户ID得到Model实体
        /// </summary>
        public modmanufacturers GetModel(string manufacturers_id)
        {
            return dal.GetModel(manufacturers_id);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(modmanufacturers model, modDataByPage v_modelpage)
        {
            return dal.GetList(model, v_modelpage);
        }


        /// <summary>
        /// 返回字段列表
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetField(string spUserID)
        {

            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // Unlike the other classes, the helper object is not set to null; the JSON is returned
            // directly.
            return SysUserFileBll.GetSysUserFiledListJson("sp_manufacturers_field", spUserID);

        }
        /// <summary>
        /// 根据查询id类型查询最大的数字号，并补齐位数
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public string GetNumber(string ID)
        {

            // The data layer's number is used as is. Whether it is already the next free value is
            // decided there.
            int Num = dal.GetNumber(ID);
            string NewNum = "";
            // Pads to four digits: 7 becomes "0007", 42 becomes "0042", 512 becomes "0512". 1234
            // or more is returned unpadded. A value of 0 or below fails every range test and comes
            // back plain, so 0 returns "0" and -3 returns "-3".
            if ((Num > 0) && (Num <= 9))
                //分类编码开始为0001
                NewNum = "000" + Num.ToString();
            else
                if ((Num > 9) && (Num <= 99))
                //分类编码开始为0001
                NewNum = "00" + Num.ToString();
            else
                if ((Num > 99) && (Num <= 999))
                //分类编码开始为0001
                NewNum = "0" + Num.ToString();
            else
                NewNum = Num.ToString();
            // An empty string is never returned, since every branch assigns NewNum.
            return NewNum;
        }
    }
}
