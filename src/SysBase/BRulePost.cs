/*
 * Business layer for roles. It picks the role data class by SysCmnVar.DataTag and forwards the
 * all-menus list, role list, add, modify, delete and role-to-menu queries to it. It also fetches
 * the role list's visible-field JSON for a user. Add and modify send the role together with its
 * list of menu items in a single call.
 */
using System; 
using System.Collections.Generic; 
using System.Data; 
using SYS.Cmn; 
using SYS.Model.SysPubvar;
using SYS.Model.SysBase;
using System.Collections;
using SYS.Interface.SysBase;

namespace SYS.Bll.SysBase
{ 
    public class BRulePost 
    {
        /// <summary>
        /// Set only in the constructor, and used by every method except GetRulePostField.
        /// </summary>
        private readonly IRulePost rulepost;
        public BRulePost()
        {
            string DataTag = SysCmnVar.DataTag;
            // Case-insensitive. MYSQL selects the MySql.SysBase.CRulePost class, and any other tag
            // selects the SQL Server class. With no braces, each branch is just the single
            // assignment that follows it.
            if (DataTag.ToUpper() == "MYSQL")
                rulepost = (IRulePost)SYS.Factory.SysBase.facRulePost.CreateObject("MySql.SysBase.CRulePost");
            else
                rulepost = (IRulePost)SYS.Factory.SysBase.facRulePost.CreateObject("MsSql.SysBase.dacmsCRulePost");

        }
        /// <summary>
        /// 获取所有的菜单列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllFunctionMenu()
        {
            return rulepost.GetAllFunctionMenu();
        }
        /// <summary>
        /// 角色列表
        /// </summary>
        /// <param name="RuleID"></param>
        /// <param name="spRuleType"></param>
        /// <param name="spRuleName"></param>
        /// <returns></returns>
        public DataTable GetRulePostDataList(string RuleID, string spRuleType, string spRuleName)
        {
            // All three filters go to the data class as strings, unchanged.
            return rulepost.GetRulePostDataList(RuleID, spRuleType, spRuleName);
        }
        public string GetRulePostField(string spUserID)
        {
            bllSysuserFiledLimits userfiled = new bllSysuserFiledLimits();
            // A new bllSysuserFiledLimits is created per call and read with the key
            // sp_RulePostShowField.
            return userfiled.GetSysUserFiledListJson("sp_RulePostShowField", spUserID);
        }

        /// <summary>
        /// 添加角色
        /// </summary>
        /// <param name="spMRulePost"></param>
        /// <param name="spMFuntionMenuList"></param>
        /// <returns></returns>
        public string RulePostAdd(MRulePost spMRulePost, IList<MFuntionMenu> spMFuntionMenuList)
        {
            // The menu list is passed as given, and its contents are stored with the role by the
            // data class.
            return rulepost.RulePostAdd(spMRulePost, spMFuntionMenuList);
        }

        /// <summary>
        /// 修改角色
        /// </summary>
        /// <param name="spMRulePost"></param>
        /// <param name="spMFuntionMenuList"></param>
        /// <returns></returns>
        public string RulePostModify(MRulePost spMRulePost, IList<MFuntionMenu> spMFuntionMenuList)
        {
            // Modify takes the same pair as add, a role model plus its full menu list.
            return rulepost.RulePostModify(spMRulePost, spMFuntionMenuList);
        }
        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="spRuleID"></param>
        /// <returns></returns>
        public string RulePostDelete(string spRuleID)
        {
            return rulepost.RulePostDelete(spRuleID);
        }
        /// <summary>
        /// 获取当前角色选项的菜单项
        /// </summary>
        /// <param name="spRuleID"></param>
        /// <returns></returns>
        public DataTable GetRulePostToFunction(string spRuleID)
        {
            // Returns the data class's table of menu entries for one role id.
            return rulepost.GetRulePostToFunction(spRuleID);
        }
    }
} 
