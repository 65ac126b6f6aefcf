/*
 * Business layer for a user's shortcut-menu settings. The constructor picks the MySQL or SQL
 * Server data-access object by SysCmnVar.DataTag, and each method forwards to it. The read methods
 * return the menus the user may use, the shortcuts they have set, and those available for the home
 * page. SaveUserShortcutMenu writes the list and returns the data layer's string result.
 */
using System;
using System.Collections.Generic;
using System.Data;

using SYS.Cmn;
using SYS.Model;
using SYS.Model.SysSettingMsg;
using SYS.Interface.SysSettingMsg;
using SYS.Factory.SysSettingMsg;
using SYS.Bll.SysBase;

// 系统管理－系统设置－我的菜单设置 bll类


namespace SYS.Bll.SysSettingMsg
{
    public class bllShortcutMenu
    {
        /// <summary>
        /// Not marked readonly, but assigned only in the constructor.
        /// </summary>
        private iShortcutMenu vShortcutMenu;

        /// <summary>
        /// 类初始化 创建shortcutMenu数据库类对象 iShortcutMenu
        /// </summary>
        public bllShortcutMenu()
        {
            string strdataTag = SysCmnVar.DataTag;
            // DataTag must be non-null. Any value other than MYSQL, in any letter case, selects
            // the SQL Server class.
            if (strdataTag.ToUpper() == "MYSQL")
                vShortcutMenu = (iShortcutMenu)facShortcutMenu.CreateObject("MySql.SysSettingMsg.dacmyShortcutMenu");
            else
                vShortcutMenu = (iShortcutMenu)facShortcutMenu.CreateObject("MsSql.SysSettingMsg.dacmsShortcutMenu");
        }

        /// <summary>
        /// 获取用户菜单权限列表
        /// </summary>
        /// <param name="spUserID">用户ID</param>
        /// <returns>用户菜单权限列表</returns>
        public DataTable GetUserFunctionMenu(string spUserID)
        {
            return vShortcutMenu.GetUserFunctionMenu(spUserID);
        }

        /// <summary>
        /// 获取用户设置的快捷菜单列表
        /// </summary>
        /// <param name="spUserID">用户ID</param>
        /// <returns>用户设置的快捷菜单列表</returns>
        public DataTable GetUserSetShortcumMenu(string spUserID)
        {
            return vShortcutMenu.GetUserSetShortcumMenu(spUserID);
        }

        /// <summary>
        /// 获取主页快捷菜单的可用列表
        /// </summary>
        /// <param name="spUserID">用户ID</param>
        /// <returns>主页快捷菜单的可用列表</returns>
        public DataTable GetUserShortcumMenuUse(string spUserID)
        {
            return vShortcutMenu.GetUserShortcumMenuUse(spUserID);
        }

        /// <summary>
        /// 保存用户的快捷菜单设置
        /// </summary>
        /// <param name="spShortcutMenuList">快捷菜单列表</param>
        /// <returns>保存操作返回结果</returns>
        public string SaveUserShortcutMenu(IList<modShortcutMenu> spShortcutMenuList)
        {
            // The whole list goes in one call. Any success or error is in the returned string, not
            // in an exception raised here.
            return vShortcutMenu.SaveUserShortcutMenu(spShortcutMenuList);
        }

    }
}
