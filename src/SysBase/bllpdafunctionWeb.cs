/*
 * Handles PDA menu and user administration for callers. The constructor selects a MySQL or SQL
 * Server data-access object from the configured tag, and each method forwards to it and returns
 * its result unchanged. Adding and editing take the user record together with the menu assignments
 * as one string.
 */
using System;
using System.Data;
using SYS.Bll.SysPubvar;
using SYS.Cmn;
using SYS.Interface.SysBase;
using SYS.Factory.SysBase;
using SYS.Model.SysBase;

namespace SYS.Bll.SysBase
{
    /// <summary>
    ///pda端面菜单业务逻辑类
    ///</summary>
    public class bllpdafunctionWeb
    {

        private readonly ipdafunctionWeb pdafunctionweb;
        /// <summary>
        ///构造函数
        /// </summary>
        public bllpdafunctionWeb()
        {
            string strDataSource = SysCmnVar.DataTag;
            // The comparison is upper-cased, so any casing of mysql selects the MySQL class and
            // every other tag selects SQL Server. DataTag must not be null.
            if (strDataSource.ToUpper() == "MYSQL")
                pdafunctionweb = (ipdafunctionWeb)facpdafunctionWeb.CreateObject("MySql.SysBase.dacpdafunctionWeb");
            else
                pdafunctionweb = (ipdafunctionWeb)facpdafunctionWeb.CreateObject("MsSql.SysBase.dacpdafunctionWeb");

        }
        /// <summary>
        /// 获取用户数据列表
        /// </summary>
        /// <param name="spMsysuser">msysuser</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataList(Msysuser spMsysuser)
        {
            return pdafunctionweb.GetDataList(spMsysuser);
        }
        /// <summary>
        /// 获得所有的功能菜单 
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllFunctionMenu()
        {
            return pdafunctionweb.GetAllFunctionMenu();
        }
        /// <summary>
        /// 获得所有的功能菜单 
        /// </summary>
        ///  <param name="spUserID">用户ID</param>
        /// <returns></returns>
        public DataTable GetLimitsFunctionMenu(string spUserID)
        {
            // Unlike GetAllFunctionMenu, this passes a user ID to the data layer's limits query.
            return pdafunctionweb.GetLimitsFunctionMenu(spUserID);
        }

        /// <summary>
        /// 得系统用户
        /// </summary>  
        public DataTable GetUserTable()
        {
            // This class's data object serves the user table here, which is separate from the one
            // in bllsyscommon.
            return pdafunctionweb.GetUserTable();
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="spMRulePost">用户基础数据</param>
        /// <param name="spMFuntionMenuList">用户功能菜单数据</param>
        /// <returns></returns>
        public string DataAdd(Msysuser spMRulePost, string spMFuntionMenuList)
        {
            // The menu list arrives as one string and is passed on unparsed; its format is set by
            // the data layer.
            return pdafunctionweb.DataAdd(spMRulePost, spMFuntionMenuList);
        }

        /// <summary>
        /// 修改数据
        /// </summary> 
        /// <param name="spMRulePost">用户基础数据</param>
        /// <param name="spMFuntionMenuList">用户功能菜单数据</param>
        /// <returns></returns>
        public string DataEdit(Msysuser spMRulePost, string spMFuntionMenuList)
        {
            // Editing takes the same two inputs as DataAdd, and the string result comes from the
            // data layer.
            return pdafunctionweb.DataEdit(spMRulePost, spMFuntionMenuList);
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="spMRulePost">用户基础数据</param>
        /// <returns></returns>
        public string DataDelete(Msysuser spMRulePost)
        {
            // Deletion takes the whole user object, not just an id.
            return pdafunctionweb.DataDelete(spMRulePost);
        }
    }
}
